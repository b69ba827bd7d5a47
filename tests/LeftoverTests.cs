/*
 * Exercises several scripts on objects built by hand rather than loaded from a scene. The first
 * test runs the track pieces, a bike circling a centre, a light, a pointer follower, a GUI bar,
 * power gauges and best-score texts, then checks each one after a set number of frames. The second
 * test checks which objects outlive a scene load and the screen orientation left afterwards.
 */
using UnityEngine;
using Xunit;

public class LeftoverTests : EngineTest
{
    [Fact]
    public void J14_TrackRotatorsPointerBarGaugesAndScores()
    {
        var car = new GameObject("Car") { tag = "MainPlayer" }.AddComponent<Collider>();
        var piece1 = new GameObject("Track1") { tag = "track1" };
        var piece2 = new GameObject("Track2") { tag = "track2" };
        piece1.transform.position = new Vector3(0, 0, 500);
        piece2.SetActive(false);
        foreach (var piece in new[] { piece1, piece2 })
        {
            var track = piece.AddComponent<trackbuild>();
            track.trackObj1 = piece1.transform;
            track.trackObj2 = piece2.transform;
        }
        // The car entering the first piece turns the second piece on and places it 1610 behind:
        // 500 - 1610 = -1110 on z.
        piece1.SendMessage("OnTriggerEnter", car);
        Assert.True(piece2.activeSelf);
        Assert.Equal(500 - 1610, piece2.transform.position.z);
        // The second trigger moves the first piece another 1610 back, to -1110 - 1610 = -2720, so
        // the two pieces leapfrog.
        piece2.SendMessage("OnTriggerEnter", car);
        Assert.Equal(500 - 2 * 1610, piece1.transform.position.z);

        var bike = new GameObject("Bike").AddComponent<BIkeRotation>();
        bike.target = new GameObject("Centre").transform;
        bike.transform.position = new Vector3(10, 0, 0);
        var light = new GameObject("Light").AddComponent<LightBlinkSR>();
        var camera = new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var pointer = new GameObject("Pointer").AddComponent<TouchMovement>();
        // (640, 360) is the middle of the 1280 by 720 screen, where the follower ends at x 0 and z
        // 1.
        Engine.mousePosition = new Vector3(640, 360, 0);
        var bar = Engine.Fill(new GameObject("Bar").AddComponent<Progress>());
        bar.barDisplay = 0.5f;
        var gauges = Engine.Fill(new GameObject("Gauges").AddComponent<FillPowerUps>(), 3);
        var hidden = Engine.Fill(new GameObject("Hidden").AddComponent<FillPowerUps>(), 3);
        gauges.AllPowers = new[] { gauges, hidden };
        hidden.AllPowers = new FillPowerUps[0];
        Engine.Frames(30);
        // The second gauge set is switched off between the two runs. Its fills stay at 0, while
        // those of the set listing both sets reach 1.
        hidden.gameObject.SetActive(false);
        Engine.Frames(30);

        // Over 60 frames the bike has turned 2 degrees about the centre in the negative direction.
        // Its y angle therefore reads 358, and its point at x 10 has swung to z = 10 sin 2°, about
        // 0.35.
        Assert.Equal(358, bike.transform.eulerAngles.y, 1);
        Assert.Equal(10 * System.Math.Sin(2 * System.Math.PI / 180), bike.transform.position.z, 2);
        Assert.Equal(10, light.transform.eulerAngles.y, 1);
        Assert.Equal(1, pointer.transform.position.z, 3);
        Assert.Equal(0, pointer.transform.position.x, 3);
        Assert.Equal(new Rect(100, 40, 100, 100), Engine.guiBoxes[1].Value);
        Assert.Same(bar.fullTex, Engine.guiBoxes[1].Key);
        Assert.All(gauges.power1Fill, gauge => Assert.Equal(1, gauge.fillAmount, 3));
        Assert.All(hidden.power1Fill, gauge => Assert.Equal(0, gauge.fillAmount));
        // On a phone with no finger down the follower goes on following the pointer.
        Application.platform = RuntimePlatform.Android;
        Engine.mousePosition = new Vector3(0, 360, 0);
        Engine.Frame();
        Assert.True(pointer.transform.position.x < 0);

        // This board wakes while no scores are saved. The second board is made only after BScore
        // and BScore1 are set.
        var unplayed = Engine.Fill(new GameObject("Scores").AddComponent<BestScoreSR>());
        Engine.Frame();
        PlayerPrefs.SetFloat("BScore", 120);
        PlayerPrefs.SetFloat("BScore1", 90);
        var played = Engine.Fill(new GameObject("Scores").AddComponent<BestScoreSR>());
        Engine.Frame();
        Assert.Equal(" NOT PLAY YET!", unplayed.scoretext6.text);
        // Each saved score shows as its rank, a dot and four spaces. The third line stays empty
        // without a third score, and the not-played text is switched off.
        Assert.Equal(new[] { "1.    120", "2.    90", "" }, new[] { played.scoretext1.text, played.scoretext2.text, played.scoretext3.text });
        Assert.False(played.scoretext6.enabled);
    }

    [Fact]
    public void ScreenAndTerrainObjects_OutliveSceneLoadsAndFixLandscape()
    {
        var screen = new GameObject("Screen").AddComponent<ScreenRotationSR>();
        var terrain = new GameObject("Terrain").AddComponent<TerrrainSR>();
        var other = new GameObject("Other");
        // Screen and Terrain outlive Load(0), while the plain Other object does not.
        Load(0);
        Assert.Same(screen.gameObject, GameObject.Find("Screen"));
        Assert.Same(terrain.gameObject, GameObject.Find("Terrain"));
        Assert.Null(GameObject.Find("Other"));
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
        Assert.True(Screen.autorotateToLandscapeLeft && Screen.autorotateToLandscapeRight && !Screen.autorotateToPortrait);
    }
}
