using UnityEngine;

/// <summary>
/// This class has no fields or logic of its own.
/// </summary>
public class dectect_player : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

	}

	// Update is called once per frame
	void Update () 
	{

	}
}
