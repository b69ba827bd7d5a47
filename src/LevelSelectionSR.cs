/*
 * Drives one level button on the level-select screen, where the GameObject's name ("Level1" to
 * "Level25") picks which saved entries it reads. Every frame it repaints the star sprites, lock
 * icon and best-time label from PlayerPrefs. A press goes through LoadLev, which checks the same
 * progress keys. It then stores the zero-based level index in the static
 * LevelManager.CurrentLevCounter and loads the gameplay scene asynchronously behind a progress
 * bar. Levels 1–15 follow "LevNo" and levels 16 and up follow "SuperLevNo".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelectionSR : MonoBehaviour
{
	public int val;
	/// <summary>
	/// StarSp[0] is shown for each earned star and StarSp[1] for each missing one, so at least two
	/// entries are needed.
	/// </summary>
	public Sprite[] StarSp;
	public Image star1,star2,star3,lockImg;
	public GameObject levelName;
	int totalStars = 0;

	public Text bestTimeTxt;

	public GameObject loadingObj;
	public Image fillImage;

	/// <summary>
	/// Kept from LoadSceneAsync so the coroutine can poll its progress each frame.
	/// </summary>
	AsyncOperation ao;

	void Start () 
	{
		LevelUnlockLock ();
	}
	/// <summary>
	/// Scans 1 to 25 for the entry matching this object's name, and only that iteration changes
	/// anything. A name outside that range leaves the button as laid out in the scene.
	/// </summary>
	public void LevelUnlockLock()
	{
		for(int i=1;i<26;i++)
		{
			if(gameObject.name=="Level"+i)
			{
				// "Level"+i holds the stars earned, 0 to 3. For example, 2 gives two StarSp[0] and
				// one StarSp[1], and any other value leaves the sprites unchanged.
				if(PlayerPrefs.GetInt ("Level" + i)==3)
				{
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [0];
				}
				else if(PlayerPrefs.GetInt ("Level" + i)==2)
				{
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [0];
					star3.sprite = StarSp [1];
				}
				else if(PlayerPrefs.GetInt ("Level" + i)==1)
				{
					star1.sprite = StarSp [0];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
				else if(PlayerPrefs.GetInt ("Level" + i)==0)
				{
					star1.sprite = StarSp [1];
					star2.sprite = StarSp [1];
					star3.sprite = StarSp [1];
				}
			}

			// Rookie unlock counts levels, so LevNo 4 opens Level1 to Level4. LevNo must be at
			// most 15, and with LevNo >= i that keeps this branch to levels 1–15.
			if(PlayerPrefs.GetInt("LevNo") >= i && gameObject.name=="Level" + i && PlayerPrefs.GetInt("LevNo") <= 15)
			{
				lockImg.gameObject.SetActive (false);
				levelName.SetActive (true);
				Debug.Log ("Rookie : "+PlayerPrefs.GetInt("LevNo"));

				// LevBestTime is in whole seconds, and 0 means no time is saved, so the label
				// stays as it was.
				if (PlayerPrefs.GetInt ("LevBestTime" + i) != 0)
				{
					bestTimeTxt.gameObject.SetActive (true);
				}
				// The bands below split seconds into minutes and two-digit seconds. For example,
				// 75 falls in 60–119 and 75 - 60 = 15, giving "Best Time - 01 : 15", while 65
				// gives "01 : 05". From 240 on, ToString("00") does the padding. Values of 480 or
				// more, or negative, match no band and leave the text unchanged.
				if (PlayerPrefs.GetInt ("LevBestTime" + i) > 0 && PlayerPrefs.GetInt ("LevBestTime" + i) < 60)
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i) < 10) 
					{
						bestTimeTxt.text = "Best Time - 00 : 0" + PlayerPrefs.GetInt ("LevBestTime" + i);
					} 
					else 
					{
						bestTimeTxt.text = "Best Time - 00 : " + PlayerPrefs.GetInt ("LevBestTime" + i);
					}
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 60 && PlayerPrefs.GetInt ("LevBestTime" + i) < 120) 
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i)- 60 < 10) 
					{
						bestTimeTxt.text = "Best Time - 01 : 0" + (PlayerPrefs.GetInt ("LevBestTime" + i) - 60);
					} else {
						bestTimeTxt.text = "Best Time - 01 : " + (PlayerPrefs.GetInt ("LevBestTime" + i) - 60);
					}
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 120 && PlayerPrefs.GetInt ("LevBestTime" + i) < 180)
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i) - 120 < 10) 
					{
						bestTimeTxt.text = "Best Time - 02 : 0" + (PlayerPrefs.GetInt ("LevBestTime" + i) - 120);
					}
					else 
					{
						bestTimeTxt.text = "Best Time - 02 : " + (PlayerPrefs.GetInt ("LevBestTime" + i) - 120);
					}
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 180 && PlayerPrefs.GetInt ("LevBestTime" + i) < 240)
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i) - 180 < 10) 
					{
						bestTimeTxt.text = "Best Time - 03 : 0"  + (PlayerPrefs.GetInt ("LevBestTime" + i) - 180);
					} 
					else
					{
						bestTimeTxt.text = "Best Time - 03 : "  + (PlayerPrefs.GetInt ("LevBestTime" + i) - 180);
					}
				}

				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 240 && PlayerPrefs.GetInt ("LevBestTime" + i) < 300)
				{
					bestTimeTxt.text = "Best Time - 04 : "  +  (PlayerPrefs.GetInt ("LevBestTime" + i) - 240).ToString ("00");
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 300 && PlayerPrefs.GetInt ("LevBestTime" + i) < 360)
				{
					bestTimeTxt.text = "Best Time - 05 : "  +  (PlayerPrefs.GetInt ("LevBestTime" + i) - 300).ToString ("00");
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 360 && PlayerPrefs.GetInt ("LevBestTime" + i) < 420)
				{
					bestTimeTxt.text = "Best Time - 06 : " +  (PlayerPrefs.GetInt ("LevBestTime" + i) - 360).ToString ("00");
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 420 && PlayerPrefs.GetInt ("LevBestTime" + i) < 480)
				{
					bestTimeTxt.text = "Best Time - 07 : "  + (PlayerPrefs.GetInt ("LevBestTime" + i) - 420).ToString ("00");
				}
			}
			else if(PlayerPrefs.GetInt("SuperLevNo") >= i && gameObject.name=="Level" + i && i >= 16) //Supermarket
			{
				// Professional levels (i >= 16) open once SuperLevNo >= i, and the best-time bands
				// below match the rookie branch.
				lockImg.gameObject.SetActive (false);
				levelName.SetActive (true);

				if (PlayerPrefs.GetInt ("LevBestTime" + i) != 0)
				{
					bestTimeTxt.gameObject.SetActive (true);
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) > 0 && PlayerPrefs.GetInt ("LevBestTime" + i) < 60)
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i) < 10) 
					{
						bestTimeTxt.text = "Best Time - 00 : 0" + PlayerPrefs.GetInt ("LevBestTime" + i);
					} 
					else 
					{
						bestTimeTxt.text = "Best Time - 00 : " + PlayerPrefs.GetInt ("LevBestTime" + i);
					}
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 60 && PlayerPrefs.GetInt ("LevBestTime" + i) < 120) 
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i)- 60 < 10) 
					{
						bestTimeTxt.text = "Best Time - 01 : 0" + (PlayerPrefs.GetInt ("LevBestTime" + i) - 60);
					} else {
						bestTimeTxt.text = "Best Time - 01 : " + (PlayerPrefs.GetInt ("LevBestTime" + i) - 60);
					}
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 120 && PlayerPrefs.GetInt ("LevBestTime" + i) < 180)
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i) - 120 < 10) 
					{
						bestTimeTxt.text = "Best Time - 02 : 0" + (PlayerPrefs.GetInt ("LevBestTime" + i) - 120);
					}
					else 
					{
						bestTimeTxt.text = "Best Time - 02 : " + (PlayerPrefs.GetInt ("LevBestTime" + i) - 120);
					}
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 180 && PlayerPrefs.GetInt ("LevBestTime" + i) < 240)
				{
					if (PlayerPrefs.GetInt ("LevBestTime" + i) - 180 < 10) 
					{
						bestTimeTxt.text = "Best Time - 03 : 0"  + (PlayerPrefs.GetInt ("LevBestTime" + i) - 180);
					} 
					else
					{
						bestTimeTxt.text = "Best Time - 03 : "  + (PlayerPrefs.GetInt ("LevBestTime" + i) - 180);
					}
				}

				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 240 && PlayerPrefs.GetInt ("LevBestTime" + i) < 300)
				{
					bestTimeTxt.text = "Best Time - 04 : "  +  (PlayerPrefs.GetInt ("LevBestTime" + i) - 240).ToString ("00");
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 300 && PlayerPrefs.GetInt ("LevBestTime" + i) < 360)
				{
					bestTimeTxt.text = "Best Time - 05 : "  +  (PlayerPrefs.GetInt ("LevBestTime" + i) - 300).ToString ("00");
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 360 && PlayerPrefs.GetInt ("LevBestTime" + i) < 420)
				{
					bestTimeTxt.text = "Best Time - 06 : " +  (PlayerPrefs.GetInt ("LevBestTime" + i) - 360).ToString ("00");
				}
				if (PlayerPrefs.GetInt ("LevBestTime" + i) >= 420 && PlayerPrefs.GetInt ("LevBestTime" + i) < 480)
				{
					bestTimeTxt.text = "Best Time - 07 : " + (PlayerPrefs.GetInt ("LevBestTime" + i) - 420).ToString ("00");
				}
			}
			else if(PlayerPrefs.GetInt("LevNo") < i && gameObject.name=="Level" + i && PlayerPrefs.GetInt("LevNo") != 0 && PlayerPrefs.GetInt("LevNo") <= 15 && i<=15)
			{
				// Locks rookie levels past LevNo. With LevNo 0, nothing is locked here and the
				// scene's default state stays.
				lockImg.gameObject.SetActive (true);
				levelName.SetActive (false);
			}
			else if(PlayerPrefs.GetInt("SuperLevNo") < i && gameObject.name=="Level" + i  && PlayerPrefs.GetInt("SuperLevNo") != 15 && i>16)
			{
				// Locks professional levels above SuperLevNo, starting at Level17, and is skipped
				// while SuperLevNo is 15. Level16 is never locked by this method, and LoadLev
				// always lets index 15 load from Level16.
				lockImg.gameObject.SetActive (true);
				levelName.SetActive (false);
			}
		}
	}

	void Update()
	{
		// Re-reads PlayerPrefs each frame, so values saved while this screen is open show without
		// reopening it.
		LevelUnlockLock ();
	}
	/// <summary>
	/// Index n opens "Level"+(n+1), so the checks compare against index + 1; for example, LevNo 3
	/// admits indices 0–2. Every accepted path resets Time.timeScale to 1 before loading.
	/// </summary>
	public void LoadLev(int index)
	{
		if (PlayerPrefs.GetInt ("LevNo") >= index + 1 && index < 15)
		{
			Time.timeScale = 1;
			HomeButton.isGamePageBack = false;
			LevelManager.CurrentLevCounter = index;	
			StartCoroutine (LoadAsynchronously("gameplay"));
		} 
		else
		{
			// Professional levels need 30 stars in TotalStarsArea1 or a prior UnlockProfMode.
			// Entering one writes UnlockProfMode = 1, so this gate stays open afterwards.
			if(index>=15 && (PlayerPrefs.GetInt("TotalStarsArea1") >= 30 || PlayerPrefs.GetInt("UnlockProfMode") >= 1))//Supermarket
			{
				if(PlayerPrefs.GetInt("SuperLevNo") >= index + 1)
				{
					Time.timeScale = 1;
					PlayerPrefs.SetInt ("UnlockProfMode", 1);
					HomeButton.isGamePageBack = false;
					LevelManager.CurrentLevCounter = index;
					StartCoroutine (LoadAsynchronously ("gameplay"));
				}
				else if(index==15 && gameObject.name=="Level16")
				{
					// Level16 loads whenever the gate passes, even before SuperLevNo reaches 16.
					Time.timeScale = 1;
					PlayerPrefs.SetInt ("UnlockProfMode", 1);
					HomeButton.isGamePageBack = false;
					LevelManager.CurrentLevCounter = 15;
					StartCoroutine (LoadAsynchronously ("gameplay"));
				}
			}
			else if(index==0 && gameObject.name=="Level1")
			{
				// Level1 always loads, which covers a save where LevNo is still 0.
				Time.timeScale = 1;
				HomeButton.isGamePageBack = false;
				LevelManager.CurrentLevCounter = 0;	
				StartCoroutine (LoadAsynchronously("gameplay"));
			}
			else if(index==15 && gameObject.name=="Level16")
			{
				// Reached when the professional gate fails, so Level16 loads regardless of the
				// star total and also sets UnlockProfMode.
				Time.timeScale = 1;
				PlayerPrefs.SetInt ("UnlockProfMode", 1);
				HomeButton.isGamePageBack = false;
				LevelManager.CurrentLevCounter = 15;
				StartCoroutine (LoadAsynchronously ("gameplay"));
			}
		}
	}
	/// <summary>
	/// AsyncOperation.progress holds near 0.9 until the scene activates, so the bar stops short of
	/// full. Activation replaces this scene and ends the loop with it.
	/// </summary>
	IEnumerator LoadAsynchronously(string levelName)
	{
		ao = SceneManager.LoadSceneAsync (levelName);

		loadingObj.SetActive (true);
		while(!ao.isDone)
		{
			fillImage.fillAmount = ao.progress;
			yield return null;
		}
	}
	/// <summary>
	/// Both methods return to scene 0 synchronously and differ only in the value left in
	/// HomeButton.isGamePageBack.
	/// </summary>
	public void LevelBack()
	{
		Time.timeScale = 1;
		loadingObj.SetActive (true);
		HomeButton.isGamePageBack = true;
		Application.LoadLevel (0);
	}
	public void BacktoHome()
	{
		Time.timeScale = 1;
		loadingObj.SetActive (true);
		HomeButton.isGamePageBack = false;
		Application.LoadLevel (0);
	}
}
