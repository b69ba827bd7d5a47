/*
 * Checks the level menus through the EngineTest harness: each test seeds PlayerPrefs, loads a
 * scene or builds components by hand, advances time with Engine.Frame, and then asserts on
 * sprites, active screens, saved keys and the loaded scene. Load(0) opens the menu scene, and an
 * Application.loadedLevel of 1 shows that a level was started. LevelManager.CurrentLevCounter
 * holds that level's zero-based index. Progress lives in keys such as LevNo, SuperLevNo, LevelN
 * and LevBestTimeN, so tests set them before loading and read them afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelMenuTests : EngineTest
{
    [Fact]
    public void LevelPanel_LastOpenLevelKeepsTheOpenSpriteOfTheCar()
    {
        // With LevNo 4 and biketype 1, the loop below expects buttons 0 to 2 to show carsUI[0] and
        // buttons 3 to 7 to show carsUI[1].
        PlayerPrefs.SetInt("LevNo", 4);
        PlayerPrefs.SetInt("biketype", 1);
        Load(0);
        var panel = new GameObject("VehiclePanel").AddComponent<SwipeLevels>();
        panel.allLevObjs = new GameObject[8];
        for (int i = 0; i < 8; i++)
            panel.allLevObjs[i] = Button("CAR" + (i + 1));
        panel.buttonImg = Sprites(30);
        var cars = new GameObject("Cars").AddComponent<ChangeLeveCars>();
        cars.carsUI = Sprites(6);
        // One frame lets both newly added components act before the button sprites are read.
        Engine.Frame();

        for (int i = 0; i < 8; i++)
            Assert.Same(cars.carsUI[i < 3 ? 0 : 1], panel.allLevObjs[i].GetComponent<Button>().image.sprite);

        // TextShowSR goes on button 2, the last one with carsUI[0], and on button 4. Only button 2
        // is expected to take buttonImg[2]; button 4 keeps carsUI[1].
        var shown = panel.allLevObjs[2].AddComponent<TextShowSR>();
        var closed = panel.allLevObjs[4].AddComponent<TextShowSR>();
        Engine.Frame();
        Assert.Same(panel.buttonImg[2], shown.GetComponent<Button>().image.sprite);
        Assert.Same(cars.carsUI[1], closed.GetComponent<Button>().image.sprite);
    }

    [Fact]
    public void SelectLevel_ShowsTheStarsOfTheFinishedLevel()
    {
        // FinishLevel(0, 75) is expected to leave 2 stars in Level1. The CashManager theory in
        // ParkingTests puts 75 seconds between the 3-star 60 and the 2-star 90.
        FinishLevel(0, 75);
        Assert.Equal(2, PlayerPrefs.GetInt("Level1"));
        Load(0);
        var button = new GameObject("Lev1").AddComponent<SelectLevel>();
        button.StarSp = Sprites(2);
        Engine.Fill(button);
        Engine.Frame();

        // With Level1 at 2, the first two star images take StarSp[0] and the third takes
        // StarSp[1].
        Assert.Same(button.StarSp[0], button.star1.sprite);
        Assert.Same(button.StarSp[0], button.star2.sprite);
        Assert.Same(button.StarSp[1], button.star3.sprite);
    }

    [Fact]
    public void J5_PlayModeAndAreaOpenTheLevelPagesOrTheFreeRide()
    {
        Load(0);
        var home = Find<HomeButton>();
        var areas = Find<NextLevelSR>();
        // PlayModeFinder(false) picks time attack; the later call with true picks free ride, after
        // which the same area buttons start a level instead of opening pages.
        home.PlayModeFinder(false);
        Assert.Equal("TIME ATTACK", home.modetext.text);
        Assert.True(home.StarNote1.activeSelf);
        // The first area opens LevelsObj on its first page, AllLevelsMenu[0], and hides StageObj.
        areas.SelectLevArComunnity();
        Assert.True(home.LevelsObj.activeSelf && !home.StageObj.activeSelf && areas.AllLevelsMenu[0].activeSelf);
        Assert.Equal("TIME ATTACK > ROOKIE MODE", areas.modetxt.text);
        // Paging forward swaps page 0 for page 1 and replays the Menues[2] tween, which is seen as
        // DORestart in lastPlayed.
        areas.LoadNextLevMenu();
        Assert.True(areas.AllLevelsMenu[1].activeSelf && !areas.AllLevelsMenu[0].activeSelf);
        Assert.Equal("DORestart", areas.Menues[2].lastPlayed);
        areas.LoadPrevLevMenu();
        Assert.True(areas.AllLevelsMenu[0].activeSelf && !areas.AllLevelsMenu[1].activeSelf);

        // With no stars saved, the second area stays shut: inappObj opens and AllLevelsMenu[3]
        // stays hidden.
        areas.SelectLevArSuperMarket();
        Assert.True(areas.inappObj.activeSelf);
        Assert.False(areas.AllLevelsMenu[3].activeSelf);

        home.PlayModeFinder(true);
        Assert.Equal("FREE RIDE", home.modetext.text);
        // In free ride the second area loads scene 1 on the next frame at counter 13 and saves
        // 50.07 as playerX.
        areas.SelectLevArSuperMarket();
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(13, LevelManager.CurrentLevCounter);
        Assert.Equal(50.07f, PlayerPrefs.GetFloat("playerX"));
    }

    [Fact]
    public void NextLevelSR_SecondAreaOpensWith30StarsInTheFirst()
    {
        // Ten levels at 3 stars each give the 30 stars that open the second area on
        // AllLevelsMenu[3] in professional mode, without inappObj.
        for (int i = 1; i <= 10; i++)
            PlayerPrefs.SetInt("Level" + i, 3);
        Load(0);
        var areas = Find<NextLevelSR>();
        areas.SelectLevArSuperMarket();
        Assert.True(areas.AllLevelsMenu[3].activeSelf && !areas.inappObj.activeSelf);
        Assert.Equal("TIME ATTACK > PROFESSIONAL MODE", areas.modetxt.text);
        areas.LoadNextLevMenu();
        Assert.True(areas.AllLevelsMenu[4].activeSelf && !areas.AllLevelsMenu[3].activeSelf);
    }

    [Fact]
    public void J6_LevelGridShowsProgressAndOpensOnlyOpenLevels()
    {
        // With LevNo 3 the grid treats Level3 as open and Level4 as locked: its lock image shows
        // and its name is hidden.
        PlayerPrefs.SetInt("LevNo", 3);
        PlayerPrefs.SetInt("Level1", 3);
        // The best time is shown as minutes and seconds. Here 75 / 60 = 1 and 75 % 60 = 15, which
        // gives Best Time - 01 : 15.
        PlayerPrefs.SetInt("LevBestTime1", 75);
        Load(0);
        Find<NextLevelSR>().SelectLevArComunnity();
        Engine.Frame();
        var level1 = GameObject.Find("Level1").GetComponent<LevelSelectionSR>();
        Assert.All(new[] { level1.star1, level1.star2, level1.star3 }, star => Assert.Same(level1.StarSp[0], star.sprite));
        Assert.Equal("Best Time - 01 : 15", level1.bestTimeTxt.text);
        Assert.True(level1.bestTimeTxt.gameObject.activeSelf);
        Assert.False(level1.lockImg.gameObject.activeSelf);
        var level4 = GameObject.Find("Level4").GetComponent<LevelSelectionSR>();
        Assert.True(level4.lockImg.gameObject.activeSelf && !level4.levelName.activeSelf);

        // LoadLev takes the zero-based counter. The locked Level4 (3) leaves scene 0 loaded, while
        // Level3 (2) loads scene 1 with CurrentLevCounter 2.
        level4.LoadLev(3);
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
        GameObject.Find("Level3").GetComponent<LevelSelectionSR>().LoadLev(2);
        // The loading screen referenced by Level1 is already active right after Level3's click,
        // one frame before scene 1 loads.
        Assert.True(level1.loadingObj.activeSelf);
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(2, LevelManager.CurrentLevCounter);
    }

    [Fact]
    public void LevelSelectionSR_BestTimeUnderTenSecondsGetsALeadingZero()
    {
        PlayerPrefs.SetInt("LevNo", 2);
        // Both parts are padded to two digits: 245 seconds is 4 minutes and 5 seconds, giving 04 :
        // 05, and 7 seconds gives 00 : 07.
        PlayerPrefs.SetInt("LevBestTime1", 245);
        PlayerPrefs.SetInt("LevBestTime2", 7);
        Load(0);
        Find<NextLevelSR>().SelectLevArComunnity();
        Engine.Frame();
        Assert.Equal("Best Time - 04 : 05", GameObject.Find("Level1").GetComponent<LevelSelectionSR>().bestTimeTxt.text);
        Assert.Equal("Best Time - 00 : 07", GameObject.Find("Level2").GetComponent<LevelSelectionSR>().bestTimeTxt.text);
    }

    [Fact]
    public void LevelSelectionSR_SecondAreaLevelsNeedTheStarsOrTheUnlock()
    {
        // Level 17 is the second child of AllLevelsMenu[3] and uses counter 16. SuperLevNo 17
        // alone, with no stars in the first area, does not let it load.
        PlayerPrefs.SetInt("SuperLevNo", 17);
        Load(0);
        var level17 = Find<NextLevelSR>().AllLevelsMenu[3].transform.GetChild(1).GetComponent<LevelSelectionSR>();
        level17.LoadLev(16);
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);

        // UnlockProfMode 2 lets the same click load scene 1 at counter 16 without the stars.
        PlayerPrefs.SetInt("UnlockProfMode", 2);
        level17.LoadLev(16);
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(16, LevelManager.CurrentLevCounter);
    }

    [Fact]
    public void MenuSr_CarouselTurnsByTheButtonsPlaceAndController()
    {
        // Three buttons form a ring, and only the first gets the Button3 controller.
        var carousel = new GameObject("Carousel").transform;
        var buttons = new menuSr[3];
        for (int i = 0; i < 3; i++)
        {
            var button = new GameObject("CAR" + (i + 1));
            button.transform.parent = carousel;
            button.AddComponent<Animator>().runtimeAnimatorController = (RuntimeAnimatorController)Resources.Load("Button" + (i == 0 ? "3" : ""));
            buttons[i] = button.AddComponent<menuSr>();
        }
        for (int i = 0; i < 3; i++)
        {
            // Each button points animObj1 at the next button and animObj2 at the one after. For i
            // = 2, (2 + 1) % 3 = 0 and (2 + 2) % 3 = 1, which closes the ring.
            buttons[i].animObj1 = buttons[(i + 1) % 3].gameObject;
            buttons[i].animObj2 = buttons[(i + 2) % 3].gameObject;
        }
        Engine.Frame();
        // leftMove moves the first button to sibling index 1, sets the static isLeft flag, and
        // hands the Button1, Button2 and Button controllers to the three buttons in order.
        buttons[0].leftMove();

        Assert.Equal(1, buttons[0].transform.GetSiblingIndex());
        Assert.True(menuSr.isLeft);
        Assert.Equal("Button1", buttons[0].GetComponent<Animator>().runtimeAnimatorController.name);
        Assert.Equal("Button2", buttons[1].GetComponent<Animator>().runtimeAnimatorController.name);
        Assert.Equal("Button", buttons[2].GetComponent<Animator>().runtimeAnimatorController.name);
    }

    [Fact]
    public void LockLevel_LocksTheLevelsNotYetSavedAndKeepsTheSaves()
    {
        // Tcoins 500 and level1:3 are existing saves that LockLevel must leave as they are.
        // level1:1 is expected to stay unset, while level1:2 and level1:8 get created.
        PlayerPrefs.SetInt("Tcoins", 500);
        PlayerPrefs.SetInt("level1:3", 1);
        new GameObject("Lock").AddComponent<LockLevel>();
        Engine.Frame();
        Assert.Equal(500, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("level1:3"));
        Assert.False(PlayerPrefs.HasKey("level1:1"));
        Assert.True(PlayerPrefs.HasKey("level1:2") && PlayerPrefs.HasKey("level1:8"));
    }

    [Fact]
    public void CarLoading_LoadsTheChosenLevelIntoThePlayScene()
    {
        var loading = Engine.Fill(new GameObject("CarLoading").AddComponent<CarLoading>());
        // timeScale starts at 0 so the test can see LoadLev put it back to 1.
        Time.timeScale = 0;
        // The loading page shows at once, and scene 1 loads with counter 4 on the next frame.
        loading.LoadLev(4);
        Assert.True(loading.loadingPage.activeSelf);
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(4, LevelManager.CurrentLevCounter);
        Assert.Equal(1, Time.timeScale);
    }
}
