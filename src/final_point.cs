using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Final point.
/// </summary>
public class final_point : MonoBehaviour {
	
	public Canvas canvas;
	public Button pause;
    public float invoke_time;
	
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
		
		if (other.gameObject.tag == "Player" && !IsInvoking ("Complete")) {

			// The pause button is hidden at once, but the completion panel appears only after
			// invoke_time seconds.
			Invoke ("Complete", invoke_time);
			pause.gameObject.SetActive(false);
		}
	}
/// <summary>
/// Invoke wrapper.
/// </summary>
public void Complete()
    {
		// Turning this object off keeps the trigger from firing again once the panel is shown.
		gameObject.SetActive (false);
		canvas.GetComponent<panels_script> ().Level_Complete ();
	}



	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
