/*
 * Opens and closes the in-game pause and options panels and leaves the level by reloading or by
 * scene index. Its state lives in statics that SoundManager also writes, and Awake resets them
 * because statics outlive scene loads.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	public GameObject pauseObj;
	public static bool isPauseMenu = false;
	public GameObject soundObj;
	public static bool isOptionMenu = false;
	public static int soundIndex = 0, gameIndex1 =0;
	void Awake()
	{
		isPauseMenu = false;
		isOptionMenu = false;

		soundIndex = 0;
		gameIndex1 = 0;
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void ReloadLev()
	{
		// Clears the level-end flags before reloading, since these statics survive the reload.
		Time.timeScale = 1;
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;
		AudioListener.pause = false;
		Application.LoadLevel (Application.loadedLevel);
	}
	public void LoadLev(int index)
	{
		Time.timeScale = 1;
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;
		isPauseMenu = false;
		AudioListener.pause = false;
		// Home from the pause menu asks for an ad when the menu starts.
		LevelManager.isPauseBacktoHome = index == 0;
		Application.LoadLevel (index);
	}
	public void pauseMenu()
	{
		// Opens only if the panel isn't already shown, the level hasn't ended and the camera lerp
		// is done. It pauses audio but leaves Time.timeScale unchanged.
		if (pauseObj != null && pauseObj.activeSelf == false && !Destination.isLevelComplete && !Destination.isLevelFailed && CameraLerpSR.islerpCompleted) 
		{
			pauseObj.SetActive (true);
			isPauseMenu = true;
			isOptionMenu = false;
			AudioListener.pause = true;
		}
	}
	public void ResumeMenu()
	{
		if(pauseObj!=null)
		{
			Time.timeScale = 1;
			pauseObj.SetActive(false);
			isPauseMenu = false;
			AudioListener.pause = false;
		}
	}
	public void optionMenu()
	{
		if(soundObj!=null)
		{
			Time.timeScale = 1;
			soundObj.SetActive(true);
			LevelManager.StaticInstance.SoundAnimObj.DORestart(false);
			isOptionMenu = true;
		}
	}
}
