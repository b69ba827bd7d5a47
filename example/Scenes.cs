using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds the game's two scenes in code, as the engine would load them: the real scripts on plain
/// objects, with the references between them set. Build index 0 is the menu, 1 the play scene that
/// plays every level. Fields that only need some object to point at are left to Engine.Fill.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Runs on every load: build index 0 builds the menu, any other index the play scene.
        // Calling Register twice would build each scene twice.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.buildIndex == 0)
                Menu();
            else
                Play();
        };
    }

    static GameObject Make(string name, Transform parent = null, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.parent = parent;
        return gameObject;
    }

    static void CameraAndSound(params System.Type[] scripts)
    {
        var camera = Make("Main Camera", null, "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>().Play();
        foreach (var script in scripts)
            camera.AddComponent(script);
        Engine.Fill(Make("SoundController").AddComponent<SoundController>());
    }

    public static void Menu()
    {
        CameraAndSound();
        var ads = Make("Ads");
        ads.AddComponent<chart_Ads>();
        ads.AddComponent<AdmobManagerAds>();
        ads.AddComponent<Exit_Ads>();
        ads.AddComponent<Sprite_Saver>();

        var home = Engine.Fill(Make("HomeButton").AddComponent<HomeButton>());
        // These fields are set by Fill, so switching them on must come after it.
        foreach (var shown in new[] { home.HomeObj, home.HomePageCarObj, home.spacialofferBtn, home.UnlockAll, home.FullUnlockBtn, home.removeadsbtn, home.UnlockProfmode })
            shown.SetActive(true);
        Engine.Fill(Make("Starcount").AddComponent<StarCountSR>());
        Engine.Fill(home.soundObj.AddComponent<SoundManager>());

        var garage = Make("Garage").AddComponent<SwipeSimpleCS>();
        // These need the home's own cars and panels, not just some object, so they are set here
        // rather than left to Fill.
        garage.AllBikes = home.AllCars;
        garage.CashstoreObj = home.scoreobj;
        garage.CashstoreFreeObj = home.cashStoreAdsFree;
        garage.SelecObj = home.SelecObj;
        Engine.Fill(garage);

        var store = Make("CashStoreButton").AddComponent<RemoveAdsMenu>();
        store.cashStoreObj = home.scoreobj;
        store.cashStoreFreedObj = home.cashStoreAdsFree;
        Engine.Fill(store);
        var purchaser = Make("Purchaser").AddComponent<Purchaser>();
        purchaser.toHideMenuObj = new[] { home.removeadsbtn, home.spacialofferBtn };
        Engine.Fill(purchaser);

        var areas = Make("Areas").AddComponent<NextLevelSR>();
        areas.Menues = new DG.Tweening.DOTweenAnimation[10];
        areas.LevelsObj = home.LevelsObj;
        areas.StagesObj = home.StageObj;
        areas.UnlockAllLevRookie = home.UnlockAllLevRookie;
        areas.UnlockAllLevProf = home.UnlockAllLevProf;
        for (int i = 0; i < 10; i++)
            areas.Menues[i] = Make("Menues" + i).AddComponent<DG.Tweening.DOTweenAnimation>();
        Engine.Fill(areas);
        // One loading object and fill image serve all 25 levels; the object starts hidden.
        var loading = Make("Loading");
        loading.SetActive(false);
        var fill = loading.AddComponent<UnityEngine.UI.Image>();
        // 25 levels, five per area: (i - 1) / 5 puts Level1 to Level5 under AllLevelsMenu[0] and
        // Level21 to Level25 under [4]. AllLevelsMenu comes from the Fill above, so that call must
        // come first.
        for (int i = 1; i <= 25; i++)
        {
            var level = Make("Level" + i, areas.AllLevelsMenu[(i - 1) / 5].transform).AddComponent<LevelSelectionSR>();
            level.StarSp = new[] { new Sprite { name = "star" }, new Sprite { name = "noStar" } };
            level.loadingObj = loading;
            level.fillImage = fill;
            Engine.Fill(level);
        }
    }

    public static void Play()
    {
        CameraAndSound(typeof(CameraLerpSR));
        var sweep = Object.FindObjectOfType<CameraLerpSR>();
        sweep.lerpSR = sweep;
        sweep.transform.position = new Vector3(0, 40, -60);
        var playerCamera = Make("PlayerCamera").AddComponent<RCCCarCamera>();
        playerCamera.enabled = false;
        sweep.cameraSR = playerCamera;
        // The loop below writes indices 0 to 24, one camera pose per level, and relies on Fill
        // having made 25 entries.
        Engine.Fill(sweep, 25);
        for (int i = 0; i < 25; i++)
        {
            sweep.playerCamPos[i].position = new Vector3(0, 5, -10);
            sweep.playerCamPos[i].rotation = Quaternion.Euler(12, 0, 0);
            sweep.ParkCamPos[i].position = new Vector3(0, 30, -20);
            sweep.ParkCamPos[i].rotation = Quaternion.Euler(60, 0, 0);
        }

        var cars = Make("AllCars");
        // Five cars, Car0 to Car4, in child order; ParkCar and Program reach the chosen one by
        // GetChild(biketype). A biketype outside 0 to 4 leaves every car inactive.
        for (int i = 0; i < 5; i++)
        {
            var car = Make("Car" + i, cars.transform, "MainPlayer");
            car.AddComponent<Rigidbody>();
            car.AddComponent<RCCCarControllerV2>();
            // Front must be child 0 and Rear child 1, because ParkCar picks the collider by that
            // index.
            Make("Front", car.transform, "Front").AddComponent<Collider>();
            Make("Rear", car.transform, "Rear").AddComponent<Collider>();
            car.SetActive(i == PlayerPrefs.GetInt("biketype"));
        }
        Engine.Fill(Make("LevelManager").AddComponent<LevelManager>());
        Make("ScoreManager").AddComponent<ScoreManager>();
        Make("CashManager").AddComponent<CashManager>();

        var complete = Make("LevelComplete");
        complete.SetActive(false);
        Engine.Fill(complete.AddComponent<LoadLevel>(), 5);
        var parkHere = new Material { name = "ParkHere" };
        var board = new Material { name = "ParkingBoard" };
        var boardImages = new Texture[] { new Texture { name = "Park" }, new Texture { name = "Reverse" }, new Texture { name = "Almost" }, new Texture { name = "Parked" } };
        foreach (var side in new[] { "Left", "Right", "Up", "Down" })
        {
            // The Left and Right bays are tagged Front and the Up and Down bays Rear, matching the
            // collider ParkCar reports to each.
            var bay = Make(side, null, side == "Left" || side == "Right" ? "Front" : "Rear").AddComponent<ParkDestination>();
            bay.levcompObj = complete;
            bay.parkhereObj = parkHere;
            bay.parkingboadobj = board;
            bay.boadimages = boardImages;
        }

        // One pause panel, shared by the pause menu and the pause button, starting hidden.
        var pausePanel = Make("PausePanel");
        pausePanel.SetActive(false);
        var pause = Make("PauseMenu").AddComponent<PauseMenu>();
        pause.pauseObj = pausePanel;
        Engine.Fill(pause);
        Engine.Fill(pause.soundObj.AddComponent<SoundManager>());
        var pauseButton = Make("PauseButton").AddComponent<InputControllerSR>();
        pauseButton.pauseObj = pausePanel;
        Engine.Fill(pauseButton);
        var gamePage = Make("GamePage");
        gamePage.AddComponent<Animator>().enabled = false;
        Engine.Fill(gamePage.AddComponent<GamePageSR>());
    }

    /// <summary>The chosen car's Front and Rear colliders stay in the four bay triggers, as the engine
    /// reports a car standing in the bay.</summary>
    public static Rigidbody ParkCar()
    {
        var car = GameObject.Find("AllCars").transform.GetChild(PlayerPrefs.GetInt("biketype"));
        foreach (var side in new[] { "Left", "Right", "Up", "Down" })
            GameObject.Find(side).SendMessage("OnTriggerStay", car.GetChild(side == "Left" || side == "Right" ? 0 : 1).GetComponent<Collider>());
        return car.GetComponent<Rigidbody>();
    }
}
