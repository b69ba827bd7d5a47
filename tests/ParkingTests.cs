/*
 * Checks how a level ends: parking triggers, the completion panel, stars, best times, coin rewards
 * and the unlock counters. Tests either drive a whole level with FinishLevel and Scenes.ParkCar,
 * or build a ScoreManager and CashManager with Cash, then set the timer and call CashMenu before
 * reading the saved keys. Static flags on Destination mark the result, and completion is refused
 * while isLevelFailed is set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ParkingTests : EngineTest
{
    [Fact]
    public void J7_ParkingTheCarCompletesTheLevel()
    {
        Load(0);
        // Level 1 finished in 70 seconds earns 2 stars and opens LevNo 2. The timer stops, staying
        // unchanged over 60 frames, and its whole seconds become the best time.
        FinishLevel(0, 70);

        Assert.True(Destination.isLevelComplete);
        var timer = Find<ScoreManager>().timer;
        Engine.Frames(60);
        Assert.Equal(timer, Find<ScoreManager>().timer);
        Assert.Equal(2, PlayerPrefs.GetInt("Level1"));
        Assert.Equal((int)timer, PlayerPrefs.GetInt("LevBestTime1"));
        // The coins are 200 to start plus 10 and 50. The panel's five labels read 0, 10, 0, 50 and
        // a total of 60.
        Assert.Equal(200 + 10 + 50, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevNo"));
        var panel = Find<LoadLevel>();
        Assert.Equal(new[] { "$ 0", "$ 10", "$ 0", "$ 50", "$ 60" }, System.Array.ConvertAll(panel.levcp, t => t.text));
        Assert.True(panel.stars[1].activeSelf && !panel.stars[2].activeSelf);
        Assert.True(Find<SoundController>().audioSources[0].isPlaying);

        // LoadNextLev loads scene 1 at counter 1 and clears isLevelComplete.
        panel.LoadNextLev();
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, LevelManager.CurrentLevCounter);
        Assert.False(Destination.isLevelComplete);
    }

    [Fact]
    public void J8_FreeRideParkingMovesOnAndFillsTheAreaStars()
    {
        Load(0);
        // In free ride the first area loads scene 1 within two frames. Parking then saves CommStar
        // 1 and LevNo 2, and moves straight on to counter 1 with the camera target 13 units past
        // -143.81 on z.
        Find<HomeButton>().PlayModeFinder(true);
        Find<NextLevelSR>().SelectLevArComunnity();
        Engine.Frames(2);
        Assert.Equal(1, Application.loadedLevel);
        Scenes.ParkCar();
        Engine.Frames(4);

        Assert.Equal(1, PlayerPrefs.GetInt("CommStar"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevNo"));
        Assert.Equal(1, LevelManager.CurrentLevCounter);
        var target = Find<CameraLerpSR>().target.position;
        Assert.Equal(-143.81f + 13, target.z, 3);

        // At counter 9, the tenth level, parking shows the free-ride complete panel, keeps the
        // counter at 9, and fills every star with starSP[0].
        LevelManager.CurrentLevCounter = 9;
        Load(1);
        var stars = new GameObject("FreeRideStars").AddComponent<FreeRideStars>();
        stars.starSP = Sprites(3);
        Engine.Fill(stars);
        Scenes.ParkCar();
        Engine.Frames(4);
        Assert.True(Find<LevelManager>().levcomptFreeRideObj.activeSelf);
        Assert.Equal(9, LevelManager.CurrentLevCounter);
        Assert.All(stars.stars, star => Assert.Same(stars.starSP[0], star.sprite));

        Load(0);
        var home = Find<HomeButton>();
        // Back in the menu, CommStar 10 is expected to fill all first-area stars and leave
        // CommunityTxt empty.
        Assert.Equal(10, PlayerPrefs.GetInt("CommStar"));
        Assert.All(home.CommStars, star => Assert.True(star.gameObject.activeSelf && star.sprite == home.starSP[0]));
        Assert.Equal("", home.CommunityTxt.text);

        // Parking the second area's counter 18 adds no star step: it saves SuperStar 19, shown as 18.
        PlayerPrefs.SetInt("SuperStar", 19);
        Engine.Frame();
        // Array.IndexOf maps each image's sprite back to its position in starSP, so the expected
        // array compares sprite choices by index.
        Assert.Equal(new[] { 0, 0, 1, 2, 2 }, System.Array.ConvertAll(home.SuperStars, star => System.Array.IndexOf(home.starSP, star.sprite)));
        LevelManager.CurrentLevCounter = 18;
        Load(1);
        stars = new GameObject("FreeRideStars").AddComponent<FreeRideStars>();
        stars.starSP = Sprites(3);
        Engine.Fill(stars);
        Engine.Frame();
        Assert.Equal(new[] { 0, 0, 1, 2, 2 }, System.Array.ConvertAll(stars.stars, star => System.Array.IndexOf(stars.starSP, star.sprite)));
    }

    /// <summary>
    /// The ScoreManager is disabled so its Update does not run and the timer keeps what each test
    /// assigns. One frame then lets the CashManager pick it up as cashmr.
    /// </summary>
    static CashManager Cash(int counter)
    {
        LevelManager.CurrentLevCounter = counter;
        new GameObject("ScoreManager").AddComponent<ScoreManager>().enabled = false;
        var cash = new GameObject("CashManager").AddComponent<CashManager>();
        Engine.Frame();
        return cash;
    }

    /// <summary>
    /// Counter 4 writes Level5. Exactly 60, 90 and 120 seconds give 3, 2 and 1 stars, so the bounds
    /// include their limits, and 120.5 gives 0.
    /// </summary>
    [Theory]
    [InlineData(60f, 3)]
    [InlineData(90f, 2)]
    [InlineData(120f, 1)]
    [InlineData(120.5f, 0)]
    public void CashManager_StarsByTimeTaken(float seconds, int stars)
    {
        var cash = Cash(4);
        cash.cashmr.timer = seconds;
        cash.CashMenu();
        Assert.Equal(stars, PlayerPrefs.GetInt("Level5"));
    }

    [Fact]
    public void CashManager_KeepsTheLowestBestTime()
    {
        // A slower 95 leaves the best of 80, and a faster 42.9 is saved cut to 42.
        var cash = Cash(0);
        cash.cashmr.timer = 80;
        cash.CashMenu();
        cash.cashmr.timer = 95;
        cash.CashMenu();
        Assert.Equal(80, PlayerPrefs.GetInt("LevBestTime1"));
        cash.cashmr.timer = 42.9f;
        cash.CashMenu();
        Assert.Equal(42, PlayerPrefs.GetInt("LevBestTime1"));
    }

    /// <summary>
    /// The reward depends on counter, time and stars: counter 12 at 55 s pays 95, counter 25 at 100
    /// s pays 100, and counter 30 at 130 s pays nothing.
    /// </summary>
    [Theory]
    [InlineData(12, 55f, 95)]
    [InlineData(25, 100f, 100)]
    [InlineData(30, 130f, 0)]
    public void CashManager_CoinsByStarsTimeAndTier(int counter, float seconds, int reward)
    {
        var cash = Cash(counter);
        cash.cashmr.timer = seconds;
        cash.CashMenu();
        Assert.Equal(200 + reward, PlayerPrefs.GetInt("Tcoins"));
    }

    [Fact]
    public void ParkDestination_CompletesOnlyWithAllFourTriggersAndTheCarStopped()
    {
        LevelManager.CurrentLevCounter = 0;
        Load(1);
        // Leaving the Up trigger blocks completion, and a speed of 0.5 on z still blocks it. At
        // 0.2 the level completes within four frames.
        var body = Scenes.ParkCar();
        GameObject.Find("Up").SendMessage("OnTriggerExit", body.GetComponent<Collider>());
        Engine.Frames(4);
        Assert.False(Destination.isLevelComplete);

        body.velocity = new Vector3(0, 0, 0.5f);
        Scenes.ParkCar();
        Engine.Frames(4);
        Assert.False(Destination.isLevelComplete);

        body.velocity = new Vector3(0, 0, 0.2f);
        Engine.Frames(4);
        Assert.True(Destination.isLevelComplete);
    }

    [Fact]
    public void ParkDestination_NoCompletionAfterAFailureOrWithThePanelShown()
    {
        LevelManager.CurrentLevCounter = 0;
        Load(1);
        Destination.isLevelFailed = true;
        Scenes.ParkCar();
        Engine.Frames(4);
        Assert.False(Destination.isLevelComplete);

        Destination.isLevelFailed = false;
        // An already shown levcompObj also blocks completion, and no coins are paid: Tcoins stays
        // at 200.
        GameObject.Find("Left").GetComponent<ParkDestination>().levcompObj.SetActive(true);
        Engine.Frames(4);
        Assert.False(Destination.isLevelComplete);
        Assert.Equal(200, PlayerPrefs.GetInt("Tcoins"));
    }

    [Fact]
    public void ParkDestination_UnlocksThroughLevNoThenSuperLevNoNeverLowering()
    {
        // Finishing counter 3 does not lower LevNo from 9. Counter 14 belongs to the second area,
        // so it raises SuperLevNo to 16 and leaves LevNo at 9.
        PlayerPrefs.SetInt("LevNo", 9);
        FinishLevel(3, 30);
        Assert.Equal(9, PlayerPrefs.GetInt("LevNo"));

        FinishLevel(14, 30);
        Assert.Equal(16, PlayerPrefs.GetInt("SuperLevNo"));
        Assert.Equal(9, PlayerPrefs.GetInt("LevNo"));
    }

    [Fact]
    public void FillPower_OpensTheCompletePanelOnceFullAndConfirmed()
    {
        // With yesObj shown, power fills by half per second: ten 0.1 s frames give 0.5 and show
        // the countdown. Twelve more frames reach full, which opens levcompObj, hides the power
        // object and stops the timer.
        var timer = new GameObject("ScoreManager").AddComponent<ScoreManager>();
        var power = Engine.Fill(new GameObject("Power").AddComponent<FillPower>());
        power.timerObj = timer;
        power.yesObj.SetActive(true);
        Engine.Frames(10, 0.1f);
        Assert.Equal(0.5f, power.power1Fill.fillAmount, 3);
        Assert.True(power.countdownObj.activeSelf);
        Engine.Frames(12, 0.1f);
        Assert.True(power.levcompObj.activeSelf);
        Assert.False(power.gameObject.activeSelf);
        var stopped = timer.timer;
        Engine.Frame();
        Assert.Equal(stopped, timer.timer);
    }
}
