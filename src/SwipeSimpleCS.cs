/*
 * Drives the car selection screen: it shows one of five cars at a time, lets the player step
 * through them and buys locked cars with saved coins. State lives in PlayerPrefs. biketype holds
 * the shown index, which is mirrored in the static bikeType, and Bike1 to Bike5 mark ownership
 * with 1. Tcoins holds the coin total, and buytxt holds the price shown on the buy button.
 * PrevsBike and NextBike wrap the index around 0 to 4, save it and choose between the Select and
 * Buy buttons by ownership. BuyBikeMenu charges the price of the shown car or opens a cash store.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SwipeSimpleCS : MonoBehaviour {

    /// <summary>
    /// Static, so other components such as ChangeLeveCars can read the current car; Start loads it
    /// from biketype, and the browse methods keep the two in step.
    /// </summary>
    public static int bikeType = 0;
    /// <summary>
    /// AllBikes and powerObj are indexed together and each needs at least five entries, since the
    /// browse methods touch indices 0 to 4 directly.
    /// </summary>
    public GameObject[] AllBikes;
    public GameObject SelcBtnObj, BuyBtnObj;
    public GameObject[] powerObj;
    public Text buyTxt;
    public GameObject CashstoreObj, CashstoreFreeObj, SelecObj;
    /// <summary>
    /// Only a scratch value for the balance after a purchase.
    /// </summary>
    int totalCash = 0;
    public DOTweenAnimation cashStoreAnim, cashStoreFreeAnim;
    public GameObject buyPromptShowObj;
    public Text totalCrashCar;
    public Text crashcount, crashcountbuy;

    private void Start() {
        // The first car is always marked owned, so index 0 shows Select without being bought.
        PlayerPrefs.SetInt("Bike1", 1);
        bikeType = PlayerPrefs.GetInt("biketype");
        ShowCrashCount();

        for (int i = 0; i < AllBikes.Length; i++) {
            AllBikes[i].SetActive(false);
            powerObj[i].SetActive(false);
            // Every car is moved to height 32 while keeping its x and z.
            AllBikes[i].transform.position = new Vector3(AllBikes[i].transform.position.x, 32f, AllBikes[i].transform.position.z);
        }
        // Reads the saved key rather than the static, though Start has just made them equal.
        AllBikes[PlayerPrefs.GetInt("biketype")].SetActive(true);
        powerObj[PlayerPrefs.GetInt("biketype")].SetActive(true);

        // Key names are one-based: biketype 0 reads Bike1 and biketype 4 reads Bike5. A value
        // other than 0 or 1 leaves both buttons as they were.
        if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 0) {
            SelcBtnObj.SetActive(false);
            BuyBtnObj.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 1) {
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
        }
        Debug.Log("biketype :" + PlayerPrefs.GetInt("biketype"));
    }

    private void Update() {
        // Rewritten every frame from the saved price, so a change to buytxt shows on the next
        // frame; a missing key shows 0.
        buyTxt.text = "" + PlayerPrefs.GetInt("buytxt");
        // Index 0 has no message here, so the text keeps whatever it last held; the counts for 1
        // to 4 match those in ShowCrashCount.
        if (PlayerPrefs.GetInt("biketype") == 1) {
            totalCrashCar.text = "\nThis shiny new car is now yours!\nYou get upto 4 crashes with this car.";
        }
        else if (PlayerPrefs.GetInt("biketype") == 2) {
            totalCrashCar.text = "\nThis shiny new car is now yours!\nYou get upto 4 crashes with this car.";
        }
        else if (PlayerPrefs.GetInt("biketype") == 3) {
            totalCrashCar.text = "\nThis shiny new car is now yours!\nYou get upto 5 crashes with this car.";
        }
        else if (PlayerPrefs.GetInt("biketype") == 4) {
            totalCrashCar.text = "\nThis shiny new car is now yours!\nYou get upto 5 crashes with this car.";
        }
    }
    /// <summary>
    /// Repeats the display setup from Start without reloading bikeType or the crash count, so it
    /// shows whatever biketype is saved when it is called.
    /// </summary>
    public void UpdateCars() {
        for (int i = 0; i < AllBikes.Length; i++) {
            AllBikes[i].SetActive(false);
            powerObj[i].SetActive(false);
            AllBikes[i].transform.position = new Vector3(AllBikes[i].transform.position.x, 32f, AllBikes[i].transform.position.z);
        }
        AllBikes[PlayerPrefs.GetInt("biketype")].SetActive(true);
        powerObj[PlayerPrefs.GetInt("biketype")].SetActive(true);

        if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 0) {
            SelcBtnObj.SetActive(false);
            BuyBtnObj.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Bike" + (PlayerPrefs.GetInt("biketype") + 1)) == 1) {
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
        }
    }
    /// <summary>
    /// Each branch needs both the balance and the shown car. Prices are 3000, 5000, 7000 and 10000
    /// for indices 1 to 4. With 4000 coins and bikeType 2, the 5000 check fails and no other branch
    /// matches, so the cash store opens instead.
    /// </summary>
    public void BuyBikeMenu() {
        if (PlayerPrefs.GetInt("Tcoins") >= 3000 && bikeType == 1) {
            // Worked example: 3500 coins spent on index 1 leaves 500 and sets Bike2 to 1.
            totalCash = PlayerPrefs.GetInt("Tcoins") - 3000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike2", 1);
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
            // The Buy button is swapped for Select at once, and the purchase prompt appears,
            // without calling UpdateCars.
            buyPromptShowObj.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Tcoins") >= 5000 && bikeType == 2) {
            totalCash = PlayerPrefs.GetInt("Tcoins") - 5000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike3", 1);
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
            buyPromptShowObj.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Tcoins") >= 7000 && bikeType == 3) {
            totalCash = PlayerPrefs.GetInt("Tcoins") - 7000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike4", 1);
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
            buyPromptShowObj.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Tcoins") >= 10000 && bikeType == 4) {
            totalCash = PlayerPrefs.GetInt("Tcoins") - 10000;
            PlayerPrefs.SetInt("Tcoins", totalCash);
            PlayerPrefs.SetInt("Bike5", 1);
            SelcBtnObj.SetActive(true);
            BuyBtnObj.SetActive(false);
            buyPromptShowObj.SetActive(true);
        }
        

        else {
            // NoAds 0, which is also the value when the key is unset, picks the regular store; any
            // other value picks the free variant. Either way its tween restarts and the selection
            // object is hidden.
            if (PlayerPrefs.GetInt("NoAds") == 0) {
                CashstoreObj.SetActive(true);
                cashStoreAnim.DORestart(false);
            }
            else {
                CashstoreFreeObj.SetActive(true);
                cashStoreFreeAnim.DORestart(false);
            }
            SelecObj.SetActive(false);
        }
    }

    /// <summary>
    /// Crash counts for indices 0 to 4 are 3, 4, 4, 5 and 5; any other index leaves both labels
    /// unchanged. It reads the static bikeType, so callers set that first, as Start and the browse
    /// methods do.
    /// </summary>
    public void ShowCrashCount() {
        if (bikeType == 0)
        {
            crashcount.text = "CRASH COUNT : " + 3;
            crashcountbuy.text = "CRASH COUNT : " + 3;
        }
        else if (bikeType == 1)
        {
            crashcount.text = "CRASH COUNT : " + 4;
            crashcountbuy.text = "CRASH COUNT : " + 4;
        }
        else if (bikeType == 2)
        {
            crashcount.text = "CRASH COUNT : " + 4;
            crashcountbuy.text = "CRASH COUNT : " + 4;
        }
        else if (bikeType == 3)
        {
            crashcount.text = "CRASH COUNT : " + 5;
            crashcountbuy.text = "CRASH COUNT : " + 5;
        }
        else if (bikeType == 4)
        {
            crashcount.text = "CRASH COUNT : " + 5;
            crashcountbuy.text = "CRASH COUNT : " + 5;
        }
    }

    /// <summary>
    /// Steps back one car, wrapping from 0 to 4, so 3 goes to 2 and 0 goes to 4. A negative
    /// bikeType skips the whole body.
    /// </summary>
    public void PrevsBike() {
        if (bikeType >= 0) {
            AllBikes[0].SetActive(false);
            AllBikes[1].SetActive(false);
            AllBikes[2].SetActive(false);
            AllBikes[3].SetActive(false);
            AllBikes[4].SetActive(false);

            if (bikeType > 0) {
                bikeType--;
            }
            else {
                bikeType = 4;
            }
            if (bikeType < 0) {
                bikeType = 4;
            }
            ShowCrashCount();
            // Saving the index lets Start, UpdateCars and TopViewCameraSR pick the same car later.
            PlayerPrefs.SetInt("biketype", bikeType);
            AllBikes[bikeType].SetActive(true);

            // Index 0 is always selectable and leaves buytxt unchanged. For 1 to 4, the Bike key
            // picks the Select or the Buy button, and buytxt is set to that car's price whether or
            // not the car is owned. Only the matching powerObj is shown.
            if (bikeType == 0) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(true);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);

            }
            else if (bikeType == 1 && PlayerPrefs.GetInt("Bike2") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);

            }
            else if (bikeType == 1 && PlayerPrefs.GetInt("Bike2") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);
            }

            else if (bikeType == 2 && PlayerPrefs.GetInt("Bike3") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);

            }
            else if (bikeType == 2 && PlayerPrefs.GetInt("Bike3") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);
            }

            else if (bikeType == 3 && PlayerPrefs.GetInt("Bike4") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);

            }
            else if (bikeType == 3 && PlayerPrefs.GetInt("Bike4") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);
            }

            else if (bikeType == 4 && PlayerPrefs.GetInt("Bike5") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);

            }
            else if (bikeType == 4 && PlayerPrefs.GetInt("Bike5") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);
            }
        }
    }

    /// <summary>
    /// Mirrors PrevsBike in the other direction, wrapping from 4 to 0. Its index checks below are
    /// separate if chains rather than one else-if chain, but at most one matches because each tests
    /// a different index.
    /// </summary>
    public void NextBike() {
        if (bikeType <= 5) {
            AllBikes[0].SetActive(false);
            AllBikes[1].SetActive(false);
            AllBikes[2].SetActive(false);
            AllBikes[3].SetActive(false);
            AllBikes[4].SetActive(false);

            if (bikeType < 4) {
                bikeType++;
            }
            else {
                bikeType = 0;
            }
            // After the step above bikeType is at most 4, so this check does not change it.
            if (bikeType >= 5) {
                bikeType = 0;
            }
            ShowCrashCount();
            PlayerPrefs.SetInt("biketype", bikeType);
            AllBikes[bikeType].SetActive(true);
            if (bikeType == 0) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(true);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
            }

            if (bikeType == 1 && PlayerPrefs.GetInt("Bike2") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);

            }
            else if (bikeType == 1 && PlayerPrefs.GetInt("Bike2") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(true);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 3000);
            }

            if (bikeType == 2 && PlayerPrefs.GetInt("Bike3") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);

            }
            else if (bikeType == 2 && PlayerPrefs.GetInt("Bike3") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(true);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 5000);
            }

            if (bikeType == 3 && PlayerPrefs.GetInt("Bike4") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);

            }
            else if (bikeType == 3 && PlayerPrefs.GetInt("Bike4") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(true);
                powerObj[4].SetActive(false);
                PlayerPrefs.SetInt("buytxt", 7000);
            }

            if (bikeType == 4 && PlayerPrefs.GetInt("Bike5") == 0) {
                SelcBtnObj.SetActive(false);
                BuyBtnObj.SetActive(true);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);

            }
            else if (bikeType == 4 && PlayerPrefs.GetInt("Bike5") == 1) {
                SelcBtnObj.SetActive(true);
                BuyBtnObj.SetActive(false);
                powerObj[0].SetActive(false);
                powerObj[1].SetActive(false);
                powerObj[2].SetActive(false);
                powerObj[3].SetActive(false);
                powerObj[4].SetActive(true);
                PlayerPrefs.SetInt("buytxt", 10000);
            }
        }
    }

}
