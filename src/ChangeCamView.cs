/*
 * Switches the player between the car camera and the orbit camera each time CameraViewChange is
 * called. The switch copies the outgoing camera's position and rotation onto the incoming one.
 * Start finds both cameras and disables the orbit camera, so the car camera's enabled state
 * decides which way each later call goes.
 */
using UnityEngine;

public class ChangeCamView : MonoBehaviour {

	public RCCCameraOrbit PlayerOrbitCam;
	public RCCCarCamera playerCameraObj;
	public CameraRtSr[] ControlBtn;
	private int touchcheck;
	public RCCCarControllerV2 playerObj;
	// Use this for initialization
	void Start () {
		PlayerOrbitCam = FindObjectOfType<RCCCameraOrbit>();
		playerCameraObj = FindObjectOfType<RCCCarCamera> ();
		PlayerOrbitCam.enabled = false;
		ControlBtn = FindObjectsOfType<CameraRtSr> ();
		playerObj = FindObjectOfType<RCCCarControllerV2>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CameraViewChange()
	{
		// Ignored until CameraLerpSR reports its lerp finished, and while a pause or option menu
		// is open or the level has completed or failed.
		if(CameraLerpSR.islerpCompleted && !PauseMenu.isPauseMenu && !PauseMenu.isOptionMenu && !Destination.isLevelComplete && !Destination.isLevelFailed)
		{
			if(!playerCameraObj.enabled)
			{
				
				playerCameraObj.enabled = true;
				PlayerOrbitCam.enabled = false;
				playerCameraObj.transform.position = PlayerOrbitCam.transform.position;
				// Rotation is rebuilt from the other camera's Euler angles, so the new view starts
				// exactly where the old one was.
				playerCameraObj.transform.rotation = Quaternion.Euler(PlayerOrbitCam.transform.eulerAngles.x, PlayerOrbitCam.transform.eulerAngles.y, PlayerOrbitCam.transform.eulerAngles.z);
			}
			else
			{
				playerCameraObj.enabled = false;
				PlayerOrbitCam.enabled = true;
				PlayerOrbitCam.transform.position = playerCameraObj.transform.position;
				PlayerOrbitCam.transform.rotation = Quaternion.Euler(playerCameraObj.transform.eulerAngles.x, playerCameraObj.transform.eulerAngles.y, playerCameraObj.transform.eulerAngles.z);
			}
		}
	}
}
