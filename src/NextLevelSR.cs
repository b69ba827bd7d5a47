/*
 * Pages through the level-select panels for two modes and handles the mode buttons.
 * AllLevelsMenu[0–2] are the rookie pages and [3–4] the professional pages. Menues holds two
 * tweens per page in the same order, [0,1] for page 0 up to [8,9] for page 4. Each page change
 * plays the outgoing pair backwards, swaps the active page, then restarts the incoming pair. The
 * static mode flags, set by the Select methods, decide which set Next and Prev move through.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class NextLevelSR : MonoBehaviour 
{
	/// <summary>
	/// Current rookie page, 0 to 2. Only LevelBack resets it, and the professional pages don't use
	/// it.
	/// </summary>
	int counter = 0;
	public GameObject[] AllLevelsMenu;
	public DOTweenAnimation[] Menues;
	public DOTweenAnimation[] StageMenues;
	public GameObject LevelsObj,StagesObj;
	public DOTweenAnimation textObj;
	public GameObject loadingMenu;

	/// <summary>
	/// Static, so the chosen mode is kept across scene loads. While both flags are false, Next and
	/// Prev do nothing.
	/// </summary>
	public static bool isComunnitySelected = false, isSuperMarketSelected =false;

	public Text modetxt;

	public GameObject inappObj;
	public GameObject UnlockAllLevRookie,UnlockAllLevProf;
	public GameObject starnotes;

	void Awake()
	{

	}

	void Start () 
	{

	}
	void Update () 
	{
	}
	public void LoadNextLevMenu()
	{
		print ("in"+isComunnitySelected+">>"+isSuperMarketSelected);
		if(isComunnitySelected)
		{
			// Clamped at 2, so Next on the last page runs the page-2 branch again.
			counter++;
			if(counter>2)
			{
				counter=2;
			}
			if( counter==1)
			{		
				Menues [0].DOPlayBackwards ();
				Menues [1].DOPlayBackwards ();
				AllLevelsMenu [0].SetActive (false);
				AllLevelsMenu [1].SetActive (true);
				Menues [2].DORestart (false);
				Menues [3].DORestart (false);

			}
			else if( counter==2)
			{
				Menues [2].DOPlayBackwards ();
				Menues [3].DOPlayBackwards ();
				AllLevelsMenu [1].SetActive (false);
				AllLevelsMenu [2].SetActive (true);
				Menues [4].DORestart (false);
				Menues [5].DORestart (false);
			}
		}
		else if(isSuperMarketSelected) //Supermarket
		{
			// With only two professional pages, Next always moves from page 3 to page 4 and keeps
			// no counter.
			Menues [6].DOPlayBackwards ();
			Menues [7].DOPlayBackwards ();
			AllLevelsMenu [3].SetActive (false);
			AllLevelsMenu [4].SetActive (true);
			Menues [8].DORestart (false);
			Menues [9].DORestart (false);
			print ("suepr");
		}
	}

	public void LoadPrevLevMenu()
	{
		if(isComunnitySelected)
		{
			// Clamped at 0, so Prev on the first page runs the page-0 branch again.
			counter--;
			if (counter < 0) 
			{
				counter = 0;
			}
			if (counter == 0) 
			{
				Menues [2].DOPlayBackwards ();
				Menues [3].DOPlayBackwards ();
				AllLevelsMenu [0].SetActive (true);
				AllLevelsMenu [1].SetActive (false);
				Menues [0].DORestart (false);
				Menues [1].DORestart (false);
			} 
			else if (counter == 1) 
			{
				Menues [4].DOPlayBackwards ();
				Menues [5].DOPlayBackwards ();
				AllLevelsMenu [1].SetActive (true);
				AllLevelsMenu [2].SetActive (false);
				Menues [2].DORestart (false);
				Menues [3].DORestart (false);
			}
		}
		else if(isSuperMarketSelected)
		{
			Menues [8].DOPlayBackwards ();
			Menues [9].DOPlayBackwards ();
			AllLevelsMenu [3].SetActive (true);
			AllLevelsMenu [4].SetActive (false);
			Menues [6].DORestart (false);
			Menues [7].DORestart (false);
			print ("suepr in");
		}
	}
	public void SelectLevArComunnity()
	{
		// Outside free ride this opens rookie page 0. In free ride it instead writes a fixed spawn
		// position and rotation to PlayerPrefs and loads scene 1 directly.
		if (HomeButton.isFreeRideActive == false) 
		{
			for (int i = 0; i < StageMenues.Length; i++)
			{
				StageMenues [i].DOPlayBackwards ();
			}
			StagesObj.SetActive (false);
			LevelsObj.SetActive (true);
			textObj.DORestart (false);
			Menues [0].DORestart (false);
			Menues [1].DORestart (false);
			AllLevelsMenu [0].SetActive (true);
			AllLevelsMenu [1].SetActive (false);
			AllLevelsMenu [2].SetActive (false);
			AllLevelsMenu [3].SetActive (false);
			AllLevelsMenu [4].SetActive (false);

			modetxt.text = "TIME ATTACK > ROOKIE MODE";

			// The unlock-all offer stays hidden once UnlockAllLevelsRookie is 1 or 2.
			if(PlayerPrefs.GetInt("UnlockAllLevelsRookie")==1 || PlayerPrefs.GetInt("UnlockAllLevelsRookie")==2)
			{
				UnlockAllLevRookie.SetActive(false);
			}
			else
			{
				UnlockAllLevRookie.SetActive(true);
			}
			UnlockAllLevProf.SetActive(false);
			starnotes.SetActive(true);
		}
		else
		{
			PlayerPrefs.SetFloat("playerX",-0.47f);
			PlayerPrefs.SetFloat("playerY",4f);
			PlayerPrefs.SetFloat("playerZ",-143.81f);
			PlayerPrefs.SetFloat("rotationX",12.78588f);
			PlayerPrefs.SetFloat("rotationY",180f);
			PlayerPrefs.SetFloat("rotationZ",0f);
			LevelManager.CurrentLevCounter = 0;
			if (loadingMenu != null) 
			{
				loadingMenu.SetActive (true);
			}
			Application.LoadLevel (1);
		}
		// Runs on both paths, since the method continues after Application.LoadLevel.
		LevelManager.soundFreeCountr = 0;
		isComunnitySelected = true;
		isSuperMarketSelected =false;
	}

	public void SelectLevArSuperMarket()
	{
		if (HomeButton.isFreeRideActive == false) 
		{
			// Needs 30 stars in TotalStarsArea1 or UnlockProfMode 1 or 2. Otherwise the purchase
			// panel shows and the mode flags are left as they were.
			if (PlayerPrefs.GetInt ("TotalStarsArea1") >= 30 || PlayerPrefs.GetInt ("UnlockProfMode") == 1 || PlayerPrefs.GetInt ("UnlockProfMode") == 2)
			{
				print ("log : Supermarket");
				for (int i = 0; i < StageMenues.Length; i++)
				{
					StageMenues [i].DOPlayBackwards ();
				}
				StagesObj.SetActive (false);
				LevelsObj.SetActive (true);
				textObj.DORestart (false);
				AllLevelsMenu [0].SetActive (false);
				AllLevelsMenu [1].SetActive (false);
				AllLevelsMenu [2].SetActive (false);
				AllLevelsMenu [3].SetActive (true);
				Menues [6].DORestart (false);
				Menues [7].DORestart (false);
				AllLevelsMenu [4].SetActive (false);
				LevelManager.soundFreeCountr = 0;
				isSuperMarketSelected = true;
				isComunnitySelected = false;
				modetxt.text = "TIME ATTACK > PROFESSIONAL MODE";
				print ("out"+isComunnitySelected+">>"+isSuperMarketSelected);
			} 
			else
			{
				inappObj.SetActive(true);
			}

			// These offer toggles run whether or not the gate above passed.
			if(PlayerPrefs.GetInt("UnlockAllLevelsProf")==1 || PlayerPrefs.GetInt("UnlockAllLevelsProf")==2)
			{
				UnlockAllLevProf.SetActive(false);
			}
			else
			{
				UnlockAllLevProf.SetActive(true);
			}
			UnlockAllLevRookie.SetActive(false);
			starnotes.SetActive(false);
		} 
		else
		{
			// Free ride in the professional area uses its own spawn point and CurrentLevCounter 13
			// instead of 0.
			PlayerPrefs.SetFloat("playerX",50.07f);
			PlayerPrefs.SetFloat("playerY",4f);
			PlayerPrefs.SetFloat("playerZ",-164.66f);
			PlayerPrefs.SetFloat("rotationX",12.78588f);
			PlayerPrefs.SetFloat("rotationY",268.5091f);
			PlayerPrefs.SetFloat("rotationZ",0f);
			LevelManager.CurrentLevCounter = 13;
			if (loadingMenu != null) 
			{
				loadingMenu.SetActive (true);
			}
			LevelManager.soundFreeCountr = 0;
			isSuperMarketSelected = true;
			isComunnitySelected= false;
			Application.LoadLevel (1);
		}

	}

	public void LevelBack()
	{
		// Rewinds every page tween and returns the rookie counter to page 0 for the next visit.
		for (int i = 0; i < Menues.Length; i++) 
		{
			Menues [i].DOPlayBackwards ();
		}
		counter=0;
	}
}
