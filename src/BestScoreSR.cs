/*
 * Fills a five-row best-score table in Start from saved floats: keys BScore and BScore1 to BScore4
 * feed rows 1 to 5, each prefixed with its rank. A sixth text shows a placeholder message instead
 * when the top score is zero or below. Rows whose saved value is zero or below are blanked rather
 * than shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class BestScoreSR : MonoBehaviour {

    public Text scoretext1;
    public Text scoretext2;
    public Text scoretext3;
    public Text scoretext4;
    public Text scoretext5;
    public Text scoretext6;


    // Use this for initialization
    void Start () {
        // GetFloat returns 0 for a missing key, so with no top score the whole table is treated as
        // empty, whatever BScore1 to BScore4 hold.
        if (PlayerPrefs.GetFloat("BScore") <= 0)
        {
            scoretext6.enabled = true;
            scoretext6.text = " NOT PLAY YET!";
            scoretext1.text =string.Empty;
            scoretext2.text = string.Empty;
            scoretext3.text = string.Empty;
            scoretext4.text = string.Empty;
            scoretext5.text = string.Empty;
        }
        else
        {
            scoretext6.enabled = false;
            scoretext1.text ="1.    "+PlayerPrefs.GetFloat("BScore");

            // Each lower row is checked on its own, so a gap such as BScore2 at 0 and BScore3 at
            // 40 leaves row 3 blank while row 4 reads "4.    40".
            if(PlayerPrefs.GetFloat("BScore1") >0)
            scoretext2.text ="2.    " +PlayerPrefs.GetFloat("BScore1");
            else scoretext2.text = string.Empty;

            if (PlayerPrefs.GetFloat("BScore2") >0)
            scoretext3.text = "3.    " + PlayerPrefs.GetFloat("BScore2");
            else scoretext3.text = string.Empty;

            if (PlayerPrefs.GetFloat("BScore3") >0)
            scoretext4.text = "4.    " + PlayerPrefs.GetFloat("BScore3");
            else scoretext4.text = string.Empty;

            if (PlayerPrefs.GetFloat("BScore4") >0)
            scoretext5.text = "5.    " + PlayerPrefs.GetFloat("BScore4");
            else scoretext5.text = string.Empty;


        }

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
 }
