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
		// The level's music stays stopped while game sound is off, as the menu's does.
		if (SoundManager.isGameSound)
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
	}

	/// <summary>
	/// The pause options' one-shot sound requests, carried out as HomeButton does in the menu: 1 stops
	/// and 2 plays again the vehicle sources (all but the MainCamera's) or the music, then clears it.
	/// </summary>
	void Update () {
		if (PauseMenu.soundIndex == (SoundManager.isVehicleSound ? 1 : 2)) {
			foreach (AudioSource source in FindObjectsOfType (typeof(AudioSource))) {
				if (source.gameObject.tag == "MainCamera")
					continue;
				if (SoundManager.isVehicleSound)
					source.Stop ();
				else
					source.Play ();
			}
			PauseMenu.soundIndex = 0;
		}
		if (PauseMenu.gameIndex1 == (SoundManager.isGameSound ? 1 : 2)) {
			AudioSource music = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ();
			if (SoundManager.isGameSound)
				music.Stop ();
			else
				music.Play ();
			PauseMenu.gameIndex1 = 0;
		}
	}

	/// <summary>
	/// Free ride's next level: the counter moves on by one and the play scene loads again, with time
	/// scale and the result and pause flags reset as the other loaders do. The bay trigger that sees
	/// the car parked asks for it; the rest of the frame's bay triggers must still see the level
	/// complete, so the flags are reset and the counter moves on in LateUpdate.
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
