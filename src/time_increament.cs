using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Time_increament._It will increament player time after collecting coin.
/// </summary>
public class time_increament : MonoBehaviour {

	public Canvas canvas;
	public float time;
	public GameObject fire;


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
			
			
			// The pickup adds time seconds to the countdown, so 12 left plus a time of 15 gives
			// 27.
			if( other.gameObject.tag.Equals("Player"))
			{

				canvas.GetComponent<panels_script> ().timeLeft += time;
				fire.gameObject.SetActive(true);
				// fire needs a ParticleSystem component.
				fire.gameObject.GetComponent<ParticleSystem> ().Play ();
				// Deactivating the pickup makes it count only once.
				gameObject.SetActive (false);
				
				
			}
			
			
		}
		
		
		// Update is called once per frame
		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update () {
		
		
		}
	}
