using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Jump active.
/// </summary>
public class jump_active : MonoBehaviour {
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

			Action= true;
		// Only the Image is enabled, which shows the button graphic. jump_deactive reverses both
		// changes.
		Action_btn.gameObject.GetComponent<Image>().enabled= true;

			}
	}
	// Update is called once per frame
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		
	}
}
