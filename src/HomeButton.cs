/*
 * Drives the main menu scene as a set of panels that are switched on and off, with DOTween button
 * animations played forward on entry and backwards on exit. Awake picks the opening panel from
 * static flags that other scenes set before returning, and seeds default progress values. Start
 * reads saved progress to sum stars per area, fills the name labels and hides store buttons for
 * purchases already made. Every frame Update refreshes the labels, applies sound toggles raised by
 * PauseMenu, turns first-time purchase flags into prompts, and walks the Escape key back through
 * the panels. MenuCounter records which panel the cash store should return to.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

/// <summary>
/// Values saved under the purchase keys ("Spacial", "UnlockAll", "FullUnlock", "NoAds" and the
/// unlock keys) follow one scheme here: 0 means not bought, 1 means just granted and not yet
/// handled, and 2 means handled. Start hides a button for 1 or 2, while Update acts only on 1.
/// </summary>
public class HomeButton : MonoBehaviour {
	/// <summary>
	/// scoreobj is the cash store panel used while "NoAds" is 0, closed with CashStoresbtns;
	/// cashStoreAdsFree is the store used otherwise, closed with CashStoresbtnsFree. soundObj is
	/// the settings panel that soundMenu opens.
	/// </summary>
	public GameObject soundObj, scoreobj, cashStoreAdsFree;
	public GameObject exitMenu;
	public GameObject HomePageCarObj, HomeObj, LevelsObj, SelecObj, PlayModeObj, StageObj;
	/// <summary>
	/// Read in Awake to reopen the selection panel instead of the home page, then cleared in Start,
	/// so it lasts only for the one scene load that follows it being set.
	/// </summary>
	public static bool isGamePageBack;
	public DOTweenAnimation[] Homebtns, Selectbtns, Stagesbtns, Levelsbtns, Settingsbtns, CashStoresbtns, CashStoresbtnsFree, ExitMenubtns, PlayModebtns;
	public GameObject[] AllCars;

	public static bool isFreeRideActive;


	/// <summary>
	/// Start sums into these from zero; they are only written back to PlayerPrefs, and the labels
	/// read the saved values.
	/// </summary>
	private int totalStarsArea1, totalStarsArea2;
	public Text totatStartTxt;

	/// <summary>
	/// Which panel the cash store returns to: 0 home, 1 selection, 2 play mode. It is set by the
	/// Escape chain and by MenuCounterUpdated1 from buttons, and CashStoreBackMenu dispatches on
	/// it.
	/// </summary>
	int MenuCounter;
	public Text HomeCoinsTxt, SelMenuCoinsTxt, PlayModeCoinsTxt;
	public static bool isFirstTime;

	public Text CommunityTxt, SuperMarketTxt;
	public Text userTxtHome;
	public Text userTxtSelection;
	public Text userTxtPlayMode;
	public string UserName;
	public Image profileIMG;
	public Image profileIMG2;
	public Image profileIMG3;
	public Sprite profileSP;
	Sprite image;

	public Image[] CommStars, SuperStars;
	public Sprite[] starSP;

	/// <summary>
	/// Both flags are set together by PlayModeFinder. isFreeRideActive switches the labels and star
	/// rows that Update shows.
	/// </summary>
	public static bool isFreeRideReadytogo, goToPlayMode;
	public GameObject StarNote1,StarNote2;
	public GameObject[] FreeCashObjs;
	int ctr;
	public GameObject spacialofferBtn,spacialofferMenu, spacialofferSuccess,UnlockAll,UnlockAllLevels,successPromptUnlockObj,UnlockProfmode,FullUnlockBtn,removeadsbtn,UnlockAllLevRookie,UnlockAllLevProf ;

	public LevelSelectionSR levelselObj;
	public Text modetext;
	public GameObject infoObj;
	public DOTweenAnimation infoAnimation;

	public Image exitBg;
	public Sprite[] exitSp;
	public GameObject logo1,logo2;
	public Text levelnotxt;
	public UnityAdsExample unityadsobj;
	public GameObject BgImg1,BgImg2,BgImg3,BgImg4,BgImg5; 
	public Exit_Ads exitAdsObj;
	public  Text infoVerTxt;
	/// <summary>
	/// The last background number picked by SetExitAds, from 1 to 5.
	/// </summary>
	public int rang;
	/// <summary>
	/// Awake runs before Start, and that order matters: Start clears isGamePageBack and
	/// LevelManager.isBoolStarBack, so they must be read here.
	/// </summary>
	void Awake()
	{
		LevelManager.isRetryLevFailed = false;
		LevelManager.isLevComptNext = false;


		// Coming back from gameplay to the selection panel: the home page and its car are hidden,
		// and the first two selection buttons replay their entry animation.
		if (isGamePageBack) 
		{
			HomeObj.SetActive (false);
		    HomePageCarObj.SetActive (false);
			SelecObj.SetActive (true);
			Selectbtns [0].DORestart (false);
			Selectbtns [1].DORestart (false);
		}

		else if(LevelManager.isBoolStarBack)
		{
			// The saved "biketype" indexes AllCars directly, so it must be a valid index into that
			// array.
			AllCars [PlayerPrefs.GetInt ("biketype")].SetActive (true);
			HomeObj.SetActive (false);
			HomePageCarObj.SetActive (false);
			StageObj.SetActive (true);
			Stagesbtns [0].DORestart (false);
		}
		PauseMenu.isOptionMenu = false;
		if (SoundManager.isGameSound) 
		{
				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop (); 
                
		}


	

		// Parking direction and level result flags are static, so they keep values from the last
		// level; resetting them here starts the next level clean.
		ParkDestination.isLeft = false;
		ParkDestination.isRight = false;
		ParkDestination.isUp = false;
		ParkDestination.isDown = false;
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;



			// A starting balance of 200 coins is given only when the balance is zero or below,
			// "isPurchased" is 0 and none of Bike2 to Bike5 is owned, so a player who spent coins
			// on a bike or bought something is not refilled.
			if (PlayerPrefs.GetInt ("Tcoins") <= 0 && PlayerPrefs.GetInt("isPurchased")==0 && PlayerPrefs.GetInt("Bike2")==0 && PlayerPrefs.GetInt("Bike3")==0 && PlayerPrefs.GetInt("Bike4")==0 && PlayerPrefs.GetInt("Bike5")==0) 
			{
				PlayerPrefs.SetInt ("Tcoins", 200);

			}
		// "SuperLevNo" has a floor of 15, so a fresh save reads 15, which the second area label in
		// Update shows as "0 / 10".
		if(PlayerPrefs.GetInt("SuperLevNo") < 15)
			PlayerPrefs.SetInt("SuperLevNo",15);
	}

	void Start () 
	{
		// With "NoAds" below 1, one ad is shown for each way back to this scene, pause menu or
		// level complete, and its flag is cleared so the ad shows once per return.
		if (PlayerPrefs.GetInt ("NoAds") < 1) 
		{
			if (LevelManager.isPauseBacktoHome) {
				chart_Ads.chart_AdsInstance.ShowAds ();
				LevelManager.isPauseBacktoHome = false;

			}
			if (LevelManager.isLevCompttoHome) {
				AdmobManagerAds.Admob_AdsInstance.showAds ();
				LevelManager.isLevCompttoHome = false;

			}
		}

		infoVerTxt.text=Application.version+ " Version";
		// This lookup replaces whatever exitAdsObj was set to in the inspector; GameAds1 calls it.
		exitAdsObj = FindObjectOfType<Exit_Ads> ();

		LevelManager.isRetryLevFailed = false;
		LevelManager.isLevComptNext = false;
		Debug.Log("Level No. : "+PlayerPrefs.GetInt("SuperLevNo"));


		// An empty saved "name" falls back to the guest greeting on all three labels.
		if (PlayerPrefs.GetString ("name") == string.Empty)
        {
            userTxtHome.text = "Welcome Guest";
			userTxtSelection.text = "Welcome Guest";
			userTxtPlayMode.text = "Welcome Guest";
			UserName = "Welcome Guest";
		}
		else
		{
			userTxtHome.text =  PlayerPrefs.GetString ("name");
			userTxtSelection.text =  PlayerPrefs.GetString ("name");
			userTxtPlayMode.text =  PlayerPrefs.GetString ("name");
			UserName = PlayerPrefs.GetString ("name");

		}

		// The first bike is always marked as owned.
		PlayerPrefs.SetInt("Bike1", 1);
		CameraLerpSR.islerpCompleted = false;

		// Area one covers saved keys "Level1" to "Level15" and area two covers "Level16" to
		// "Level25"; a missing key adds 0.
		for ( int i = 1; i <= 15; i++) {
			
			totalStarsArea1 += PlayerPrefs.GetInt( "Level" + i ) ;
			
		}
		
		PlayerPrefs.SetInt ("TotalStarsArea1", totalStarsArea1);
		for ( int i = 16; i <= 25; i++) {
			
			totalStarsArea2 += PlayerPrefs.GetInt( "Level" + i ) ;
			
		}
		

		PlayerPrefs.SetInt ("TotalStarsArea2", totalStarsArea2 );

		// At 30 or more stars in area one the two star notes are hidden; PlayModeFinder applies
		// the same threshold when the mode changes.
		if (PlayerPrefs.GetInt ("TotalStarsArea1") >= 30) {
			StarNote1.SetActive (false);
			StarNote2.SetActive (false);
			
		}
		// Clearing these here keeps a later scene load from reopening the selection or stage
		// panel.
		LevelManager.isBoolStarBack = false;
		isGamePageBack = false;
		Debug.Log ("total Stars :" + PlayerPrefs.GetInt ("TotalStars"));
		// Audio is unpaused and set to full volume in case a paused game left it muted.
		AudioListener.pause = false;
		AudioListener.volume = 1;
		if (SoundManager.isGameSound) 
		{

				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();


			
			
		}
		// Vehicle sounds are every AudioSource not on the object tagged "MainCamera"; the camera's
		// source is left to the game sound setting.
		if (SoundManager.isVehicleSound) 
		{
			var sources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			// stop playback
			foreach (AudioSource my_AS in sources) 
			{
				if (my_AS.gameObject.tag != "MainCamera") {
					my_AS.Stop ();
				}
			}
			
		}

		// Values 1 and 2 both count as bought here, so buttons stay hidden after Update has moved
		// a flag from 1 to 2.
		if (PlayerPrefs.GetInt ("Spacial") == 1 || PlayerPrefs.GetInt ("Spacial") == 2)
        {
			spacialofferBtn.SetActive (false);
			spacialofferMenu.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("UnlockAll") == 1 || PlayerPrefs.GetInt ("UnlockAll") == 2)
        {
			UnlockAll.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("FullUnlock") == 1 || PlayerPrefs.GetInt ("FullUnlock") == 2)
        {
			FullUnlockBtn.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("NoAds") == 1 || PlayerPrefs.GetInt ("NoAds") == 2)
        {
			removeadsbtn.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("UnlockAllLevels") == 1 || PlayerPrefs.GetInt ("UnlockAllLevels") == 2)
        {
			UnlockAllLevRookie.SetActive (false);
			UnlockAllLevProf.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("UnlockProfMode") == 1 || PlayerPrefs.GetInt ("UnlockProfMode") == 2)
        {
			UnlockProfmode.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("UnlockAllLevelsRookie") == 1 || PlayerPrefs.GetInt ("UnlockAllLevelsRookie") == 2)
        {
			UnlockAllLevRookie.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("UnlockAllLevelsProf") == 1 || PlayerPrefs.GetInt ("UnlockAllLevelsProf") == 2)
        {
			UnlockAllLevProf.SetActive (false);
		}
    }


	// Update is called once per frame
	void Update () {

		// Area one shows CurrentLevCounter plus 1 and area two counts again from 1, with a zero
		// pad below 10. Counter 8 shows "LEVEL 09", 14 shows "LEVEL 15", 15 shows "LEVEL 01" and
		// 24 shows "LEVEL 10".
		if (LevelManager.CurrentLevCounter < 9)
			levelnotxt.text = "LEVEL 0" + (LevelManager.CurrentLevCounter + 1);
		else if (LevelManager.CurrentLevCounter < 15)
			levelnotxt.text = "LEVEL " + (LevelManager.CurrentLevCounter + 1);
		else if (LevelManager.CurrentLevCounter - 15 < 9)
			levelnotxt.text = "LEVEL 0" + (LevelManager.CurrentLevCounter - 15 + 1);
		else
			levelnotxt.text = "LEVEL " + (LevelManager.CurrentLevCounter - 15 + 1);



		// PauseMenu.soundIndex works as a one-time request: 1 stops and 2 restarts the vehicle
		// sources. It is reset to 0 once handled so the sources aren't stopped or restarted every
		// frame.
		if (SoundManager.isVehicleSound && PauseMenu.soundIndex == 1) {
			var sources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

			foreach (AudioSource my_AS in sources) 
			{
				if (my_AS.gameObject.tag != "MainCamera") {
					my_AS.Stop ();
				}
			}
			PauseMenu.soundIndex = 0;
		} else if (!SoundManager.isVehicleSound && PauseMenu.soundIndex == 2) {
			var sources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];

			foreach (AudioSource my_AS in sources)
			{
				if (my_AS.gameObject.tag != "MainCamera") {
					my_AS.Play ();
				}
			}
			PauseMenu.soundIndex = 0;
		}
		// gameIndex1 works the same way for the camera's music source: 1 stops it, 2 plays it.
		if (SoundManager.isGameSound && PauseMenu.gameIndex1 == 1) {

				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
        

			PauseMenu.gameIndex1 = 0;
			Debug.Log ("game stopon");

		} else if (!SoundManager.isGameSound && PauseMenu.gameIndex1 == 2) {

				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();

			
			PauseMenu.gameIndex1 = 0;
			Debug.Log ("game stopoff");
		}

		// Which total is shown follows the area NextLevelSR has selected; the denominators are
		// fixed at 45 and 30. In free ride the label is blank.
		if (!isFreeRideActive) {
			if(NextLevelSR.isComunnitySelected){
				totatStartTxt.text = "" + PlayerPrefs.GetInt ("TotalStarsArea1") + "/" + 45;
			}
			else if(NextLevelSR.isSuperMarketSelected){
				totatStartTxt.text = "" + PlayerPrefs.GetInt ("TotalStarsArea2") + "/" + 30;
			}
		} else {
			totatStartTxt.text ="";
		}

		// The same saved coin balance is shown on the home, selection and play mode panels.
		HomeCoinsTxt.text = "" +  PlayerPrefs.GetInt ("Tcoins");
		SelMenuCoinsTxt.text = "" + PlayerPrefs.GetInt ("Tcoins");
		PlayModeCoinsTxt.text = "" + PlayerPrefs.GetInt ("Tcoins");

		// In time attack the level count labels are shown and both star rows are hidden; free ride
		// does the reverse and sets the stars from the saved star keys.
		if (!isFreeRideActive) {
			// "LevNo" appears to be one past the last cleared level, so values 2 to 15 show LevNo
			// minus 1; for example 7 shows "6 / 15". Below 2 shows 0, and 16 or more is capped at
			// "15 / 15".
			if (PlayerPrefs.GetInt ("LevNo") < 2) {
				CommunityTxt.text="0 / 15";
			}

			else if (PlayerPrefs.GetInt ("LevNo") >= 2  && PlayerPrefs.GetInt("LevNo") < 16) {
				CommunityTxt.text="" + (PlayerPrefs.GetInt("LevNo") - 1) +" / "+15;
			}
			else if (PlayerPrefs.GetInt ("LevNo") >= 16) {
				CommunityTxt.text="15 / 15";
			}
			// The second area counts from SuperLevNo, one past its last cleared level: finishing
			// Level16 saves 17, which shows "1 / 10".
			if (PlayerPrefs.GetInt ("SuperLevNo") <= 16) {
				SuperMarketTxt.text="0 / 10";
			}
			else if (PlayerPrefs.GetInt ("SuperLevNo") >= 17) {
				SuperMarketTxt.text="" + (PlayerPrefs.GetInt("SuperLevNo") - 16)+" / "+ 10;
			}

			for (int i = 0; i < CommStars.Length; i++) {
				CommStars[i].gameObject.SetActive(false);
			}
			for (int i = 0; i < SuperStars.Length; i++) {
				SuperStars[i].gameObject.SetActive(false);
			}

		} else {
			// The star rows are rebuilt every frame in free ride, so changes to "CommStar" or
			// "SuperStar" show at once.
			CommunityTxt.text ="";
			SuperMarketTxt.text="";

			for (int i = 0; i < CommStars.Length; i++) {
				CommStars[i].gameObject.SetActive(true);
			}
			
			for (int i = 0; i < SuperStars.Length; i++) {
				SuperStars[i].gameObject.SetActive(true);
			}

			LevCommStars();
			LevSuperStars();
		}

		

		
		// Escape closes the topmost open panel, checked in this order: settings, cash stores, exit
		// menu, info, levels, stages, play mode, selection. Only one branch runs per press, and
		// with none of them open the exit menu opens.
		if (Input.GetKeyUp (KeyCode.Escape) && soundObj != null) {
			
			
			// Closing settings also clears PauseMenu.isOptionMenu, which soundMenu set.
			if(soundObj.activeSelf == true) {

				PauseMenu.isOptionMenu = false ; 
				for (int i = 0; i < Settingsbtns.Length; i++)
					Settingsbtns [i].DOPlayBackwards ();
				
				soundObj.SetActive (false);
				
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive (true);
				
				Time.timeScale = 1;
			}

			else if(scoreobj != null && scoreobj.activeSelf == true && MenuCounter == 0) {
				// With MenuCounter 0 either store returns to the home page here; for 1 and 2 the
				// branches below hand off to the shared return methods.
				for (int i = 0; i < CashStoresbtns.Length; i++)
					CashStoresbtns [i].DOPlayBackwards ();
				
				scoreobj.SetActive (false);
				
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive (true);
				
				Time.timeScale = 1;
			} 
			else if(cashStoreAdsFree != null && cashStoreAdsFree.activeSelf == true&& MenuCounter == 0) {
				for (int i = 0; i < CashStoresbtnsFree.Length; i++)
					CashStoresbtnsFree [i].DOPlayBackwards ();
				
				cashStoreAdsFree.SetActive (false);
				
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive (true);
				
				Time.timeScale = 1;
			}

			else if(scoreobj != null && scoreobj.activeSelf == true && MenuCounter == 1) {
				CashStoreBacktoSelMenuBtn();
			} 
			else if(scoreobj != null && scoreobj.activeSelf == true && MenuCounter == 2) {
			CashStoreBacktoPlayModeBtn();
			} 
			else if(cashStoreAdsFree != null && cashStoreAdsFree.activeSelf == true&& MenuCounter == 1) {
				CashStoreBacktoSelMenuBtn();
			}
			else if(cashStoreAdsFree != null && cashStoreAdsFree.activeSelf == true&& MenuCounter == 2) {
				CashStoreBacktoPlayModeBtn();
			}
				
			
			else if (exitMenu.activeSelf == true) {
				for (int i = 0; i < ExitMenubtns.Length; i++)
					ExitMenubtns [i].DOPlayBackwards ();
				
				exitMenu.SetActive (false);
				
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive (true);
				
				Time.timeScale = 1;
			}
			
			else if(infoObj.activeSelf) {
				infoAnimation.DOPlayBackwards ();
				
				infoObj.SetActive (false);
				
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive (true);
				
				Time.timeScale = 1;
			}

			else if (LevelsObj.activeSelf == true) {
				for (int i = 0; i < Levelsbtns.Length; i++)
					Levelsbtns [i].DOPlayBackwards ();
				
				LevelsObj.SetActive (false);
				
				StageObj.SetActive (true);
				Stagesbtns [0].DORestart (false);

				
				Time.timeScale = 1;
				
			} else if (StageObj.activeSelf == true) {
				for (int i = 0; i < Stagesbtns.Length; i++)
					Stagesbtns [i].DOPlayBackwards ();
				
				StageObj.SetActive (false);
				
				MenuCounter = 2;
				PlayModeObj.SetActive(true);
				PlayModebtns [0].DORestart(false);
			
				Time.timeScale = 1;
				
			}

			else if (PlayModeObj.activeSelf == true) {
				for (int i = 0; i < PlayModebtns.Length; i++)
					PlayModebtns [i].DOPlayBackwards ();
				
				PlayModeObj.SetActive(false);
				
				SelecObj.SetActive(true);
				Selectbtns [0].DORestart (false);
				Selectbtns [1].DORestart (false);
				MenuCounter = 1;

				Time.timeScale = 1;
			}
				
			else if (SelecObj.activeSelf == true) {
				for (int i = 0; i < Selectbtns.Length; i++)
					Selectbtns [i].DOPlayBackwards ();
				
				SelecObj.SetActive(false);
				
				for( int j = 0; j < AllCars.Length; j++)
					AllCars[j].SetActive(false);
				
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive (true);
				
				// Home buttons 2 to 5 are not replayed here; only the other indexes restart their
				// entry animation.
				for (int i = 0; i < Homebtns.Length; i++) {
					if(i != 2 && i != 3 && i != 4 && i != 5)
						Homebtns [i].DORestart (false);
				}
				
				
				Time.timeScale = 1;
				MenuCounter = 0;
			}

                else {
                // Escape on the home page shows an ad when "NoAds" is below 1, then shows the exit
                // menu and restarts all of its button animations.
                PauseMenu.isOptionMenu = false ; 
						if(PlayerPrefs.GetInt ("NoAds") < 1)
						{
							AdmobManagerAds.Admob_AdsInstance.showAds ();
						}


				
				HomeObj.SetActive(false);

				exitMenu.SetActive (true);
              
				for (int i = 0; i < ExitMenubtns.Length; i++)
					ExitMenubtns [i].DORestart ();
			}
		}

		if (SoundManager.isGameSound && PauseMenu.gameIndex1 == 1) 
		{

				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
                

			PauseMenu.gameIndex1 = 0;

		} else if (!SoundManager.isGameSound && PauseMenu.gameIndex1 == 2) {

				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();
               

			PauseMenu.gameIndex1 = 0;
		}



            UserName = "Welcome Guest";
            profileIMG.sprite = profileSP;
			profileIMG2.sprite = profileSP;
			profileIMG3.sprite = profileSP;
			userTxtHome.text = UserName;
			userTxtSelection.text = UserName;
			userTxtPlayMode.text = UserName;


		// For "Spacial" and "UnlockAll" the success prompt is reactivated every frame while the
		// value is 1; OkPromptOffer and OkPromptUnlock write 2, which ends that.
		if (PlayerPrefs.GetInt ("Spacial") == 1)
		{
			spacialofferBtn.SetActive(false);
			spacialofferMenu.SetActive(false);
			spacialofferSuccess.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("UnlockAll") == 1)
		{
			UnlockAll.SetActive(false);
			successPromptUnlockObj.SetActive(true);
		}
		// These flags move from 1 to 2 on the first frame they are seen, so each block runs once
		// after a purchase.
		if (PlayerPrefs.GetInt ("FullUnlock") == 1)
        {
			FullUnlockBtn.SetActive (false);
			PlayerPrefs.SetInt ("FullUnlock",2);
		}
		if (PlayerPrefs.GetInt ("NoAds") == 1) 
		{
			removeadsbtn.SetActive (false);
			PlayerPrefs.SetInt ("NoAds",2);
		}
		if (PlayerPrefs.GetInt ("UnlockProfMode") == 1) 
		{
			UnlockProfmode.SetActive (false);
			     PlayerPrefs.SetInt("UnlockProfMode",2);
		}
		if (PlayerPrefs.GetInt ("UnlockAllLevelsRookie") == 1) 
		{
			UnlockAllLevRookie.SetActive (false);
			PlayerPrefs.SetInt ("UnlockAllLevelsRookie",2);
		}
		if (PlayerPrefs.GetInt ("UnlockAllLevelsProf") == 1) 
		{
			UnlockAllLevProf.SetActive (false);
			PlayerPrefs.SetInt ("UnlockAllLevelsProf",2);
		}
	}
	
	/// <summary>
	/// Confirming the offer prompt writes 2, which stops Update from reopening it.
	/// </summary>
	public void OkPromptOffer()
	{
		PlayerPrefs.SetInt ("Spacial",2);
		spacialofferSuccess.SetActive (false);
	}
	
	public void OkPromptUnlock()
	{
		PlayerPrefs.SetInt ("UnlockAll",2);
		successPromptUnlockObj.SetActive (false);
	}
	/// <summary>
	/// Shows an ad only while "NoAds" is below 1; nothing else happens here.
	/// </summary>
	public void StartPlayBtn()
	{
		if(PlayerPrefs.GetInt ("NoAds") < 1)
		{
			AdmobManagerAds.Admob_AdsInstance.showAds ();
			Debug.Log("Exit Ads Working Fine");
		}
	}
	/// <summary>
	/// Like StartPlayBtn, but uses the other ad manager.
	/// </summary>
	public void LevelBackBtn()
	{
		if(PlayerPrefs.GetInt ("NoAds") < 1)
		{

			chart_Ads.chart_AdsInstance.ShowAds ();
		}

	}

	/// <summary>
	/// "CommStar" values 1 to 10 fill five images in half steps. An even value v puts starSP[0] in
	/// the first v/2 slots, and an odd value puts starSP[0] in the first (v-1)/2 slots and
	/// starSP[1] in the next; remaining slots get starSP[2]. For example 7 gives 0,0,0,1,2. Other
	/// values leave the sprites unchanged; CommStars needs at least five entries and starSP three.
	/// </summary>
	public void LevCommStars()
	{
		// Value 1 counts only when "LevNo" is above 0; otherwise nothing matches and the sprites
		// stay as they were.
		if (PlayerPrefs.GetInt("CommStar") == 1 && PlayerPrefs.GetInt ("LevNo") > 0) {
			CommStars [0].sprite = starSP [1];
			CommStars [1].sprite = starSP [2];
			CommStars [2].sprite = starSP [2];
			CommStars [3].sprite = starSP [2];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar") == 2)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [2];
			CommStars [2].sprite = starSP [2];
			CommStars [3].sprite = starSP [2];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 3)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [1];
			CommStars [2].sprite = starSP [2];
			CommStars [3].sprite = starSP [2];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 4)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [0];
			CommStars [2].sprite = starSP [2];
			CommStars [3].sprite = starSP [2];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 5)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [0];
			CommStars [2].sprite = starSP [1];
			CommStars [3].sprite = starSP [2];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 6)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [0];
			CommStars [2].sprite = starSP [0];
			CommStars [3].sprite = starSP [2];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 7)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [0];
			CommStars [2].sprite = starSP [0];
			CommStars [3].sprite = starSP [1];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 8)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [0];
			CommStars [2].sprite = starSP [0];
			CommStars [3].sprite = starSP [0];
			CommStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 9)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [0];
			CommStars [2].sprite = starSP [0];
			CommStars [3].sprite = starSP [0];
			CommStars [4].sprite = starSP [1];
		}
		else if (PlayerPrefs.GetInt("CommStar")  == 10)
		{
			CommStars [0].sprite = starSP [0];
			CommStars [1].sprite = starSP [0];
			CommStars [2].sprite = starSP [0];
			CommStars [3].sprite = starSP [0];
			CommStars [4].sprite = starSP [0];
		}
	}

	/// <summary>
	/// SuperStar uses the same stepping, with values from 14 to 24 instead of from 1; 19, saved by
	/// counter 18, adds no step and shows as 18. Values not listed leave the sprites unchanged.
	/// </summary>
	public void LevSuperStars()
	{
		// The lowest step also requires "LevNo" above 11.
		if (PlayerPrefs.GetInt ("SuperStar") == 14 && PlayerPrefs.GetInt ("LevNo") > 11) {
			SuperStars [0].sprite = starSP [1];
			SuperStars [1].sprite = starSP [2];
			SuperStars [2].sprite = starSP [2];
			SuperStars [3].sprite = starSP [2];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar") == 15)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [2];
			SuperStars [2].sprite = starSP [2];
			SuperStars [3].sprite = starSP [2];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar") == 16)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [1];
			SuperStars [2].sprite = starSP [2];
			SuperStars [3].sprite = starSP [2];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar")  == 17)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [0];
			SuperStars [2].sprite = starSP [2];
			SuperStars [3].sprite = starSP [2];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar")  == 18 || PlayerPrefs.GetInt("SuperStar")  == 19)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [0];
			SuperStars [2].sprite = starSP [1];
			SuperStars [3].sprite = starSP [2];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar")  == 20)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [0];
			SuperStars [2].sprite = starSP [0];
			SuperStars [3].sprite = starSP [2];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar")  == 21)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [0];
			SuperStars [2].sprite = starSP [0];
			SuperStars [3].sprite = starSP [1];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar")  == 22)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [0];
			SuperStars [2].sprite = starSP [0];
			SuperStars [3].sprite = starSP [0];
			SuperStars [4].sprite = starSP [2];
		}
		else if (PlayerPrefs.GetInt("SuperStar")  == 23)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [0];
			SuperStars [2].sprite = starSP [0];
			SuperStars [3].sprite = starSP [0];
			SuperStars [4].sprite = starSP [1];
		}
		else if (PlayerPrefs.GetInt("SuperStar")  == 24)
		{
			SuperStars [0].sprite = starSP [0];
			SuperStars [1].sprite = starSP [0];
			SuperStars [2].sprite = starSP [0];
			SuperStars [3].sprite = starSP [0];
			SuperStars [4].sprite = starSP [0];
		}

	}
	


	
	//=========================================================================================== funcs
	
	public void LoadLevel (int index) {
		// The index is a scene build index from the build settings.
		SceneManager.LoadScene (index);
	}
	
	/// <summary>
	/// Unlike the Escape path, this picks a random background for the exit menu before showing it.
	/// </summary>
	public void ExitMenu()
	{
		if (exitMenu != null) {
			
			SetExitAds();
			if(PlayerPrefs.GetInt ("NoAds") < 1)
			{
				AdmobManagerAds.Admob_AdsInstance.showAds ();
			}
			
			
			exitMenu.SetActive (true);
			
			for (int i = 0; i < ExitMenubtns.Length; i++)
				ExitMenubtns [i].DORestart ();
			
		}
	}
	public void SetExitAds()
	{
		// Random.Range with integers excludes the upper bound, so rang is 1 to 5 and exactly one
		// of the five backgrounds ends up active.
		rang = Random.Range (1,6);
		print("rang"+rang);
		
		if (rang==1){
			BgImg1.SetActive (true);
			BgImg2.SetActive (false);
			BgImg3.SetActive (false);
			BgImg4.SetActive (false);
			BgImg5.SetActive (false);
		}
		if (rang ==2){
			BgImg2.SetActive (true);
			BgImg1.SetActive (false);
			BgImg3.SetActive (false);
			BgImg4.SetActive (false);
			BgImg5.SetActive (false);
		}
		if (rang ==3){
			BgImg3.SetActive (true);
			BgImg1.SetActive (false);
			BgImg2.SetActive (false);
			BgImg4.SetActive (false);
			BgImg5.SetActive (false);
		}
		if (rang ==4){
			BgImg4.SetActive (true);
			BgImg3.SetActive (false);
			BgImg2.SetActive (false);
			BgImg1.SetActive (false);
			BgImg5.SetActive (false);
		}
		if (rang == 5){
			BgImg5.SetActive (true);
			BgImg3.SetActive (false);
			BgImg1.SetActive (false);
			BgImg2.SetActive (false);
			BgImg4.SetActive (false);
		}
	}
	/// <summary>
	/// Sets PauseMenu.isOptionMenu so the Escape handler treats the settings panel as open.
	/// </summary>
	public void soundMenu()
	{
		if (soundObj != null) {
						PauseMenu.isOptionMenu = true;
						soundObj.SetActive (true);
				} 

	}
	
	public void showScore()
	{
		if (scoreobj != null) {
			scoreobj.SetActive (true);
		}
	}
	
	public void scoreMenu()
	{
		if (scoreobj != null) {
			scoreobj.SetActive (false);
		}
	}
	
	/// <summary>
	/// Only hides the exit menu and shows the home root; the home page car is not reactivated here.
	/// </summary>
	public void cancelMenu()
	{
		if (exitMenu != null) {
			exitMenu.SetActive (false);
			HomeObj.SetActive (true);
		}
	}
	
	public void quietgame()
	{
		Application.Quit ();
	}

	public void showPrivacyMenu()
	{
		Application.OpenURL ("http://privacy.example/privacy-policy.html");
	}

	/// <summary>
	/// Store buttons call this with the panel they were opened from, so the back button and Escape
	/// return there.
	/// </summary>
	public void MenuCounterUpdated1(int index)
	{
		MenuCounter = index;
	}
	/// <summary>
	/// A MenuCounter outside 0 to 2 closes nothing through the return methods.
	/// </summary>
	public void CashStoreBackMenu()
	{
		if (MenuCounter == 0) 
		{
			CashStoreBacktoHomeBtn();
		} else if (MenuCounter == 1) 
		{
			CashStoreBacktoSelMenuBtn();
		} else if (MenuCounter == 2) 
		{
			CashStoreBacktoPlayModeBtn();
		}

		// Runs after the return method, so with "NoAds" at 1 the regular store is hidden as well.
		if (PlayerPrefs.GetInt ("NoAds") == 1)
        {
			scoreobj.SetActive (false);
		}

	}	
	/// <summary>
	/// Which store is closed depends on "NoAds": 0 closes scoreobj, and any other value closes
	/// cashStoreAdsFree. The same split is used by the two methods below.
	/// </summary>
	public void CashStoreBacktoPlayModeBtn()
	{
		if (PlayerPrefs.GetInt ("NoAds") == 0)
        {
            for (int i = 0; i < CashStoresbtns.Length; i++) {
				CashStoresbtns [i].DOPlayBackwards ();
			}
			scoreobj.SetActive (false);
		} else {
			for (int i = 0; i < CashStoresbtnsFree.Length; i++) {
				CashStoresbtnsFree [i].DOPlayBackwards ();
			}
			cashStoreAdsFree.SetActive (false);
		}

		PlayModeObj.SetActive(true);
		Time.timeScale = 1;
	}

	public void CashStoreBacktoSelMenuBtn()
	{
		if (PlayerPrefs.GetInt ("NoAds") == 0) 
		{
			for (int i = 0; i < CashStoresbtns.Length; i++)
			{
				CashStoresbtns [i].DOPlayBackwards ();
			}
			scoreobj.SetActive (false);
		} 
		else
		{
			for (int i = 0; i < CashStoresbtnsFree.Length; i++) {
				CashStoresbtnsFree [i].DOPlayBackwards ();
			}
			cashStoreAdsFree.SetActive (false);
		}

		SelecObj.SetActive(true);
		Time.timeScale = 1;
	}
	public void CashStoreBacktoHomeBtn()
	{
		if (PlayerPrefs.GetInt ("NoAds") == 0)
		{
			for (int i = 0; i < CashStoresbtns.Length; i++)
			{
				CashStoresbtns [i].DOPlayBackwards ();
			}
			scoreobj.SetActive (false);
		} 
		else
		{
			for (int i = 0; i < CashStoresbtnsFree.Length; i++)
			{
				CashStoresbtnsFree [i].DOPlayBackwards ();
			}
			cashStoreAdsFree.SetActive (false);
		}

		HomeObj.SetActive(true);
		HomePageCarObj.SetActive (true);
		Time.timeScale = 1;
	}
	
	public void MoreApp()
	{
		SoundController.Static.playBackSound ();
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
	}
	
	public void GameAds1()
	{
		SoundController.Static.playBackSound ();
		// With a link saved on Sprite_Saver, a click is counted on exitAdsObj before that link
		// opens; with an empty link a fixed store page opens and no click is counted.
		if (Sprite_Saver._Instance.s1Link != string.Empty) {
			exitAdsObj.GetClickCount ();
			Application.OpenURL (Sprite_Saver._Instance.s1Link);
		} else {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.bikegame");
		}
	}
	
	public void GameAds2()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.busgame");
	}
	
	/// <summary>
	/// Both static mode flags take the argument. The star notes are shown only in time attack while
	/// area one has under 30 stars, matching the check in Start.
	/// </summary>
	public void PlayModeFinder(bool isFreeMode)
	{
		isFreeRideActive = isFreeMode;
		isFreeRideReadytogo = isFreeMode;
		if (isFreeMode == true) {
			StarNote1.SetActive(false);
			StarNote2.SetActive(false);
			modetext.text = "FREE RIDE";
		}
		else if(isFreeMode == false && PlayerPrefs.GetInt ("TotalStarsArea1")  < 30){
			
			StarNote1.SetActive(true);
			StarNote2.SetActive(true);
			modetext.text = "TIME ATTACK";
		}
		else if(isFreeMode == false && PlayerPrefs.GetInt ("TotalStarsArea1")  >= 30){

			StarNote1.SetActive(false);
			StarNote2.SetActive(false);
			modetext.text = "TIME ATTACK";
		}
		
	}
	
	public void showMyAchievement()
	{
	}
}
