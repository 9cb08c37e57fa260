using UnityEngine;
/// <summary>
/// Collider_script.
/// </summary>
public class collider_script : MonoBehaviour {
    public GameObject collide;

	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
	
	}	
		
		/// <summary>
		/// Raises the trigger enter event.
		/// </summary>
		/// <param name="other">Other.</param>
		void OnTriggerEnter(Collider other){


		Debug.Log (other.gameObject.name);
			
			if (other.gameObject.tag == "Player") {

				// collide must carry a BoxCollider. The trigger stays active, so later entries
				// enable it again.
				collide.gameObject.GetComponent<BoxCollider> ().enabled = true;
			}
		}
		// Update is called once per frame
		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update () {
		
		}
	}
