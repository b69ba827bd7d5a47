/*
 * Exercises the main menu scene: start-up from saved progress, the back key's walk through nested
 * screens, the cash store's return path, starter coins, sound settings and music muting. Most
 * tests load scene 0, find HomeButton or the other menu components, and drive them through public
 * methods or through Engine.KeyUp(KeyCode.Escape) followed by a frame. They then assert which
 * screen objects are active. Statics such as PauseMenu.isOptionMenu, homebuttonscripts.isHomepage
 * and SoundManager.isGameSound carry state between the menu scripts and tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void J1_MenuStartsUpWithTheSavedProgress()
    {
        // Area star totals are summed from the LevelN keys: Level1 3 + Level2 2 = 5 for area 1,
        // and Level16 1 for area 2.
        PlayerPrefs.SetInt("Level1", 3);
        PlayerPrefs.SetInt("Level2", 2);
        PlayerPrefs.SetInt("Level16", 1);
        PlayerPrefs.SetInt("LevNo", 6);
        PlayerPrefs.SetInt("SuperLevNo", 17);
        // Spacial 1 is expected to hide the offer button, keep remove-ads visible, and show the
        // success prompt until OkPromptOffer closes it.
        PlayerPrefs.SetInt("Spacial", 1);
        // The counter is zero-based, so 7 reads as LEVEL 08.
        LevelManager.CurrentLevCounter = 7;
        Load(0);
        var home = Find<HomeButton>();

        Assert.Equal("200", home.HomeCoinsTxt.text);
        Assert.Equal(5, PlayerPrefs.GetInt("TotalStarsArea1"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalStarsArea2"));
        // The expected 25 is 30 minus the 5 stars of area 1.
        Assert.Equal("25", Find<StarCountSR>().RemStars.text);
        Assert.Equal("Welcome Guest", home.userTxtHome.text);
        Assert.Equal("LEVEL 08", home.levelnotxt.text);
        Assert.Equal("5 / 15", home.CommunityTxt.text);
        Assert.Equal("1 / 10", home.SuperMarketTxt.text);
        Assert.False(home.spacialofferBtn.activeSelf);
        Assert.True(home.removeadsbtn.activeSelf);
        Assert.True(home.spacialofferSuccess.activeSelf);
        home.OkPromptOffer();
        Engine.Frame();
        Assert.False(home.spacialofferSuccess.activeSelf);
    }

    [Fact]
    public void J2_BackKeyAndMenuButtons()
    {
        Load(0);
        var home = Find<HomeButton>();
        // soundMenu opens settings and sets PauseMenu.isOptionMenu. The first back press returns
        // to HomeObj, and the second opens the exit menu in its place.
        home.soundMenu();
        Assert.True(home.soundObj.activeSelf && PauseMenu.isOptionMenu);
        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.False(home.soundObj.activeSelf);
        Assert.True(home.HomeObj.activeSelf);

        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.True(home.exitMenu.activeSelf);
        Assert.False(home.HomeObj.activeSelf);
        home.cancelMenu();
        Assert.False(home.exitMenu.activeSelf);
        Assert.True(home.HomeObj.activeSelf);

        home.ExitMenu();
        Assert.True(home.exitMenu.activeSelf);
        // Exactly one of the five background images is expected to be active while the exit menu
        // is open.
        Assert.Single(new[] { home.BgImg1, home.BgImg2, home.BgImg3, home.BgImg4, home.BgImg5 }, bg => bg.activeSelf);
        // Both links are expected in Engine.openedURLs in call order, privacy first.
        home.showPrivacyMenu();
        home.MoreApp();
        Assert.Equal(new[] { "http://privacy.example/privacy-policy.html", "https://play.google.com/store/apps/developer?id=Example+Game+Studio" }, Engine.openedURLs);
        // quietgame is expected to ask the application to quit, which the harness records in
        // quitAsked.
        home.quietgame();
        Assert.True(Engine.quitAsked);
    }

    [Fact]
    public void HomeButton_BackKeyClosesSettingsBeforeLevelsThenStepsBackToTheExitMenu()
    {
        Load(0);
        var home = Find<HomeButton>();
        // The test starts on LevelsObj with settings open on top. Each back press then steps one
        // screen back: settings, then levels, stage, play mode and select, then home, and finally
        // the exit menu.
        home.HomeObj.SetActive(false);
        home.LevelsObj.SetActive(true);
        home.soundMenu();
        var screens = new System.Collections.Generic.List<string>();
        for (int press = 0; press < 6; press++)
        {
            Engine.KeyUp(KeyCode.Escape);
            Engine.Frame();
            // Joins the names of the active screens. HomeObj is not in the list, so the empty
            // entry after SelecObj is the home screen.
            screens.Add(string.Join(",", new[] { home.soundObj, home.LevelsObj, home.StageObj, home.PlayModeObj, home.SelecObj, home.exitMenu }
                .Where(screen => screen.activeSelf).Select(screen => screen.name)));
        }
        Assert.Equal(new[] { "LevelsObj", "StageObj", "PlayModeObj", "SelecObj", "", "exitMenu" }, screens);
        Assert.False(home.HomeObj.activeSelf);
    }

    [Fact]
    public void HomeButton_CashStoreReturnsToTheScreenItWasOpenedFrom()
    {
        Load(0);
        var home = Find<HomeButton>();
        // MenuCounterUpdated1 records where the store was opened from. With 2, the back key
        // returns to PlayModeObj; with 1, CashStoreBackMenu returns to SelecObj.
        home.MenuCounterUpdated1(2);
        home.showScore();
        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.False(home.scoreobj.activeSelf);
        Assert.True(home.PlayModeObj.activeSelf);

        // NoAds 2 puts the second case on the cashStoreAdsFree screen, which CashStoreBackMenu is
        // expected to hide.
        PlayerPrefs.SetInt("NoAds", 2);
        home.MenuCounterUpdated1(1);
        home.cashStoreAdsFree.SetActive(true);
        home.CashStoreBackMenu();
        Assert.False(home.cashStoreAdsFree.activeSelf);
        Assert.True(home.SelecObj.activeSelf);
    }

    [Fact]
    public void HomeButton_StarterCoinsOnlyBeforeAnyPurchaseAndSuperLevNoFloor()
    {
        // A fresh save gets 200 starter coins, and SuperLevNo is raised to 15. Once Bike3 marks a
        // purchase, a zero balance stays at 0 on the next load.
        Load(0);
        Assert.Equal(200, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(15, PlayerPrefs.GetInt("SuperLevNo"));
        Assert.Equal("0 / 10", Find<HomeButton>().SuperMarketTxt.text);

        PlayerPrefs.SetInt("Tcoins", 0);
        PlayerPrefs.SetInt("Bike3", 1);
        Load(0);
        Assert.Equal(0, PlayerPrefs.GetInt("Tcoins"));
    }

    [Fact]
    public void BackKeyScripts_ToggleTheirAlert()
    {
        // Both alerts start hidden. One Escape press opens both, and a second press made with
        // timeScale 0 closes both and puts timeScale back to 1.
        var exitAlert = new GameObject("ExitAlert");
        exitAlert.SetActive(false);
        var home = new GameObject("Home").AddComponent<homebuttonscripts>();
        home.exitAlert = exitAlert;
        var pauseAlert = new GameObject("PauseAlert");
        pauseAlert.SetActive(false);
        new GameObject("Exit").AddComponent<ExitMenu>().pauseAlert = pauseAlert;
        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.True(exitAlert.activeSelf && pauseAlert.activeSelf);

        Time.timeScale = 0;
        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.False(exitAlert.activeSelf || pauseAlert.activeSelf);
        Assert.Equal(1, Time.timeScale);
        home.BackButton();
        Assert.True(exitAlert.activeSelf);
        // CancelMenu hides the exit alert and leaves the static isHomepage flag false.
        home.CancelMenu();
        Assert.False(exitAlert.activeSelf || homebuttonscripts.isHomepage);
    }

    [Fact]
    public void J3_SoundSettingsStopAndPlayMusicVehicleAndClicks()
    {
        // The settings screen opens with gameON shown and gameOFF hidden.
        Load(0);
        var home = Find<HomeButton>();
        home.soundMenu();
        Engine.Frame();
        var sound = home.soundObj.GetComponent<SoundManager>();
        Assert.True(sound.gameON.activeSelf && !sound.gameOFF.activeSelf);
        var music = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        // The extra playing AudioSource checks that the vehicle switch reaches sources other than
        // the camera's.
        var engine = new GameObject("Engine").AddComponent<AudioSource>();
        engine.Play();
        var clicks = Find<SoundController>();

        // gameSoundON and vehicleSoundON switch sound off: the OFF markers show, music and the
        // extra source stop, and the click sound stays silent. The two OFF methods turn everything
        // back on.
        sound.gameSoundON();
        sound.vehicleSoundON();
        Engine.Frame();
        Assert.True(sound.gameOFF.activeSelf && sound.vehicleOFF.activeSelf);
        Assert.False(music.isPlaying || engine.isPlaying);
        clicks.PlayButtonClickSound();
        Assert.False(clicks.audioSources[0].isPlaying);

        sound.gameSoundOFF();
        sound.vehicleSoundOFF();
        Engine.Frame();
        Assert.True(music.isPlaying && engine.isPlaying);
        // Both index statics are expected back at 0 once music and vehicle sound are on again.
        Assert.Equal(0, PauseMenu.gameIndex1 + PauseMenu.soundIndex);
        clicks.PlayButtonClickSound();
        Assert.True(clicks.audioSources[0].isPlaying);
    }

    [Fact]
    public void SoundOff_StopsTheMusicWhereTheMenuOrLevelsLoad()
    {
        // With isGameSound set, the camera music is off after the menu loads. It is stopped again
        // after one CarLoading frame even though it was restarted, and it is off in scene 1 too.
        SoundManager.isGameSound = true;
        Load(0);
        var music = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        Assert.False(music.isPlaying);
        music.Play();
        new GameObject("CarLoading").AddComponent<CarLoading>();
        Engine.Frame();
        Assert.False(music.isPlaying);
        LevelManager.CurrentLevCounter = 0;
        Load(1);
        Assert.False(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().isPlaying);
    }
}
