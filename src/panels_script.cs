using UnityEngine;
using ChartboostSDK;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Invector.CharacterController;
/// <summary>
/// Panels_script.
/// This class includes all panels and menu work
/// </summary>
public class panels_script : MonoBehaviour {
	
	public GameObject pause;
	public GameObject levelComplete_panel;
	public GameObject gameOver_panel;
	public GameObject objective_panel;
	public GameObject pause_panel;
	public Text timer_text;
	/// <summary>
	/// Seconds left on the countdown; pickups add to it.
	/// </summary>
	public float timeLeft =70;
	public bool is_alive = true;
    public GameObject soldier;

	// Use this for initialization
	void Start () {

        // The controller's timeScale is held at 0 while the objective panel is up, and OK sets it
        // back to 1.
        soldier.GetComponent<vThirdPersonController>().timeScale = 0;
        objective_panel.gameObject.SetActive (true);
		pause.gameObject.SetActive(true);
	
	}

	// Restart this instance.
	public void Restart() {

        soldier.GetComponent<vThirdPersonController>().timeScale = 1;
        Chartboost.showInterstitial(CBLocation.locationFromName(SceneManager.GetActiveScene().name));
        Application.LoadLevel (Application.loadedLevel);

	}

	/// <summary>
	/// Pause this instance.
	/// </summary>
	public void Pause() {

        soldier.GetComponent<vThirdPersonController>().timeScale = 0f;
        Chartboost.showInterstitial(CBLocation.locationFromName(SceneManager.GetActiveScene().name));
        pause_panel.gameObject.SetActive (true);
		pause.gameObject.SetActive (false);
	

	}

	/// <summary>
	/// Nexts the level.
	/// </summary>
	public void NextLevel() {

		Application.LoadLevel (Application.loadedLevel+1);

        soldier.GetComponent<vThirdPersonController>().timeScale = 1;


    }

	/// <summary>
	/// Mains the menu.
	/// </summary>
	public void MainMenu () {

		Application.LoadLevel (1);

		
	}
	

	/// <summary>
	/// Level_s the complete.
	/// </summary>
	public void Level_Complete() {


		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}

        soldier.GetComponent<vThirdPersonController>().timeScale = 0f;
        levelComplete_panel.gameObject.SetActive (true);
		// This derives the highest saved value that may still advance. For example, build index 5
		// gives 2, so a save of 0 to 2 goes up by one; replaying an earlier scene leaves a higher
		// save unchanged.
		int max_level = Application.loadedLevel - 3;
		int level = PlayerPrefs.GetInt ("Level", 0);
		if (level <= max_level) {
			
			PlayerPrefs.SetInt ("Level",PlayerPrefs.GetInt ("Level", 0) + 1);
		}

	}
	
	/// <summary>
	/// Games the over.
	/// </summary>
	public void GameOver() {

		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
        soldier.GetComponent<vThirdPersonController>().timeScale = 0f;
        gameOver_panel.gameObject.SetActive (true);
		pause.gameObject.SetActive (false);



	}

	/// <summary>
	/// Exit this instance.
	/// </summary>
	public void Exit() {
		
		
		Application.Quit();
		
	}

	/// <summary>
	/// Ok this instance.
	/// </summary>
	public void OK() {
        soldier.GetComponent<vThirdPersonController>().timeScale = 1;
        objective_panel.gameObject.SetActive (false);
		pause.gameObject.SetActive (true);

	}

	/// <summary>
	/// Resume this instance.
	/// </summary>
	public void Resume() {

        soldier.GetComponent<vThirdPersonController>().timeScale = 1f;
        pause_panel.gameObject.SetActive (false);
		pause.gameObject.SetActive (true);

	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update () {

		timeLeft -= Time.deltaTime * soldier.GetComponent<vThirdPersonController>().timeScale;

		// Below zero the countdown stops at 0 and the game-over panel shows.
		if ( timeLeft < 0 ) {

			timeLeft = 0;
			gameOver_panel.gameObject.SetActive (true);
			pause.gameObject.SetActive (false);

            soldier.GetComponent<vThirdPersonController>().timeScale = 0f;
        }
		// The "##" format rounds to whole seconds, so 69.6 shows as "70".
		timer_text.text = timeLeft.ToString ("##");
		
		
		// is_alive makes the health check schedule GameOver only once.
		if (is_alive) {

            // A maxHealth of 0 or below also counts as death, because the fence lowers maxHealth
            // rather than currentHealth.
            if (soldier.gameObject.GetComponent<vThirdPersonController> ().currentHealth == 0 || soldier.gameObject.GetComponent<vThirdPersonController> ().maxHealth <= 0) {

				is_alive = false;

				Invoke ("GameOver", 0f);

			}

		}
			
	}


}
