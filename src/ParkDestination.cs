/*
 * Detects parking with four trigger zones named Left, Right, Up and Down, one instance of this
 * script on each. Each zone sets a shared static flag while a collider with the matching Front or
 * Rear tag stays inside it. Update, running on every zone, colors the bay marker and swaps the
 * sign texture as the flags fill. Once all four flags are set and the car has nearly stopped, it
 * completes the level, or in free ride records progress and moves on. A collider leaving a zone
 * clears that zone's flag and re-arms the checks.
 */
using UnityEngine;

public class ParkDestination : MonoBehaviour {

	public static bool isLeft;
	public static bool isRight;
	public static bool isUp;
	public static bool isDown;
	public GameObject levcompObj;
	public Material parkhereObj;
	public GameObject playerObj;
	private Rigidbody rigid;
	public LevelManager levelMnObj;
	public CashManager cashmanagerObj;
	public ScoreManager timerObj;
	public GameObject AllCarObj;
	private int counterFree;
	/// <summary>
	/// Static, so every zone instance shares it and all of them can re-arm or consume it.
	/// </summary>
	public static bool isAlreadyDone = false;
	int colorCtr = 0;
  public Material parkingboadobj;
  public Texture[] boadimages;
  public bool isreverseLevel;
  /// <summary>
  /// bdcounter and almostctr make each sign texture be assigned once on entering its state, not
  /// every frame.
  /// </summary>
  int bdcounter;
  int almostctr;
	// Use this for initialization
	void Awake () {
		isLeft = false;
		isRight = false;
		isUp = false;
		isDown = false;
	}
	void Start () {
    AllCarObj = GameObject.Find("AllCars");
		parkhereObj.color =Color.red;
		// The player is the AllCars child at the biketype index, e.g. biketype 2 takes the third
		// child; its Rigidbody supplies the speed test.
		playerObj = AllCarObj.transform.GetChild (PlayerPrefs.GetInt ("biketype")).gameObject;
		levelMnObj = FindObjectOfType<LevelManager>();
		cashmanagerObj = FindObjectOfType<CashManager>();
		timerObj = FindObjectOfType<ScoreManager>();
		rigid = playerObj.GetComponent<Rigidbody>();

       // Sign textures: [0] normal, [1] reverse level, [2] almost parked, [3] parked, so
       // boadimages needs four entries.
       if(isreverseLevel)
       {
         parkingboadobj.mainTexture = boadimages[1];
       }
       else
       {
          parkingboadobj.mainTexture = boadimages[0];
       }
	}
	
