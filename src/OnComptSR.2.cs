using UnityEngine;

public class OnComptSR : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{		
	}

	public void onComptShow()
	{
		// Deactivating the object also stops this script's Update until something reactivates it.
		gameObject.SetActive (false);
	}
}
