using UnityEngine;

/// <summary>
/// Spins slowly about the vertical axis at 10 degrees per second, independent of frame rate.
/// </summary>
public class LightBlinkSR : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate (Vector3.up * 10f * Time.deltaTime);
	}
}
