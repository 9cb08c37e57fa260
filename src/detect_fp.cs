using UnityEngine;

public class detect_fp : MonoBehaviour {

	public GameObject[] fp_game;

	// Use this for initialization
	void Start () 
	{
		// Only objects tagged "finish" that exist at Start are collected; the tag match is
		// case-sensitive.
		fp_game = GameObject.FindGameObjectsWithTag ("finish");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
