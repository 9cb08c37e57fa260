using UnityEngine;

/// <summary>
/// Crouch script.
/// </summary>
public class crouch_script : MonoBehaviour {
	
	public RuntimeAnimatorController defult;
	public RuntimeAnimatorController other_anim;
	public GameObject fence;
	public bool is_fence = false;
	public bool crawl=false;
	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Raises the trigger enter event.
	/// </summary>
	/// <param name="other">Other.</param>
	void OnTriggerEnter(Collider other){


		Debug.Log(other.gameObject.name);
		// Entering swaps the player's animator to other_anim and turns off the fence's
		// MeshCollider, if a fence is set, so the player can pass through.
		if (other.gameObject.tag == "Player") {

				print (other.gameObject.tag);

				other.gameObject.GetComponent<Animator> ().runtimeAnimatorController = other_anim;

			if (fence) {
				fence.gameObject.GetComponent<MeshCollider> ().enabled = false;
			}
				

			// Deactivating this trigger makes the swap happen only once per scene load.
			gameObject.SetActive (false);
		
		}
	
	}

	
	// Update is called once per frame
	void Update () {
		
		
	}
}
