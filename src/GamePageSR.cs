/*
 * Buttons for the gameplay scene. On load it clears the pause and reverse-gear flags. ReloadLev
 * restores normal time and clears the complete, failed and pause flags and the global audio pause,
 * and gotoHome does the same before opening scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePageSR : MonoBehaviour
{

	public GameObject pauseObj;
	public GameObject soundObj;

	void Awake ()
	{
		PauseMenu.isPauseMenu = false;
	}
	// Use this for initialization
	void Start ()
	{
		ReverseGearSR.isReverseGear = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void ReloadLev ()
	{
		Time.timeScale = 1; 
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;
		PauseMenu.isPauseMenu = false;
		AudioListener.pause = false;
	}

	public void gotoHome ()
	{
		Time.timeScale = 1; 
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;
		PauseMenu.isPauseMenu = false;
		AudioListener.pause = false;
		Application.LoadLevel (0);
	}

}
