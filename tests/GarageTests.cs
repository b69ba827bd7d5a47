/*
 * Drives the garage scene at build index 0 through its browse, buy and paint controls, checking
 * PlayerPrefs keys and which objects end up shown. The chosen car is kept in "biketype" as an
 * index from 0 to 4 that wraps both ways. A bought car sets a "Bike" key numbered one above that
 * index. Prefs that should steer how the scene starts are set before Load, so the scene reads them
 * as it wakes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests : EngineTest
{
    [Fact]
    public void J4_GarageBrowsesBuysAndPaintsTheCar()
    {
        Load(0);
        var garage = Find<SwipeSimpleCS>();
        garage.NextBike();
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("biketype"));
        Assert.Equal("3000", garage.buyTxt.text);
        Assert.Equal("CRASH COUNT : 4", garage.crashcount.text);
        Assert.True(garage.BuyBtnObj.activeSelf && !garage.SelcBtnObj.activeSelf);
        Assert.Equal(new[] { false, true, false, false, false }, garage.AllBikes.Select(car => car.activeSelf));

        // Taking the 3000 price of car 1 from 3500 coins leaves 500, and the purchase is stored
        // under Bike2.
        PlayerPrefs.SetInt("Tcoins", 3500);
        garage.BuyBikeMenu();
        Assert.Equal(500, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Bike2"));
        Assert.True(garage.SelcBtnObj.activeSelf && garage.buyPromptShowObj.activeSelf);

        var paint = new GameObject("3").AddComponent<ChangeMaterials>();
        // Thirteen distinct shades of red make every newcolor entry different, so the assert shows
        // exactly which entry reached materials[1].
        paint.newcolor = Enumerable.Range(0, 13).Select(i => new Color(i / 13f, 0, 0)).ToArray();
        Engine.Fill(paint);
        paint.changeCol();
        Assert.Equal(paint.newcolor[2], paint.materials[1].color);
        paint.customizationshow();
        Assert.True(paint.colorObj.activeSelf);
        Assert.Equal("DORestart", paint.ColorAnimObj.lastPlayed);

        var shown = new GameObject("Shown").AddComponent<OncomptSR>();
        shown.Vehicles = garage.AllBikes;
        // Car 3 is switched on by hand, and onAnimCompt must leave only the stored car, index 1,
        // shown.
        garage.AllBikes[3].SetActive(true);
        shown.onAnimCompt();
        Assert.Equal(new[] { false, true, false, false, false }, garage.AllBikes.Select(car => car.activeSelf));
    }

    [Fact]
    public void SwipeSimpleCS_NextAndPrevWrapOverFiveCars()
    {
        PlayerPrefs.SetInt("biketype", 4);
        Load(0);
        var garage = Find<SwipeSimpleCS>();
        // Index 4 plus one wraps to 0, and going back from 0 wraps to 4 again.
        garage.NextBike();
        Assert.Equal(0, PlayerPrefs.GetInt("biketype"));
        Assert.True(garage.SelcBtnObj.activeSelf);
        garage.PrevsBike();
        Assert.Equal(4, PlayerPrefs.GetInt("biketype"));
        Assert.Equal(10000, PlayerPrefs.GetInt("buytxt"));
    }

    [Fact]
    public void SwipeSimpleCS_TooFewCoinsKeepThemAndOpenTheStoreOfTheAdsChoice()
    {
        PlayerPrefs.SetInt("biketype", 3);
        Load(0);
        var garage = Find<SwipeSimpleCS>();
        PlayerPrefs.SetInt("Tcoins", 6999);
        // 6999 coins are too few for car 3. The coins are kept, nothing is recorded under Bike4,
        // and the cash store opens instead of the select panel.
        garage.BuyBikeMenu();
        Assert.Equal(6999, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Bike4"));
        Assert.True(garage.CashstoreObj.activeSelf && !garage.SelecObj.activeSelf);

        garage.CashstoreObj.SetActive(false);
        // With NoAds at 2, the same failed purchase opens CashstoreFreeObj instead.
        PlayerPrefs.SetInt("NoAds", 2);
        garage.BuyBikeMenu();
        Assert.True(garage.CashstoreFreeObj.activeSelf && !garage.CashstoreObj.activeSelf);
    }

    [Fact]
    public void CarSelectSR_WrapsUntilTheCarIsOnTheGround()
    {
        var cars = Enumerable.Range(0, 5).Select(i => new GameObject("Car" + i)).ToArray();
        var prev = new GameObject("Prev").AddComponent<CarSelectSR>();
        prev.AllCarObj = cars;
        Engine.Frame();
        // Pressing from counter 0 wraps to 4, shows only car 4, and leaves car 0 raised to y 32.
        prev.changeCar();
        Assert.Equal(4, CarSelectSR.counter);
        Assert.Equal(new[] { false, false, false, false, true }, cars.Select(car => car.activeSelf));
        Assert.Equal(32f, cars[0].transform.position.y);

        CarSelectSR.isreadytoSelectCar = true;
        prev.changeCar();
        Assert.Equal(4, CarSelectSR.counter);
        // The next press moves from 4 to 3 only after the ground has received OnCollisionEnter.
        new GameObject("Ground").AddComponent<CarGroundSr>().gameObject.SendMessage("OnCollisionEnter", new Collision());
        prev.changeCar();
        Assert.Equal(3, CarSelectSR.counter);
    }
}