	// Update is called once per frame
	void Update () {
	// Each instance re-arms isAlreadyDone below, so while fully parked this block runs every frame;
	// the complete panel, or in free ride the complete flag, lets it act once per parking.
	if(isLeft && isRight && isUp && isDown && isAlreadyDone)
		{
			parkhereObj.color = Color.green;
			isAlreadyDone = false;
				// Skipped once the complete panel is showing or while LevelManager.isBoolStarBack
				// is set.
				if(levcompObj != null && !levcompObj.activeSelf && !LevelManager.isBoolStarBack )
				{
					// Only a car moving at 0.2 units/s or less counts as parked.
					if(rigid.velocity.magnitude <= 0.2f)
					{
						if (levcompObj != null && !Destination.isLevelFailed && !HomeButton.isFreeRideActive) {
								cashmanagerObj.CashMenu ();
								levcompObj.SetActive (true);

								SoundController.Static.PlayLevlComptSound ();
								timerObj.timeIndicatorStop ();

								Destination.isLevelComplete = true;
								
								// Unlocks the level two past CurrentLevCounter and only ever
								// raises the stored value. Counters below 14 use LevNo and the
								// rest use SuperLevNo, e.g. counter 3 with LevNo 4 stores 5, while
								// LevNo 6 stays.
								if (LevelManager.CurrentLevCounter < 14) {
										if (PlayerPrefs.GetInt ("LevNo") < LevelManager.CurrentLevCounter + 2) {
												PlayerPrefs.SetInt ("LevNo", LevelManager.CurrentLevCounter + 2);
										}
								} else {
										if (PlayerPrefs.GetInt ("SuperLevNo") < LevelManager.CurrentLevCounter + 2) {
												PlayerPrefs.SetInt ("SuperLevNo", LevelManager.CurrentLevCounter + 2);
										}
								}
						
						
						}
						
						else if (!PauseMenu.isPauseMenu && !Destination.isLevelFailed && !Destination.isLevelComplete && HomeButton.isFreeRideActive)
						{

								// Setting isLevelComplete makes this branch's own guard fail next
								// frame, so a free-ride completion runs once.
								Destination.isLevelComplete = true;
								if (LevelManager.CurrentLevCounter < 14) {
										if (PlayerPrefs.GetInt ("LevNo") < LevelManager.CurrentLevCounter + 2) {
												PlayerPrefs.SetInt ("LevNo", LevelManager.CurrentLevCounter + 2);
										}
								} else {
										if (PlayerPrefs.GetInt ("SuperLevNo") < LevelManager.CurrentLevCounter + 2) {
												PlayerPrefs.SetInt ("SuperLevNo", LevelManager.CurrentLevCounter + 2);
										}
								}
								// counterFree limits the star write to one per completion and is
								// cleared only when a flag drops while the level is incomplete.
								// CommStar and SuperStar store CurrentLevCounter + 1, again only
								// upward.
								if (counterFree == 0) {

										if (NextLevelSR.isComunnitySelected) {
												if (PlayerPrefs.GetInt ("CommStar") < LevelManager.CurrentLevCounter + 1) {
														PlayerPrefs.SetInt ("CommStar", LevelManager.CurrentLevCounter + 1);
												}
										} else if (NextLevelSR.isSuperMarketSelected) {
												if (PlayerPrefs.GetInt ("SuperStar") < LevelManager.CurrentLevCounter + 1) {
														PlayerPrefs.SetInt ("SuperStar", LevelManager.CurrentLevCounter + 1);
												}
										}



										counterFree = 1;
										Debug.Log ("All starts");
								}
								// Counters 9 and 24 show the free-ride complete panel; any other
								// counter loads the next level at once.
								if (LevelManager.CurrentLevCounter == 9 || LevelManager.CurrentLevCounter == 24) {
										levelMnObj.levcomptFreeRideObj.SetActive (true);
								} else { 
										levelMnObj.LoadNext ();
								}

						}
					}
				}
			}
		// While a flag is missing, this alternates frame by frame. One frame turns the marker red
		// and sets colorCtr; the next takes the else branch, setting isAlreadyDone and clearing
		// colorCtr. While all four flags are set, the else runs every frame.
		if((!isLeft || !isRight || !isUp || !isDown) && colorCtr == 0)
		{
				parkhereObj.color = Color.red;
				if(!Destination.isLevelComplete)
				{
					counterFree = 0;
				}
				colorCtr = 1;
		}
		else
		{
			isAlreadyDone = true;
			colorCtr = 0;
		}
    if(isLeft && isRight && isUp && isDown)
    {
       if(bdcounter == 0)
       {
           parkingboadobj.mainTexture = boadimages[3];
           bdcounter = 1;
       }
    }
    else
    {
      bdcounter = 0;
      // Almost parked means both front flags, both rear flags, or any three of the four; e.g.
      // Left, Right and Up shows boadimages[2]. Fewer flags show the base sign.
      if((isLeft && isRight) || (isUp && isDown) || ((isUp && isLeft && isRight) || (isDown && isLeft && isRight) || (isUp && isRight && isDown) || (isUp && isLeft && isDown)))
      {
          if(almostctr == 0)
          {
              parkingboadobj.mainTexture = boadimages[2];
              almostctr = 1;
          }
      }
      else
      {
         almostctr = 0;
         if(isreverseLevel)
         {
            parkingboadobj.mainTexture = boadimages[1];
         }
         else
         {
            parkingboadobj.mainTexture = boadimages[0];
         }
      }
    }

	}

	/// <summary>
	/// A zone sets its flag only when its own tag matches the other collider's: Left and Right need
	/// Front, Up and Down need Rear.
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(!isLeft || !isRight || !isUp || !isDown)
		{
			if(gameObject.name == "Left"  && this.gameObject.tag == "Front" && other.gameObject.tag == "Front")
			{
				isLeft = true;
				Debug.Log("Left Other :" + other.gameObject.tag);
			}
			else if(gameObject.name == "Right"  && this.gameObject.tag == "Front" && other.gameObject.tag == "Front")
			{
				isRight = true;
				Debug.Log("Right Other :" + other.gameObject.tag);
			}
			else if(gameObject.name == "Up" && this.gameObject.tag == "Rear" && other.gameObject.tag == "Rear")
			{
				isUp = true;
				Debug.Log("Up Other :" + other.gameObject.tag);
			}
			else if(gameObject.name == "Down" && this.gameObject.tag == "Rear" && other.gameObject.tag == "Rear")
			{
				isDown = true;
				Debug.Log("Down Other :" + other.gameObject.tag);
			}
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		// Any collider leaving clears this zone's flag whatever its tag, and resets isAlreadyDone
		// and this instance's colorCtr.
		if(gameObject.name == "Left")
		{
			isLeft = false;
			isAlreadyDone = false;
			colorCtr = 0;
		}
		else if(gameObject.name == "Right")
		{
			isRight = false;
			isAlreadyDone = false;
			colorCtr = 0;
		}
		else if(gameObject.name == "Up")
		{
			isUp = false;
			isAlreadyDone = false;
			colorCtr = 0;
		}
		else if(gameObject.name == "Down")
		{
			isDown = false;
			isAlreadyDone = false;
			colorCtr = 0;
		}
	}

}
