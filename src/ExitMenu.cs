/*
 * Toggles pauseAlert with the Escape key and tracks its state in the static isPauseMenu; closing
 * it also sets Time.timeScale back to 1.
 */
using UnityEngine;

public class ExitMenu : MonoBehaviour {
    public GameObject pauseAlert;
    public static bool isPauseMenu;

	// Use this for initialization
	void Awake () {
	}

    void Start()
    {
    }

    // Update is called once per frame
    void Update () {
        if (Input.GetKeyUp("escape"))
        {
            // Without an assigned pauseAlert the key does nothing.
            if (pauseAlert != null && !isPauseMenu)
            {
                pauseAlert.SetActive(true);
                isPauseMenu = true;
            }
            else if (pauseAlert != null && isPauseMenu)
            {
                Time.timeScale = 1;
                pauseAlert.SetActive(false);
                isPauseMenu = false;
            }
          
        }
    }
}
