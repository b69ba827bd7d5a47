/*
 * Moves this object to the pointer or first touch every frame, and keeps the screen from sleeping.
 */
using UnityEngine;

public class TouchMovement : MonoBehaviour
{
	private Vector3 pos;
	void Start(){
		
		Screen.sleepTimeout = UnityEngine.SleepTimeout.NeverSleep;   // screen does not dim
	}
	
	void Update()
	{
			moveUpdate ();
		
	}
	public void moveUpdate()
	{

			// On Android a finger down is followed; with none, the pointer as elsewhere.
			if (Application.platform == RuntimePlatform.Android && Input.touchCount > 0)
			{
				// Unprojects at depth 1 from Camera.main, so the object sits one unit in front of
				// the camera under the finger.
				pos = Camera.main.ScreenToWorldPoint (new Vector3 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y, 1));
			
			} 
			else
			{
					pos = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 1));
			}
			
	transform.position = pos;
	}
	void OnMouseDrag()
	{
		// The object's current depth from the camera, so the drag point is unprojected at the
		// object's own distance.
		float distance_to_screen = Camera.main.WorldToScreenPoint(gameObject.transform.position).z;
		Vector3 pos_Move = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance_to_screen));
		// Dragging keeps the object's height and moves only x and z.
		transform.position = new Vector3(pos_Move.x,this.transform.position.y,pos_Move.z);
	}
}
