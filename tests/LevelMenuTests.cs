using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelMenuTests : EngineTest
{
    [Fact]
    public void LevelPanel_LastOpenLevelKeepsTheOpenSpriteOfTheCar()
    {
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
        Engine.Frame();

        for (int i = 0; i < 8; i++)
            Assert.Same(cars.carsUI[i < 3 ? 0 : 1], panel.allLevObjs[i].GetComponent<Button>().image.sprite);
    }

    [Fact]
    public void SelectLevel_ShowsTheStarsOfTheFinishedLevel()
    {
        FinishLevel(0, 75);
        Assert.Equal(2, PlayerPrefs.GetInt("Level1"));
        Load(0);
        var button = new GameObject("Lev1").AddComponent<SelectLevel>();
        button.StarSp = Sprites(2);
        Engine.Fill(button);
        Engine.Frame();

        Assert.Same(button.StarSp[0], button.star1.sprite);
        Assert.Same(button.StarSp[0], button.star2.sprite);
        Assert.Same(button.StarSp[1], button.star3.sprite);
    }
}
