using UnityEngine;

/// <summary>
/// The level in play and the play scene's state. The level menus set CurrentLevCounter, the zero-based
/// level index, before they load the play scene; as a static it outlives the load, like the flags here.
/// </summary>
public class LevelManager : MonoBehaviour {

	public static int CurrentLevCounter;
	public static LevelManager StaticInstance;
	public static bool isAdsOpenedON, isBoolStarBack, isRetryLevFailed, isLevComptNext, isPauseBacktoHome, isLevCompttoHome;
	public static int soundFreeCountr;
	public DG.Tweening.DOTweenAnimation SoundAnimObj;
	public GameObject levcomptFreeRideObj;
	public int TotalCrashedLifes;
	bool isNextLoading;

	void Awake () {
		StaticInstance = this;
		// The chosen car's crash allowance, the one the garage lists: 3, 4, 4, 5, 5 by biketype.
		int[] crashLifes = { 3, 4, 4, 5, 5 };
		TotalCrashedLifes = crashLifes [PlayerPrefs.GetInt ("biketype")];
	}

	/// <summary>
	/// Free ride's next level: the counter moves on by one and the play scene loads again, with time
	/// scale and the result and pause flags reset as the other loaders do. The four bay triggers each
	/// ask for it in the frame the car parks, and each saves the star progress of the level in play,
	/// so the counter moves on after they have all run, in LateUpdate.
	/// </summary>
	public void LoadNext () {
		isNextLoading = true;
	}

	void LateUpdate () {
		if (isNextLoading) {
			Time.timeScale = 1;
			Destination.isLevelComplete = false;
			Destination.isLevelFailed = false;
			PauseMenu.isPauseMenu = false;
			CurrentLevCounter++;
			Application.LoadLevel (1);
		}
	}
}
