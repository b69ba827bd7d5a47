/*
 * Covers play in scene 1: crashes and the failed screen, checkpoints and rings, the pause and
 * option menus, retry and home, the intro camera sweep, the reverse gear, camera views and the
 * menu camera. Play sets LevelManager.CurrentLevCounter and loads scene 1. Most tests then pass
 * time with Engine.Frames, fire triggers with SendMessage, and read the shared statics on
 * Destination, PauseMenu, CameraLerpSR and ReverseGearSR. Several checks expect Time.timeScale and
 * AudioListener.pause to be put back by the methods under test.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class PlayTests : EngineTest
{
    /// <summary>
    /// The counter is set before loading so that scene 1 starts on that level.
    /// </summary>
    static void Play(int counter)
    {
        LevelManager.CurrentLevCounter = counter;
        Load(1);
    }

    [Fact]
    public void J9_CrashBlastsThenRunsTheFailedScreenAndStoresReturnToIt()
    {
        Play(0);
        // The hit collider sits on Bumper, under Body, under the car. The wall is expected to
        // reach the car from it: the car controller is disabled and the blast moves to the car's z
        // of 7.
        var car = GameObject.Find("AllCars").transform.GetChild(0);
        car.position = new Vector3(3, 0, 7);
        var body = new GameObject("Body");
        body.transform.parent = car;
        var bumper = new GameObject("Bumper");
        bumper.transform.parent = body.transform;
        var blast = new GameObject("Blast");
        // The blast lasts 2 s. The failed screen's animator is still off after 60 frames and turns
        // on after 121, together with AudioListener.pause.
        blast.AddComponent<ParticleSystem>().duration = 2;
        blast.SetActive(false);
        var wall = Engine.Fill(new GameObject("Wall").AddComponent<BlastSr>());
        wall.blastObj = blast.transform;
        wall.blastBurnObj.gameObject.SetActive(false);
        wall.levFailedObj = GameObject.Find("GamePage");
        wall.playerObj = car.gameObject;
        Engine.Frame();

        wall.gameObject.SendMessage("OnTriggerEnter", bumper.AddComponent<Collider>());
        Assert.False(car.GetComponent<RCCCarControllerV2>().enabled);
        Assert.Equal(7f, blast.transform.position.z);
        Assert.True(blast.activeSelf && wall.blastBurnObj.gameObject.activeSelf);
        Engine.Frames(60);
        var failed = wall.levFailedObj.GetComponent<Animator>();
        Assert.False(failed.enabled);
        Engine.Frames(61);
        Assert.True(failed.enabled && AudioListener.pause);

        var store = Engine.Fill(new GameObject("RemoveAds").AddComponent<RemoveAdsMenu>());
        // The store opened from the failed screen goes back to levelFailedObj after a purchase.
        // With isFreeRideActive set, cancelling goes to levelFailedFreeObj instead.
        store.getCoinsShow();
        Assert.True(store.cashStoreObj.activeSelf && !store.gameObject.activeSelf);
        store.puchasedButtons();
        Assert.True(store.levelFailedObj.activeSelf && !store.cashStoreObj.activeSelf);
        HomeButton.isFreeRideActive = true;
        store.gameObject.SetActive(true);
        store.CancelMenu();
        Assert.True(store.levelFailedFreeObj.activeSelf && !store.gameObject.activeSelf);
    }

    [Fact]
    public void Destination_CheckpointsPassedInOrderCompleteTheLevel()
    {
        Play(0);
        // Both checkpoints share one material, which is cyan after the first frame.
        var material = new Material();
        var first = new GameObject("Check1").AddComponent<CheckPoints>();
        var second = new GameObject("Check2").AddComponent<CheckPoints>();
        first.CheckPointMatetial = second.CheckPointMatetial = material;
        var finish = new GameObject("Destination").AddComponent<Destination>();
        finish.levComObj = new GameObject("Won");
        finish.levComObj.SetActive(false);
        Engine.Frame();
        Assert.Equal(Color.cyan, material.color);

        // Hitting Check2 first turns the material red without completing. The following hit on
        // Check1 completes the level, shows levComObj and saves LevNo 1.
        second.gameObject.SendMessage("OnTriggerEnter", new GameObject("Car").AddComponent<Collider>());
        Engine.Frame();
        Assert.False(Destination.isLevelComplete);
        Assert.Equal(Color.red, material.color);
        first.gameObject.SendMessage("OnTriggerEnter", new GameObject("Car").AddComponent<Collider>());
        Engine.Frame();
        Assert.True(Destination.isLevelComplete && finish.levComObj.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("LevNo"));
    }

    [Fact]
    public void RingCompt_OpensThePanelAfterItsCountUnlessTheLevelFailed()
    {
        // While isLevelFailed is set, two seconds of frames leave the panel closed. One frame
        // after it is cleared, the panel opens and isLevelComplete is set.
        var panel = new GameObject("Done");
        panel.SetActive(false);
        new GameObject("Ring").AddComponent<RingCompt>().levelcomptObj = panel;
        Destination.isLevelFailed = true;
        Engine.Frames(20, 0.1f);
        Assert.False(panel.activeSelf);
        Destination.isLevelFailed = false;
        Engine.Frame();
        Assert.True(panel.activeSelf && Destination.isLevelComplete);
    }

    [Fact]
    public void J10_PauseOpensDuringPlayAndResumeRestoresIt()
    {
        // A pause press is refused before the intro sweep ends. After 8 * 60 frames the same press
        // opens pauseObj, sets isPauseMenu, pauses audio and replays the pause tween.
        Play(0);
        var pauseButton = Find<InputControllerSR>();
        var pause = Find<PauseMenu>();
        pauseButton.OnPointerDown(new PointerEventData());
        pause.pauseMenu();
        Assert.False(pause.pauseObj.activeSelf);
        Engine.Frames(8 * 60);
        Assert.True(CameraLerpSR.islerpCompleted);

        pauseButton.OnPointerDown(new PointerEventData());
        Assert.True(pause.pauseObj.activeSelf && PauseMenu.isPauseMenu && AudioListener.pause);
        Assert.Equal("DORestart", pauseButton.pausemenuAnim.lastPlayed);
        // The pause tween's completion sets timeScale to 0, and opening options puts it back to 1.
        new GameObject("PauseTween").AddComponent<Onanimationcompt>().oncomplision();
        Assert.Equal(0, Time.timeScale);
        pause.optionMenu();
        Assert.True(pause.soundObj.activeSelf && PauseMenu.isOptionMenu);
        Assert.Equal("DORestart", LevelManager.StaticInstance.SoundAnimObj.lastPlayed);
        Assert.Equal(1, Time.timeScale);

        // ResumeMenu and GameOverSr.onPauseComp are each expected to raise Time.timeScale from 0
        // back to 1.
        Time.timeScale = 0;
        pause.ResumeMenu();
        Assert.False(pause.pauseObj.activeSelf || PauseMenu.isPauseMenu || AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
        Time.timeScale = 0;
        new GameObject("GameOver").AddComponent<GameOverSr>().onPauseComp();
        Assert.Equal(1, Time.timeScale);
        AudioListener.pause = true;
        // gotoHome loads scene 0 on the next frame and clears AudioListener.pause.
        Find<GamePageSR>().gotoHome();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(AudioListener.pause);
    }

    [Fact]
    public void PauseOptions_SoundTogglesStopAndPlayTheCarAndTheMusic()
    {
        Play(0);
        var pause = Find<PauseMenu>();
        pause.optionMenu();
        var sound = pause.soundObj.GetComponent<SoundManager>();
        var music = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        var car = GameObject.Find("Car0").AddComponent<AudioSource>();
        car.Play();

        // Inside a level, vehicleSoundON stops the Car0 source but not the music, and gameSoundON
        // stops the music. The two OFF calls start both again, with the indexes back at 0.
        sound.vehicleSoundON();
        Engine.Frame();
        Assert.True(!car.isPlaying && music.isPlaying);
        sound.gameSoundON();
        Engine.Frame();
        Assert.False(music.isPlaying);
        sound.vehicleSoundOFF();
        sound.gameSoundOFF();
        Engine.Frame();
        Assert.True(car.isPlaying && music.isPlaying);
        Assert.Equal(0, PauseMenu.gameIndex1 + PauseMenu.soundIndex);
    }

    [Fact]
    public void Pause_RefusedOnceTheLevelHasEnded()
    {
        // After FinishLevel, even with the sweep done, a pause press and pauseMenu leave pauseObj
        // closed and isPauseMenu false.
        FinishLevel(0, 20);
        Engine.Frames(8 * 60);
        Assert.True(CameraLerpSR.islerpCompleted && Destination.isLevelComplete);
        Find<InputControllerSR>().OnPointerDown(new PointerEventData());
        Find<PauseMenu>().pauseMenu();
        Assert.False(Find<PauseMenu>().pauseObj.activeSelf || PauseMenu.isPauseMenu);
    }

    [Fact]
    public void LoadLev_RetryAndHomeClearTheResultFlags()
    {
        // retrylev reloads scene 1 and clears isLevelFailed. HomePage1 loads scene 0 and clears
        // isLevelComplete, isPauseMenu and AudioListener.pause.
        Play(3);
        var loader = new GameObject("Loader").AddComponent<LoadLev>();
        Destination.isLevelFailed = true;
        loader.retrylev();
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(Destination.isLevelFailed);

        loader = new GameObject("Loader").AddComponent<LoadLev>();
        Destination.isLevelComplete = PauseMenu.isPauseMenu = AudioListener.pause = true;
        loader.HomePage1();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(Destination.isLevelComplete || PauseMenu.isPauseMenu || AudioListener.pause);
    }

    [Fact]
    public void J11_IntroSweepHandsOverThenGearAndCameraViewsSwitch()
    {
        Play(0);
        var sweep = Find<CameraLerpSR>();
        // Thirty frames into the sweep the field of view is near 50. After 8 * 60 more, the sweep
        // hands over to cameraSR, disables itself and sets islerpCompleted.
        Engine.Frames(30);
        Assert.InRange(Camera.main.fieldOfView, 49, 51);
        Engine.Frames(8 * 60);
        Assert.True(sweep.cameraSR.enabled && !sweep.enabled && CameraLerpSR.islerpCompleted);

        var gear = Button("Gear").AddComponent<ReverseGearSR>();
        gear.gearSP = Sprites(2);
        Engine.Frame();
        var body = GameObject.Find("AllCars").transform.GetChild(0).GetComponent<Rigidbody>();
        // Reverse engages only at low speed: at 3 on z showReverse is refused. At 0.5 it sets
        // isReverseGear and shows gearSP[1], and showReverseButton puts gearSP[0] back.
        body.velocity = new Vector3(0, 0, 3);
        gear.showReverse();
        Assert.False(ReverseGearSR.isReverseGear);
        body.velocity = new Vector3(0, 0, 0.5f);
        gear.showReverse();
        Assert.True(ReverseGearSR.isReverseGear);
        Assert.Same(gear.gearSP[1], gear.GetComponent<Button>().image.sprite);
        gear.showReverseButton();
        Assert.Same(gear.gearSP[0], gear.GetComponent<Button>().image.sprite);

        // The orbit camera starts disabled. The first CameraViewChange enables it at the follow
        // camera's position and yaw (z 7, y angle 30) and disables the follow camera; the second
        // switches back.
        var orbit = new GameObject("Orbit").AddComponent<RCCCameraOrbit>();
        var views = new GameObject("Views").AddComponent<ChangeCamView>();
        Engine.Frame();
        Assert.False(orbit.enabled);
        sweep.cameraSR.transform.position = new Vector3(5, 6, 7);
        sweep.cameraSR.transform.eulerAngles = new Vector3(20, 30, 0);
        views.CameraViewChange();
        Assert.True(orbit.enabled && !sweep.cameraSR.enabled);
        Assert.Equal(7, orbit.transform.position.z);
        Assert.Equal(30, orbit.transform.eulerAngles.y, 2);
        views.CameraViewChange();
        Assert.True(sweep.cameraSR.enabled && !orbit.enabled);

        // ChangeColorSR tints the horn button red on press and white on release.
        var horn = Button("Horn");
        horn.AddComponent<ChangeColorSR>().onDwonButton();
        Assert.Equal(Color.red, horn.GetComponent<Image>().color);
        horn.GetComponent<ChangeColorSR>().onUPButton();
        Assert.Equal(Color.white, horn.GetComponent<Image>().color);
        var select = new GameObject("Select").AddComponent<ButtonSelSR>();
        select.buttonObj = Button("Car").GetComponent<Button>();
        select.buttonSP = Sprites(1)[0];
        select.setButtonSel();
        Assert.Same(select.buttonSP, select.buttonObj.image.sprite);
    }

    [Fact]
    public void TopViewCameraSR_LeavesExactlyOneCameraOn()
    {
        // With biketype 1, each showTopView call swaps between Car1's camera and the main camera.
        // playerCam[0] stays enabled throughout.
        PlayerPrefs.SetInt("biketype", 1);
        var main = new GameObject("Main");
        main.AddComponent<Camera>();
        var top = new GameObject("Top").AddComponent<TopViewCameraSR>();
        top.mainCameraObj = main;
        top.playerCam = new[] { new GameObject("Car0").AddComponent<Camera>(), new GameObject("Car1").AddComponent<Camera>() };
        top.showTopView();
        Assert.True(!top.playerCam[1].enabled && main.GetComponent<Camera>().enabled);
        top.showTopView();
        Assert.True(top.playerCam[1].enabled && !main.GetComponent<Camera>().enabled);
        Assert.True(top.playerCam[0].enabled);
    }

    [Fact]
    public void CamLerps_MenuCameraGlidesToTheGarageAndShowsTheCar()
    {
        // With both lerp flags set, the camera glides toward targetSelCamPos. The car is still
        // hidden after 30 frames and shown after 180, with the camera at about x 10.
        var lerp = Engine.Fill(new GameObject("MenuCamera").AddComponent<CamLerps>());
        lerp.targetSelCamPos.position = new Vector3(10, 4, -6);
        lerp.targetMainCamPos.position = new Vector3(-20, 4, 0);
        CamLerps.isCamLerptoSel = CamLerps.isCamLerptoMain = true;
        Engine.Frames(30);
        Assert.False(lerp.carObj.activeSelf);
        Engine.Frames(150);
        Assert.True(lerp.carObj.activeSelf);
        Assert.Equal(10, lerp.transform.position.x, 1);
    }

    [Fact]
    public void HomeAnimation_ClipsChainForwardAndBackThroughTheNextButton()
    {
        // onAnimComptBack sets isPlayBack on btn1, and onAnimCompt clears it. On an object named
        // Exit, onAnimCompt clears both CamLerps flags; on Right with biketype 4, onAnimComptBack
        // leaves isSelectBack false.
        var next = new GameObject("Option").AddComponent<Animator>();
        var banner = new GameObject("Banner").AddComponent<HomeAnimation>();
        banner.btn1 = next;
        banner.onAnimComptBack();
        Assert.True(next.GetBool("isPlayBack"));
        banner.onAnimCompt();
        Assert.False(next.GetBool("isPlayBack"));

        CamLerps.isCamLerptoSel = CamLerps.isCamLerptoMain = true;
        new GameObject("Exit").AddComponent<HomeAnimation>().onAnimCompt();
        Assert.False(CamLerps.isCamLerptoSel || CamLerps.isCamLerptoMain);

        PlayerPrefs.SetInt("biketype", 4);
        var right = new GameObject("Right").AddComponent<HomeAnimation>();
        right.btn1 = next;
        right.onAnimComptBack();
        Assert.False(next.GetBool("isSelectBack"));
    }

    [Fact]
    public void CameraLR_StepsThroughTheWaypointsOnlyInOrder()
    {
        // Six points sit 10 units apart on z, and after one frame the target is named 1. A trigger
        // from an object named 2 is ignored. One named 1 moves the target to 2 at z 10, and 60
        // frames bring the rig to between z 5 and 10.
        var rig = new GameObject("Rig").AddComponent<CameraLR>();
        rig.lerpObjs = new Transform[6];
        for (int i = 0; i < 6; i++)
        {
            rig.lerpObjs[i] = new GameObject("Point" + i).transform;
            rig.lerpObjs[i].position = new Vector3(0, 0, i * 10);
        }
        rig.targetObj = new GameObject("Target").transform;
        Engine.Frame();
        Assert.Equal("1", rig.targetObj.name);

        rig.gameObject.SendMessage("OnTriggerEnter", new GameObject("2").AddComponent<Collider>());
        Assert.Equal("1", rig.targetObj.name);
        rig.gameObject.SendMessage("OnTriggerEnter", new GameObject("1").AddComponent<Collider>());
        Assert.Equal("2", rig.targetObj.name);
        Assert.Equal(10, rig.targetObj.position.z);
        Engine.Frames(60);
        Assert.InRange(rig.transform.position.z, 5, 10);
    }
}
