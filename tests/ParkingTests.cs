using UnityEngine;
using Xunit;

public class ParkingTests : EngineTest
{
    [Fact]
    public void J7_ParkingTheCarCompletesTheLevel()
    {
        Load(0);
        LevelManager.CurrentLevCounter = 0;
        Load(1);
        Engine.Frames(70 * 60);
        ParkCar();
        Engine.Frames(4);

        Assert.True(Destination.isLevelComplete);
        var timer = Find<ScoreManager>().timer;
        Engine.Frames(60);
        Assert.Equal(timer, Find<ScoreManager>().timer);
        Assert.Equal(2, PlayerPrefs.GetInt("Level1"));
        Assert.Equal((int)timer, PlayerPrefs.GetInt("LevBestTime1"));
        Assert.Equal(200 + 10 + 50, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevNo"));
        var panel = Find<LoadLevel>();
        Assert.Equal(new[] { "$ 0", "$ 10", "$ 0", "$ 50", "$ 60" }, System.Array.ConvertAll(panel.levcp, t => t.text));
        Assert.True(panel.stars[1].activeSelf && !panel.stars[2].activeSelf);
        Assert.True(Find<SoundController>().audioSources[0].isPlaying);

        panel.LoadLev(1);
        Engine.Frame();
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(Destination.isLevelComplete);
    }
}
