/*
 * Moves the camera toward a shared target transform that steps through the lerpObjs waypoints. The
 * target's GameObject name records which waypoint trigger is expected next. Entering a trigger
 * with that same name moves the target one waypoint on, from "1" up to "6".
 */
using UnityEngine;

public class CameraLR : MonoBehaviour {

	public Transform[] lerpObjs;
	public Transform targetObj;
	private Vector3 currentAngle;

	// Use this for initialization
	void Start ()
	{
		targetObj.position = lerpObjs [0].position;
		targetObj.gameObject.name = "1";

		currentAngle = this.transform.eulerAngles;
		// The angle is blended once here by a single frame's fraction and then held; Update
		// reapplies this stored value each frame without recomputing it.
		currentAngle = new Vector3(Mathf.LerpAngle(currentAngle.x, targetObj.eulerAngles.x,Time.deltaTime),Mathf.LerpAngle(currentAngle.y, targetObj.eulerAngles.y,Time.deltaTime),Mathf.LerpAngle(currentAngle.z, targetObj.eulerAngles.z,Time.deltaTime));
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Slerp by 2*deltaTime covers a fraction of the remaining gap each frame, about 0.033 of
		// it at 60 fps, so the approach slows near the target.
		transform.position = Vector3.Slerp(transform.position, targetObj.position, 2*Time.deltaTime);

		transform.eulerAngles = currentAngle;
	}

	void OnTriggerEnter(Collider other)
	{
		// lerpObjs needs at least six entries; a trigger whose name differs from the target's
		// current name is ignored, so waypoints advance only in order.
		if (other.gameObject.name == "1" && targetObj.gameObject.name == "1") {
			targetObj.position = lerpObjs [1].position;
			targetObj.gameObject.name = "2";
		} 
		else if (other.gameObject.name == "2" && targetObj.gameObject.name == "2") {
			targetObj.position = lerpObjs [2].position;
			targetObj.gameObject.name = "3";
		} 
		else if(other.gameObject.name == "3" && targetObj.gameObject.name == "3") {
			targetObj.position = lerpObjs [3].position;
			targetObj.gameObject.name = "4";
		} 
		else if(other.gameObject.name == "4" && targetObj.gameObject.name == "4") {
			targetObj.position = lerpObjs [4].position;
			targetObj.gameObject.name = "5";
		} 
		else if(other.gameObject.name == "5" && targetObj.gameObject.name == "5") {
			targetObj.position = lerpObjs [5].position;
			targetObj.gameObject.name = "6";
		}
	}
}
