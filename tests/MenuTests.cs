using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void J1_MenuStartsUpWithTheSavedProgress()
    {
        PlayerPrefs.SetInt("Level1", 3);
        PlayerPrefs.SetInt("Level2", 2);
        PlayerPrefs.SetInt("Level16", 1);
        PlayerPrefs.SetInt("LevNo", 6);
        PlayerPrefs.SetInt("SuperLevNo", 17);
        PlayerPrefs.SetInt("Spacial", 1);
        LevelManager.CurrentLevCounter = 7;
        Load(0);
        var home = Find<HomeButton>();

        Assert.Equal("200", home.HomeCoinsTxt.text);
        Assert.Equal(5, PlayerPrefs.GetInt("TotalStarsArea1"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalStarsArea2"));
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
}
