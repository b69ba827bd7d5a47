/*
 * Loads scenes by build index. Each method first clears the level-complete and level-failed flags;
 * they are static, so they would otherwise carry into the next scene.
 */
using UnityEngine;

public class LoadLev : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void loadLevNext()
	{
		// Index 16 and below advance by one; from 17 on it returns to scene 0, e.g. 16 → 17 and 17
		// → 0.
		if(Application.loadedLevel < 17)
		{
			Destination.isLevelComplete = false;
			Destination.isLevelFailed = false;
			Application.LoadLevel(Application.loadedLevel + 1);

		}
		else
		{
			Destination.isLevelComplete = false;
			Destination.isLevelFailed = false;
			Application.LoadLevel(0);
		}
	}
	public void retrylev()
	{
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void HomePage1()
	{
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;
		PauseMenu.isPauseMenu =false;
		// Going home also clears the pause flag and unpauses audio.
		AudioListener.pause = false;
		Application.LoadLevel(0);
	}
}
