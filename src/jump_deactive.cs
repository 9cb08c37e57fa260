using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Jump deactive.
/// </summary>
public class jump_deactive : MonoBehaviour {
	public bool Action =false;
	public GameObject Action_btn;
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
			Action= false;
		// This clears the flag and hides the Image that jump_active showed. The GameObject itself
		// stays active.
		Action_btn.gameObject.GetComponent<Image>().enabled= false;
			}
	}
	// Update is called once per frame
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		
	}
}
