/*
 * Decides each frame whether the level is won or lost. The level is complete only when every
 * CheckPoints found at Start has ischecked set. It then shows the completion object, pauses audio
 * and saves the loaded level index under LevNo. If the ScoreManager timer drops below 1 before
 * that, it flags failure and enables the failure animator.
 */
using UnityEngine;

public class Destination : MonoBehaviour {

    public GameObject levComObj, levFailedObj;
    public static bool isLevelComplete, isLevelFailed;
    CheckPoints[] allcheckpoints;
    public RCCCarControllerV2 bikecontrolObj;
    public ScoreManager timerObj;

    void Awake() {
        bikecontrolObj = FindObjectOfType<RCCCarControllerV2>();
        timerObj = FindObjectOfType<ScoreManager>();
        levFailedObj = FindObjectOfType<GamePageSR>().gameObject;
    }

	void Start () {
        allcheckpoints = FindObjectsOfType<CheckPoints>();
    }

    void Update() {
        // With no checkpoints this loop never runs, so the static isLevelComplete keeps its
        // previous value.
        for (int i = 0; i < allcheckpoints.Length; i++)
        {
            if (!allcheckpoints[i].ischecked)
            {
                isLevelComplete = false;
                break;
            }
            else if (i == allcheckpoints.Length - 1)
            {
                isLevelComplete = true;
                if (levComObj != null)
                {
                    levComObj.SetActive(true);
                    AudioListener.pause = true;
                }
                // Runs on every frame while the level is complete, writing the same value again.
                PlayerPrefs.SetInt("LevNo", Application.loadedLevel);
            }
        }

        if (timerObj.timer < 1 && !isLevelComplete)
        {
            isLevelFailed = true;
            if (levFailedObj != null)
            {
                levFailedObj.GetComponent<Animator>().enabled = true;
                AudioListener.pause = true;
            }
        }

        // Repeating the pause each frame keeps audio paused for as long as either flag stays set.
        if (isLevelComplete || isLevelFailed)
        {
            AudioListener.pause = true;
        }
    }

    private void OnTriggerEnter(Collider other) {
        
	}
}
