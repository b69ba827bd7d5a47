using UnityEngine;

public class BIkeRotation : MonoBehaviour {

	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits the target around world up at 2 degrees per second; target must be assigned.
		transform.RotateAround(target.position, Vector3.up, -2 * Time.deltaTime);
	}
}
