using UnityEngine;

public class Onanimationcompt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Freezes scaled time. ResumeMenu and the scene loaders set timeScale back to 1.
	/// </summary>
	public void oncomplision()
	{
		Time.timeScale = 0;
		Debug.Log ("scale");
	}
}
