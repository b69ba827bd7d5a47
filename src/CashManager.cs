/*
 * Awards stars and coins at the end of a level from the ScoreManager timer. CashMenu first calls
 * calculateTime, which stores a 0 to 3 star rating under "Level" plus the one-based level number
 * and copies it under "Lev" plus the counter. It then records the best time and adds a bonus to
 * the saved "Tcoins" total. Start seeds that total with 200 when none is saved.
 */
using UnityEngine;

public class CashManager : MonoBehaviour {

    private int totalCash;
    public ScoreManager cashmr;
    private int bonusCash;
    public static bool isNosUsed;
    public static bool isCashMenu;

   
	// Use this for initialization
	void Start () {
        cashmr = FindObjectOfType<ScoreManager>();

        // A saved total of zero or below is also reset to 200, not only a missing key.
        if (PlayerPrefs.GetInt("Tcoins") <= 0) {
            totalCash = 200;
            PlayerPrefs.SetInt("Tcoins", totalCash);
        }
    bonusCash = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void CashMenu()
    {


        calculateTime();
        // The best time is the lowest whole-second timer; a stored 0 means no time yet, which the
        // second branch fills with the first run.
        if (PlayerPrefs.GetInt("LevBestTime" + (LevelManager.CurrentLevCounter + 1)) > (int)cashmr.timer)
        {
            PlayerPrefs.SetInt("LevBestTime" + (LevelManager.CurrentLevCounter + 1), (int)cashmr.timer);
        }
        else if (PlayerPrefs.GetInt("LevBestTime" + (LevelManager.CurrentLevCounter + 1)) == 0)
        {
            PlayerPrefs.SetInt("LevBestTime" + (LevelManager.CurrentLevCounter + 1), (int)cashmr.timer);
        }
       
        // This reads the rating calculateTime has just written, so two or more stars earn 10.
        if (PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)) >= 2)
            bonusCash += 10;

        if (cashmr.timer <= 60)
            bonusCash += 10;
      
        // Example: counter 4 finished in 70 seconds gives 2 stars, so 10 + 0 + 50 = 60 coins;
        // counter 30 and above earns no level bonus.
        if(LevelManager.CurrentLevCounter<10)
            bonusCash += 50;
        else if (LevelManager.CurrentLevCounter>=10 && LevelManager.CurrentLevCounter < 20)
            bonusCash += 75;
        else if (LevelManager.CurrentLevCounter >= 20 && LevelManager.CurrentLevCounter < 30)
            bonusCash += 100;


        Debug.Log("Cash :" + bonusCash+">"+PlayerPrefs.GetInt("Tcoins"));
        totalCash =PlayerPrefs.GetInt("Tcoins")+bonusCash;
        PlayerPrefs.SetInt("Tcoins",totalCash);

    }

    public void calculateTime()
    {
        // Up to 60 seconds gives 3 stars, up to 90 gives 2, up to 120 gives 1, and anything longer
        // gives 0.
        if (cashmr.timer <= 60)
            PlayerPrefs.SetInt("Level" + (LevelManager.CurrentLevCounter + 1), 3);
        else if (cashmr.timer > 60 && cashmr.timer <= 90)
            PlayerPrefs.SetInt("Level" + (LevelManager.CurrentLevCounter + 1), 2);
        else if (cashmr.timer > 90 && cashmr.timer <= 120)
            PlayerPrefs.SetInt("Level" + (LevelManager.CurrentLevCounter + 1), 1);
        else if (cashmr.timer > 120)
            PlayerPrefs.SetInt("Level" + (LevelManager.CurrentLevCounter + 1), 0);
        // SelectLevel reads the same stars under the zero-based key "Lev" + counter.
        PlayerPrefs.SetInt("Lev" + LevelManager.CurrentLevCounter, PlayerPrefs.GetInt("Level" + (LevelManager.CurrentLevCounter + 1)));
    
    }
    public void showCashStoreMenu()
    {

    }
}
