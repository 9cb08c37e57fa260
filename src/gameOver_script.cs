using UnityEngine;

/// <summary>
/// Game over_script.
/// </summary>
public class gameOver_script : MonoBehaviour {
	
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


		// Every contact with the player calls GameOver again, because nothing here guards against
		// repeats.
		if(collision.gameObject.tag == "Player")
		{
			print (collision.gameObject.name);

			Debug.Log ("Gameover");

			// A zero-delay Invoke runs Gameover on a later frame rather than inside the physics
			// callback.
			Invoke("Gameover",0f);

		}
	
	}
	
	/// <summary>
	/// Gameover this instance.
	/// </summary>
	public void Gameover() {



		canvas.GetComponent<panels_script> ().GameOver ();



	}


	
	// Update is called once per frame
	void Update () {
		
		
	}
}
