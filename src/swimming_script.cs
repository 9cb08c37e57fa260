using UnityEngine;

/// <summary>
/// Swimming_script
/// </summary>
public class swimming_script : MonoBehaviour {
	
	public RuntimeAnimatorController defult;
	public RuntimeAnimatorController other_anim;

	// Use this for initialization
	void Start () {

	}	
		/// <summary>
		/// Raises the trigger enter event.
		/// </summary>
		/// <param name="other">Other.</param>
		void OnTriggerEnter(Collider other){
			
						
						if (other.gameObject.tag == "Player") {
								
							// defult must be assigned, or reading its name throws before the
							// animator swap runs.
							print (defult.name);

							// This trigger stays active, so every entry reapplies other_anim.
							other.gameObject.GetComponent<Animator> ().runtimeAnimatorController = other_anim;
								
							
						}
			
			
		}
		
	
		
		// Update is called once per frame
		/// <summary>
		/// Update this instance.
		/// </summary>
		void Update () {
		
		
		}
	}
