using UnityEngine;

/// <summary>
/// Any collision on this object clears the selection-ready flag, which re-enables the Next and Prev
/// buttons in CarSelectSR.
/// </summary>
public class CarGroundSr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision collision)
	{
		CarSelectSR.isreadytoSelectCar = false;
		Debug.Log("dgdddddddddddddddd");
	}
}
