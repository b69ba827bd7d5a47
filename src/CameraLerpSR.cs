/*
 * Runs the opening camera move of a level. Awake places a view point and a final target from
 * per-level arrays, or in free ride past level 0 from a saved player position. Update first
 * narrows the field of view while sliding to the view point, then turns and slides toward the
 * target, and finally enables cameraSR and disables lerpSR. The static islerpCompleted flag,
 * cleared in Start and set at that hand-off, tells other scripts the intro has finished.
 */
using UnityEngine;

public class CameraLerpSR : MonoBehaviour {

    public Transform target;
    Vector3 playerpos;
    public Transform targetView;
    public RCCCarCamera cameraSR;
    public CameraLerpSR lerpSR;
    public static bool islerpCompleted;
    public Transform[] playerCamPos;
    public Transform[] ParkCamPos;
    public GameObject FreeRideHelpObj;

    // Use this for initialization
    void Awake () {
    
        // playerCamPos and ParkCamPos are indexed by the level counter, so both need an entry for
        // every level that reaches this branch.
        if (!HomeButton.isFreeRideActive || LevelManager.CurrentLevCounter==0)
        { 
         target.position = playerCamPos[LevelManager.CurrentLevCounter].position;
         targetView.position = ParkCamPos[LevelManager.CurrentLevCounter].position;
          target.rotation = playerCamPos[LevelManager.CurrentLevCounter].rotation;
           targetView.rotation = ParkCamPos[LevelManager.CurrentLevCounter].rotation;

            transform.eulerAngles = new Vector3(transform.eulerAngles.x, targetView.eulerAngles.y, transform.eulerAngles.z);
        }
        else
        {
           
            // The sign of the saved Z picks the camera offset: a negative Z places it 13 units
            // ahead, e.g. -40 becomes -27, otherwise 13 behind; level counter 13 with a negative Z
            // instead uses a fixed X and the raw Z.
            if (PlayerPrefs.GetFloat("playerZ") < 0 && LevelManager.CurrentLevCounter!=13)
            target.position = new Vector3(PlayerPrefs.GetFloat("playerX"), PlayerPrefs.GetFloat("playerY"), PlayerPrefs.GetFloat("playerZ") + 13);
            else if (PlayerPrefs.GetFloat("playerZ") < 0 && LevelManager.CurrentLevCounter == 13)
                target.position = new Vector3(63.08302f, PlayerPrefs.GetFloat("playerY"), PlayerPrefs.GetFloat("playerZ"));
            else
                target.position = new Vector3(PlayerPrefs.GetFloat("playerX"), PlayerPrefs.GetFloat("playerY"), PlayerPrefs.GetFloat("playerZ") - 13);

            // Pitch is fixed; yaw and roll come from the saved rotation values.
            target.rotation = Quaternion.Euler(12.7853f, PlayerPrefs.GetFloat("rotationY"),PlayerPrefs.GetFloat("rotationZ"));
            targetView.position = ParkCamPos[LevelManager.CurrentLevCounter].position;
            targetView.rotation = ParkCamPos[LevelManager.CurrentLevCounter].rotation;
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, PlayerPrefs.GetFloat("rotationY"), transform.eulerAngles.z);
        }
    }

    void Start()
    {
      playerpos = new Vector3(target.position.x,2f, target.position.z-10);
        // Static values outlive a scene load, so the flag is cleared on each new level before the
        // intro runs.
        islerpCompleted = false;

    }
	
	// Update is called once per frame
	void Update () {
        if (!LevelManager.isAdsOpenedON)
        {
            // Phase one: while the field of view is above 40 it drops by 20 per second, e.g. from
            // 60 it takes one second, and the camera slides toward targetView meanwhile.
            if (Camera.main.fieldOfView > 40)
            {
                Camera.main.fieldOfView -= 20 * Time.deltaTime;
                transform.position = Vector3.Slerp(transform.position, targetView.position, 2 * Time.deltaTime);

            }
            else if (!cameraSR.enabled)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, target.rotation, Time.deltaTime);
                // Position follows only once yaw is within 10 degrees; the check above 355 covers
                // wrap-around, where 359 and 2 degrees lie close together.
                if (Mathf.Abs(transform.eulerAngles.y - target.eulerAngles.y) <= 10f || Mathf.Abs(transform.eulerAngles.y - target.eulerAngles.y) > 355f) {
                    transform.position = Vector3.Slerp(transform.position, target.position, 2 * Time.deltaTime);
                }
                // Hand-off needs pitch within 1 degree or an exact Z match; once cameraSR is
                // enabled, this else-if branch stops running.
                if (Mathf.Abs(transform.eulerAngles.x - target.eulerAngles.x) <= 1f || transform.position.z == target.position.z)
                {
                    lerpSR.enabled = false;
                    cameraSR.enabled = true;
                    islerpCompleted = true;
                    if(HomeButton.isFreeRideActive)
                    {
                        FreeRideHelpObj.SetActive(true);

                    }
    
                }
            }
        }
    }
}
