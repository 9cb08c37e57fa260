using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Climb up script.
/// </summary>
public class climb_up_script : MonoBehaviour {

	public Button climb;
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
			
			
			Debug.Log(other.gameObject.name);
			
			if (other.gameObject.tag == "Player") {

				// This shows the climb button on entry. This class never hides it again.
				climb.gameObject.SetActive(true);
	
			}
		}
		// Update is called once per frame
		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update () {
		
		}
	}
