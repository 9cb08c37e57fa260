using UnityEngine;

/// <summary>
/// Water gameover_script.
/// </summary>
public class water_gameover_script : MonoBehaviour {

	public Canvas canvas;
	
	// Use this for initialization
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start () {
		
	}
	
	/// <summary>
	/// Raises the collision enter event.
	/// </summary>
	/// <param name="collision">Collision.</param>
	void OnCollisionEnter(Collision collision){
		
		
		if(collision.gameObject.tag == "Player")
		{

			Invoke("Gameover",0f);

		}
	}
	
	
	
	/// <summary>
	/// Gameover this instance.
	/// </summary>
	public void Gameover() {


		canvas.GetComponent<panels_script> ().GameOver ();
		
		
	}
	
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {
		
		
	}
}
