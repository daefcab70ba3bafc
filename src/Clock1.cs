using UnityEngine;
using System;


public class Clock1 : MonoBehaviour 
{

	public TextMesh clock_text;


	// Use this for initialization
	void Awake () 
	{

	}
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Same 24-hour format as Clock, but written to a TextMesh in the 3D scene instead of a UI
		// Text.
		clock_text.text = DateTime.Now.ToString("HH:mm:ss");
	}

	void LateUpdate () 
	{
	
	}

}
