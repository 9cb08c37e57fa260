using UnityEngine;
using Invector.CharacterController;
/// <summary>
/// Security fence_script.
/// </summary>
public class security_fence_script : MonoBehaviour {
	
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

              // Each hit takes 5 from maxHealth, and a hit landing when it is 0 or below turns the
              // fence off and calls GameOver. From 100, panels_script already ends the game when 20
              // hits bring it to 0.
              if(collision.gameObject.GetComponent<vThirdPersonController>().maxHealth <= 0)
            {

				Invoke("GameOver",0f);
			}
            else
            {

                collision.gameObject.GetComponent<vThirdPersonController>().maxHealth -= 5;
            }

			
		}
		
	}

	/// <summary>
	/// Game over from the security fence.
	/// </summary>
	public void GameOver() {
       
        // This turns the fence off before showing the game-over panel.
        gameObject.SetActive(false);
		canvas.GetComponent<panels_script> ().GameOver ();
	
	}

	
	// Update is called once per frame
	void Update () {
		
		
	}
}
