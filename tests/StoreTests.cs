/*
 * Exercises the in-game store and ad gating through the EngineTest harness: scenes are loaded,
 * components found, frames stepped, and results read back from PlayerPrefs, the engine log and the
 * ad singletons' request counters. The first fact presses every buy button, expects each to be
 * logged as a failed purchase, then hands one purchase straight to ProcessPurchase. A theory maps
 * each product id to the PlayerPrefs key and value it should set. Two helpers return home by
 * different routes so ad requests can be counted per route, and a last fact checks that the intro
 * camera sweep waits while an ad is flagged open.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : EngineTest
{
    [Fact]
    public void J12_StoreAnswersUnpaidAndADeliveredPurchaseGrantsItsProduct()
    {
        var log = new StringWriter();
        // Routing the engine log into a StringWriter lets the assertions below search the text for
        // failure messages.
        Engine.log = log;
        Load(0);
        var purchaser = Find<Purchaser>();
        foreach (var buy in new Action[] { purchaser.BuyCarPack1, purchaser.BuyCarPack2, purchaser.BuyICarPack3, purchaser.BuyICarPack4,
            purchaser.BuyICarPack5, purchaser.BuyICarPack6, purchaser.BuySpacialOffer7, purchaser.BuyUnlockAllCars8, purchaser.BuyUnlockAllLevelsRookie9,
            purchaser.BuyUnlockAllLevelsProfessional10, purchaser.BuyUnlockAllProfessionMode11, purchaser.BuyRemoveAds12, purchaser.BuyUnlockFullGame13 })
            buy();
        // The ids are checked in a different order from the buttons because Contains only tests
        // presence anywhere in the log.
        foreach (var id in new[] { "pack6_coins", "pack5_coins", "pack4_coins", "pack3_coins", "pack2_coins", "pack1_coins", "special_offer",
            "unlock_allcars", "unlock_alllevels_rookie", "unlock_alllevels_professional", "unlock_professional_mode", "remove_ads", "fullgame_removeads" })
            Assert.Contains("OnPurchaseFailed: FAIL. Product: '" + id + "'", log.ToString());
        // With every buy failed, no purchase is processed, the coin balance stays at 200 and NoAds
        // stays 0.
        Assert.DoesNotContain("ProcessPurchase", log.ToString());
        Assert.Equal(200, PlayerPrefs.GetInt("Tcoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("NoAds"));

        purchaser.ProcessPurchase(new PurchaseEventArgs(new Product("remove_ads", "remove_ads")));
        var home = Find<HomeButton>();
        Assert.Equal(1, PlayerPrefs.GetInt("NoAds"));
        Assert.False(home.removeadsbtn.activeSelf);
        // NoAds reads 1 straight after the purchase and 2 after one frame, so the frame step is
        // needed before the second assertion.
        Engine.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("NoAds"));
        Find<RemoveAdsMenu>().HomeCashStoreShow();
        Assert.True(home.cashStoreAdsFree.activeSelf && !home.scoreobj.activeSelf);
    }

    [Theory]
    [InlineData("pack6_coins", "Tcoins", 1000000)]
    [InlineData("pack5_coins", "Tcoins", 500000)]
    [InlineData("pack4_coins", "Tcoins", 100000)]
    [InlineData("pack3_coins", "Tcoins", 50000)]
    [InlineData("pack2_coins", "Tcoins", 10000)]
    [InlineData("pack1_coins", "Tcoins", 1000)]
    [InlineData("special_offer", "Bike5", 1)]
    [InlineData("unlock_allcars", "UnlockAll", 1)]
    [InlineData("unlock_alllevels_rookie", "LevNo", 15)]
    [InlineData("unlock_alllevels_professional", "SuperLevNo", 45)]
    [InlineData("unlock_professional_mode", "UnlockProfMode", 1)]
    [InlineData("remove_ads", "NoAds", 1)]
    [InlineData("fullgame_removeads", "SuperLevNo", 25)]
    [InlineData("unknown_product", "Tcoins", 0)]
    public void Purchaser_EachProductGrantsWhatItSays(string product, string key, int value)
    {
        // The freshly filled purchaser gets one frame before ProcessPurchase is called on it.
        var purchaser = Engine.Fill(new GameObject("Purchaser").AddComponent<Purchaser>());
        Engine.Frame();
        // Even unknown_product returns Complete; its row expects Tcoins to remain 0.
        Assert.Equal(PurchaseProcessingResult.Complete, purchaser.ProcessPurchase(new PurchaseEventArgs(new Product(product, product))));
        Assert.Equal(value, PlayerPrefs.GetInt(key));
    }

    static void HomeFromPause()
    {
        // Resetting the counter makes Load(1) start at the first level.
        LevelManager.CurrentLevCounter = 0;
        Load(1);
        Find<PauseMenu>().LoadLev(0);
        Engine.Frames(2);
    }

    static void HomeFromCompletePanel()
    {
        FinishLevel(0, 20);
        Engine.Frame();
        Find<LoadLevel>().LoadLev(0);
        Engine.Frames(2);
    }

    [Fact]
    public void J13_AdsAreAskedForOnlyWithoutNoAds()
    {
        HomeFromPause();
        // The pause route asks chart_Ads once, while the complete-panel route asks Admob instead
        // and chart_Ads reads 0 again.
        Assert.Equal(1, chart_Ads.chart_AdsInstance.asked);
        Assert.Equal(0, AdmobManagerAds.Admob_AdsInstance.asked);
        HomeFromCompletePanel();
        Assert.Equal(0, chart_Ads.chart_AdsInstance.asked);
        Assert.Equal(1, AdmobManagerAds.Admob_AdsInstance.asked);
        var home = Find<HomeButton>();
        home.StartPlayBtn();
        Assert.Equal(2, AdmobManagerAds.Admob_AdsInstance.asked);

        home.GameAds1();
        Assert.Equal("https://play.google.com/store/apps/details?id=com.example.bikegame", Engine.openedURLs[0]);
        // Once s1Link is set, GameAds1 opens that link rather than the default store page, and
        // Exit_Ads counts one click.
        Sprite_Saver._Instance.s1Link = "https://ads.example/offer";
        home.GameAds1();
        Assert.Equal("https://ads.example/offer", Engine.openedURLs[1]);
        Assert.Equal(1, Find<Exit_Ads>().clicks);

        // With NoAds set, the combined count stays at the 2 it already had after StartPlayBtn and
        // LevelBackBtn, and reads 0 after both return routes.
        PlayerPrefs.SetInt("NoAds", 1);
        home.StartPlayBtn();
        home.LevelBackBtn();
        Assert.Equal(2, AdmobManagerAds.Admob_AdsInstance.asked + chart_Ads.chart_AdsInstance.asked);
        HomeFromPause();
        HomeFromCompletePanel();
        Assert.Equal(0, AdmobManagerAds.Admob_AdsInstance.asked + chart_Ads.chart_AdsInstance.asked);
    }

    [Fact]
    public void CameraLerpSR_IntroSweepHoldsWhileAnAdIsOpen()
    {
        // While isAdsOpenedON is true the field of view holds at 60 for 60 frames; clearing it
        // lets the sweep move below 60.
        LevelManager.isAdsOpenedON = true;
        LevelManager.CurrentLevCounter = 0;
        Load(1);
        Engine.Frames(60);
        Assert.Equal(60, Camera.main.fieldOfView);
        LevelManager.isAdsOpenedON = false;
        Engine.Frames(60);
        Assert.True(Camera.main.fieldOfView < 60);
    }
}
