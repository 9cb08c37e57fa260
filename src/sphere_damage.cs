using UnityEngine;

/// <summary>
/// Sphere damage.
/// </summary>
public class sphere_damage : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}	
		
		/// <summary>
		/// Raises the collision enter event.
		/// </summary>
		/// <param name="collision">Collision.</param>
		void OnCollisionEnter(Collision collision){
			
			
			// Only objects whose tag is exactly "Player" get past this check.
			if(collision.gameObject.tag == "Player")
			{

				
			}
			
			
		}
		
			/// <summary>
			/// Gameover this instance.
			/// </summary>
			public void Gameover() {
				
				
			}
			

		
		// Update is called once per frame
		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update () {
		
		
		}
	}
