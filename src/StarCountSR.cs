/*
 * Each frame this fills a text label, chosen by this object's name: it shows the stars still
 * missing out of 30 for area one, or a crash message picked by the stored bike type.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarCountSR : MonoBehaviour
{
    public Text RemStars;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.name == "Starcount")
        {
            if (PlayerPrefs.GetInt("TotalStarsArea1") < 30)
            {
                // Example: 12 stored stars gives "18"; at 30 or more the else branch shows 0
                // instead of a negative count.
                RemStars.text = string.Empty + (30 - PlayerPrefs.GetInt("TotalStarsArea1"));
            }
            else
            {
                RemStars.text = "0";
            }
        }
        else if (gameObject.name == "CrashCount")
        {
            if (PlayerPrefs.GetInt("biketype") == 0)
            {
                RemStars.text = "Upgrade Your Car to get upto 8 Car Crashes in a level!";
            }
            else if (PlayerPrefs.GetInt("biketype") > 0)
            {
                RemStars.text = "Be careful! \nYou have " + LevelManager.StaticInstance.TotalCrashedLifes + " Car Crashes remaining.";
            }
        }
    }
}
