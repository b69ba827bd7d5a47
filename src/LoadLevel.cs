/*
 * Drives the level-complete panel: it shows 0 to 3 stars from the saved "Level" rating and a coin
 * breakdown in levcp, then loads scenes. Start adds the bonuses into totalBonus. Update redraws
 * the stars every frame and shows the single-reward texts until doubleRDCounter becomes 1. At 1,
 * DoubleReward shows each line with "x 2" and adds totalBonus to the saved coins, then the counter
 * moves to 2 and neither view runs again. The load methods reset time scale and the static
 * level-end and pause flags before loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LoadLevel : MonoBehaviour {
    /// <summary>
    /// Needs at least five texts: slots 0 to 3 are breakdown lines and slot 4 shows the total.
    /// </summary>
    public Text[] levcp;
    public GameObject[] stars;
    private int totalBonus;
    public int doubleRDCounter;
    // Use this for initialization
    void Start()
    {
        // At 0 Update keeps the single-reward view; setting this public field to 1 triggers
        // DoubleReward on the next frame.
        doubleRDCounter = 0;

        // A rating outside 0 to 3 matches no branch and leaves the stars as they were.
        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 3)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(true);
            stars[2].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 2)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(true);
            stars[2].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 1)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(false);
            stars[2].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 0)
        {
            stars[0].SetActive(false);
            stars[1].SetActive(false);
            stars[2].SetActive(false);

        }

        if (!CashManager.isNosUsed)
        {
            levcp[0].text = "$ 0";
        }
        else
        {
            levcp[0].text = "$ 0";
        }


        // Two or more stars add 10 to the total.
        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) >= 2)
        {
            levcp[1].text = "$ 10";
            totalBonus = totalBonus + 10;
        }
        else
        {
            levcp[1].text = "$ 0";
        }



        // Three stars, which calculateTime gives for 60 seconds or less, add another 10.
        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 3)
        {
            levcp[2].text = "$ 10";
            totalBonus = totalBonus + 10;
        }
        else
        {
            levcp[2].text = "$ 0";
        }




        // Tiers use the one-based level number: levels 1 to 9 add 50, 10 to 19 add 75, 20 to 29
        // add 100; e.g. level 12 with 3 stars totals 10 + 10 + 75 = 95.
        if ((LevelManager.CurrentLevCounter + 1) < 10)
        {
            levcp[3].text = "$ 50";
            totalBonus = totalBonus + 50;
        }
        else if ((LevelManager.CurrentLevCounter + 1) >= 10 && (LevelManager.CurrentLevCounter + 1) < 20)
        {
            levcp[3].text = "$ 75";
            totalBonus = totalBonus + 75;
        }
        else if ((LevelManager.CurrentLevCounter + 1) >= 20 && (LevelManager.CurrentLevCounter + 1) < 30)
        {
            levcp[3].text = "$ 100";
            totalBonus = totalBonus + 100;
        }
        levcp[4].text = "$ " + totalBonus;
    }

    // Update is called once per frame
    void Update () {

        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 3)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(true);
            stars[2].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 2)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(true);
            stars[2].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 1)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(false);
            stars[2].SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 0)
        {
            stars[0].SetActive(false);
            stars[1].SetActive(false);
            stars[2].SetActive(false);

        }


        // At 1, DoubleReward runs once and the increment to 2 stops both branches, so the saved
        // coin total grows only once per change to 1.
        if (doubleRDCounter == 0)
        {
            SingalReward();
        }
        else if (doubleRDCounter == 1)
        {
            DoubleReward();
            doubleRDCounter++;
        }
       

    }
    /// <summary>
    /// Rewrites the same lines as Start but never changes totalBonus, so the total text keeps the
    /// sum Start computed.
    /// </summary>
    public void SingalReward()
    {
        if (!CashManager.isNosUsed)
        {
            levcp[0].text = "$ 0";
        }
        else
        {
            levcp[0].text = "$ 0";
        }

        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) >= 2)
        {
            levcp[1].text = "$ 10";
        }
        else
        {
            levcp[1].text = "$ 0";
        }


        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 3)
        {
            levcp[2].text = "$ 10";
        }
        else
        {
            levcp[2].text = "$ 0";
        }

        if ((LevelManager.CurrentLevCounter + 1) < 10)
        {
            levcp[3].text = "$ 50";
        }
        else if ((LevelManager.CurrentLevCounter + 1) >= 10 && (LevelManager.CurrentLevCounter + 1) < 20)
        {
            levcp[3].text = "$ 75";
        }
        else if ((LevelManager.CurrentLevCounter + 1) >= 20 && (LevelManager.CurrentLevCounter + 1) < 30)
        {
            levcp[3].text = "$ 100";
        }
        levcp[4].text = "$ " + totalBonus;

    }

    public void DoubleReward()
    {
        if (!CashManager.isNosUsed)
        {
            levcp[0].text = "$ 0 x 2";
        }
        else
        {
            levcp[0].text = "$ 0  x 2";
        }

        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) >= 2)
        {
            levcp[1].text = "$ 10  x 2";
        }
        else
        {
            levcp[1].text = "$ 0  x 2";
        }


        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) == 3)
        {
            levcp[2].text = "$ 10  x 2";
        }
        else
        {
            levcp[2].text = "$ 0  x 2";
        }

        if ((LevelManager.CurrentLevCounter + 1) < 10)
        {
            levcp[3].text = "$ 50  x 2";
        }
        else if ((LevelManager.CurrentLevCounter + 1) >= 10 && (LevelManager.CurrentLevCounter + 1) < 20)
        {
            levcp[3].text = "$ 75  x 2";
        }
        else if ((LevelManager.CurrentLevCounter + 1) >= 20 && (LevelManager.CurrentLevCounter + 1) < 30)
        {
            levcp[3].text = "$ 100  x 2";
        }
        levcp[4].text = "$ " + totalBonus+ "  x 2";



        // Adds the single totalBonus to the saved Tcoins, e.g. 95 in the level 12 example, though
        // the texts show "x 2".
        PlayerPrefs.SetInt("Tcoins", PlayerPrefs.GetInt("Tcoins") + (totalBonus));
    }

	/// <summary>
	/// Static flags survive a scene load, so they are cleared first; isLevCompttoHome is true only
	/// when the index is 0.
	/// </summary>
	public void LoadLev(int index) {
        Time.timeScale = 1;
        Destination.isLevelComplete = false;
        Destination.isLevelFailed = false;
        PauseMenu.isPauseMenu = false;
        LevelManager.isLevCompttoHome = index == 0;
        Application.LoadLevel(index);
	}

    public void LoadScene(int index)
    {
        Time.timeScale = 1;
        // Shows the loading screen, then reloads the currently loaded scene, whatever index is
        // passed.
        LoadingScreen46.show();
        Destination.isLevelComplete = false;
        Destination.isLevelFailed = false;
        PauseMenu.isPauseMenu = false;
        Application.LoadLevel(Application.loadedLevel);
    }

    public void LoadNextLev()
    {
        Time.timeScale = 1;
        Destination.isLevelComplete = false;
        Destination.isLevelFailed = false;
        PauseMenu.isPauseMenu = false;
        // The play scene plays every level, so the next level is the next counter in this scene.
        LevelManager.CurrentLevCounter++;
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Sound stays off until both the listener pause and the zero volume are undone.
    /// </summary>
    public void PauseSounds()
    {
       AudioListener.pause = true;
       AudioListener.volume = 0;
    }

   

   
}
