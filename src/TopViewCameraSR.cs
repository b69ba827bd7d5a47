/*
 * Toggles between the selected car's camera and the main camera. It indexes playerCam by the saved
 * biketype, so the array order must follow the car order used by SwipeSimpleCS.
 */
using UnityEngine;
using UnityEngine.UI;

public class TopViewCameraSR : MonoBehaviour {

    public GameObject mainCameraObj;
    public Camera[] playerCam;

	void Start () {
		
	}

	void Update () {
    }

    public void showTopView()
    {
        if (playerCam[PlayerPrefs.GetInt("biketype")].enabled == true)
        {
            playerCam[PlayerPrefs.GetInt("biketype")].enabled = false;
            mainCameraObj.GetComponent<Camera>().enabled = true;
        }
        else
        {
            playerCam[PlayerPrefs.GetInt("biketype")].enabled = true;
            mainCameraObj.GetComponent<Camera>().enabled = false;
        }
    }

}
