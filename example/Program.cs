using Console = System.Console;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for one session: the menu wakes on empty saves, the garage browses and
/// tries a buy, the first level is chosen and parked, and home shows the reward. Each step is the call
/// a button or the engine would make; each value printed is what the scripts show or saved.
/// </summary>
public static class Program
{
    public static int Main()
    {
        // The scenes are built in the sceneLoaded handler added here, so this must run before the
        // first LoadScene or the menu would load empty.
        Scenes.Register();
        // Starting from empty saves makes the menu wake as on a first run, so the coins, stars and
        // LevNo printed come from this session only.
        PlayerPrefs.DeleteAll();
        UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        Engine.Frames(2);
        var home = Object.FindObjectOfType<HomeButton>();
        Console.WriteLine("Menu: coins " + home.HomeCoinsTxt.text);

        var garage = Object.FindObjectOfType<SwipeSimpleCS>();
        garage.NextBike();
        Engine.Frame();
        Console.WriteLine("Garage Next: car " + PlayerPrefs.GetInt("biketype") + ", price " + garage.buyTxt.text + ", Buy shown " + garage.BuyBtnObj.activeSelf);
        garage.BuyBikeMenu();
        Console.WriteLine("Buy with " + PlayerPrefs.GetInt("Tcoins") + " coins: cash store open " + garage.CashstoreObj.activeSelf);
        garage.PrevsBike();
        Console.WriteLine("Garage Prev: car " + PlayerPrefs.GetInt("biketype") + ", Select shown " + garage.SelcBtnObj.activeSelf);

        home.PlayModeFinder(false);
        Object.FindObjectOfType<NextLevelSR>().SelectLevArComunnity();
        Engine.Frame();
        Console.WriteLine("Mode " + home.modetext.text + ", area " + Object.FindObjectOfType<NextLevelSR>().modetxt.text);
        GameObject.Find("Level1").GetComponent<LevelSelectionSR>().LoadLev(0);
        Engine.Frames(2);
        Console.WriteLine("Play scene " + Application.loadedLevel + " with CurrentLevCounter " + LevelManager.CurrentLevCounter);

        // Play builds the cars as children of AllCars in index order, so child biketype is the
        // chosen car.
        var car = GameObject.Find("AllCars").transform.GetChild(PlayerPrefs.GetInt("biketype"));
        var body = car.GetComponent<Rigidbody>();
        body.velocity = new Vector3(0, 0, 2);
        // The stub Rigidbody only stores velocity, so this loop moves the car itself: 45 × 60
        // frames of 1/60 s at 2 units/s is 45 s and 90 units along z.
        for (int frame = 0; frame < 45 * 60; frame++)
        {
            car.position = car.position + body.velocity * (1f / 60);
            Engine.Frame();
        }
        Scenes.ParkCar();
        body.velocity = new Vector3(0, 0, 0);
        // At most ten frames, so a level that never completes ends the wait rather than hanging.
        for (int frame = 0; frame < 10 && !Destination.isLevelComplete; frame++)
            Engine.Frame();
        Engine.Frame();
        var panel = Object.FindObjectOfType<LoadLevel>();
        Console.WriteLine("Parked: level complete " + Destination.isLevelComplete + ", timer " + Object.FindObjectOfType<ScoreManager>().timer.ToString("F2") + " s");
        Console.WriteLine("Saved: Level1 stars " + PlayerPrefs.GetInt("Level1") + ", LevBestTime1 " + PlayerPrefs.GetInt("LevBestTime1") + ", coins " + PlayerPrefs.GetInt("Tcoins") + ", LevNo " + PlayerPrefs.GetInt("LevNo"));
        Console.WriteLine("Complete panel: " + string.Join(" | ", System.Array.ConvertAll(panel.levcp, text => text.text)));

        panel.LoadLev(0);
        Engine.Frames(2);
        // Each load builds the menu anew, so the HomeButton is looked up again.
        home = Object.FindObjectOfType<HomeButton>();
        Console.WriteLine("Home again: scene " + Application.loadedLevel + ", coins " + home.HomeCoinsTxt.text + ", first area " + home.CommunityTxt.text);
        return 0;
    }
}
