using UnityEngine;
using UnityEngine.UI;

public class SetTextSR : MonoBehaviour {
   	
	Text setTextST;

	// Use this for initialization
	void Start () 
	{
		setTextST = gameObject.GetComponent<Text> ();
		if (gameObject.name == "Levcompt") {
			// Scene index minus 2 gives the stage number, so the scene at build index 3 shows
			// "Stage 1 Completed".
			setTextST.text="Stage "+(Application.loadedLevel-2)+" Completed";
		} else  {
			// Every object other than one named "Levcompt" gets the timeout text.
			setTextST.text="Time's Up!";
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
