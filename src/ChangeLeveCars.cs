/*
 * Sets the sprites of the level buttons once, using a pair of sprites for each car type. Awake
 * clears the static flag, and Start reads the saved LevNo and finds the buttons under
 * VehiclePanel. The first Update then paints every button and sets the flag, so later frames skip
 * the work. Buttons below the saved level get the first sprite of the pair, and the rest get the
 * second.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeLeveCars : MonoBehaviour {

    /// <summary>
    /// Holds pairs and needs at least six entries: bikeType 1, 2 and 3 use indices 0-1, 2-3 and
    /// 4-5.
    /// </summary>
    public Sprite[] carsUI;
    /// <summary>
    /// Static, so every instance shares it; Awake clears it so the buttons are painted on the first
    /// Update after the scene loads.
    /// </summary>
    public static bool isChangeUI;
    int LevCount;
    public SwipeLevels AllLevels;

    void Awake() {
        isChangeUI = false;
    }

    void Start() {
        // A missing key reads as 0, which takes the else branch below.
        LevCount = PlayerPrefs.GetInt("LevNo");
        AllLevels = GameObject.Find("VehiclePanel").GetComponent<SwipeLevels>();
    }

    void Update() {
        if (!isChangeUI)
        {
            if (LevCount > 0)
            {
                // Covers indices 0 to LevCount-2; with LevCount = 1 this loop runs zero times and
                // the next loop gives every button the second sprite.
                for (int i = 0; i < LevCount - 1; i++)
                {
                    if (SwipeSimpleCS.bikeType == 1)
                    {
                        AllLevels.allLevObjs[i].GetComponent<Button>().image.sprite = carsUI[0];
                    }
                    else if (SwipeSimpleCS.bikeType == 2)
                    {
                        AllLevels.allLevObjs[i].GetComponent<Button>().image.sprite = carsUI[2];
                    }
                    else if (SwipeSimpleCS.bikeType == 3)
                    {
                        AllLevels.allLevObjs[i].GetComponent<Button>().image.sprite = carsUI[4];
                    }
                }

                // The second loop starts where the first one stops: with LevCount = 4, buttons 3
                // and up get the second sprite.
                for (int j = Mathf.Max(0, LevCount - 1); j < AllLevels.allLevObjs.Length; j++)
                {
                    if (SwipeSimpleCS.bikeType == 1)
                    {
                        AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[1];
                    }
                    else if (SwipeSimpleCS.bikeType == 2)
                    {
                        AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[3];
                    }
                    else if (SwipeSimpleCS.bikeType == 3)
                    {
                        AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[5];
                    }
                }
            }
            else
            {
                // With no saved level, only button 0 gets the first sprite of the pair and every
                // other button gets the second.
                for (int j = 0; j < AllLevels.allLevObjs.Length; j++)
                {
                    if (SwipeSimpleCS.bikeType == 1)
                    {
                        if (j == 0)
                        {
                            AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[0];
                        }
                        else
                        {
                            AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[1];
                        }
                    }
                    else if (SwipeSimpleCS.bikeType == 2)
                    {
                        if (j == 0)
                        {
                            AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[2];
                        }
                        else
                        {
                            AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[3];
                        }
                    }
                    else if (SwipeSimpleCS.bikeType == 3)
                    {
                        if (j == 0)
                        {
                            AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[4];
                        }
                        else
                        {
                            AllLevels.allLevObjs[j].GetComponent<Button>().image.sprite = carsUI[5];
                        }
                    }
                }
            }
            // This is set even when bikeType is outside 1 to 3, in which case no sprite changed;
            // nothing is repainted until the flag is cleared again.
            isChangeUI = true;
        }
    }
}
