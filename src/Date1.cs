using UnityEngine;
using System;


//updates the text field with the Date
public class Date1 : MonoBehaviour 
{

	public TextMesh date_text;


	// Use this for initialization
	void Awake () {
	
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Same date format as Date, refreshed every frame on a TextMesh, so it rolls over at
		// midnight.
		date_text.text = DateTime.Now.ToString("MMM dd, yyyy");

	}

	void LateUpdate () {
	
	}

}
