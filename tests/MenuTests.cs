/*
 * Walks the menu flow from the loader and intro to the map, boxes, shop, settings, reset, credits
 * and final screens, checking scene changes, shown texts and saved prefs. Box tests pay with scrap
 * or an ad and then play the key game, whose result decides whether the level advances.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void StartFillsTheLoaderThenPlaysTheIntroThenOpensTheMap()
    {
        Start();
        Run("wait 0.2");
        Assert.Equal("Loader", SceneManager.current);
        Assert.Equal(1f, Get<Slider>("Loader/Slider").value);
        // The loader fills its slider and marks the save as made before the intro plays.
        Assert.Equal(1, Pref("saved"));
        Run("wait 1");
        Assert.Equal("Intro", SceneManager.current);
        Assert.True(GM.SM.musicSource.isPlaying);
        // The intro runs about 13 seconds before it opens the Menu scene by itself.
        Run("wait 13");
        Assert.Equal("Menu", SceneManager.current);
        Assert.Equal("0", Text("Map/Scrap"));
    }

    [Fact]
    public void SkipLeavesTheIntroForTheMap()
    {
        Start();
        Run("scene Intro", "wait 2", "tap Intro.Skip", "wait 0.6");
        Assert.Equal("Menu", SceneManager.current);
    }

    [Fact]
    public void MapShowsTheSavedProgressAndSaveOpensTheBattle()
    {
        Start("scrap=1500", "box=1", "boss=1", "level=10");
        Run("scene Menu", "wait 0.1");
        // 1500 scrap is shortened to 1.5K, and the box, boss and level prefs light the indicators
        // and place the boss marker on Point14.
        Assert.Equal("1.5K", Text("Map/Scrap"));
        Assert.True(Obj("UpgradeIndicator").activeSelf && Obj("BoxIndicator").activeSelf && Obj("MenuIndicator").activeSelf);
        Assert.True(Obj("BossMarker").activeSelf);
        Assert.Equal(Obj("Point14").transform.localPosition, Obj("BossMarker").transform.localPosition);
        Assert.Equal(new[] { "2.0 sec.", "+" }, new[] { Text("Spell1"), Text("Spell2") });
        Run("tap Map.Save", "wait 0.6");
        Assert.Equal("Game", SceneManager.current);
    }

    [Fact]
    public void BoxPaidWithScrapOpensAndTheKeyGameCompletesTheLevel()
    {
        Start("scrap=500");
        Run("scene Menu", "wait 0.1", "tap Map.Boxes");
        Assert.True(Obj("Boxes").activeInHierarchy);
        Assert.False(Obj("Map").activeInHierarchy);
        // Opening the boxes screen grants the 50 crashes the info text names, so 500 scrap becomes
        // 550.
        Assert.Equal(550, Pref("scrap"));
        Assert.Equal("You have been present 50 crashes and item 1 - Find and get gift!", Text("Boxes/Info"));
        Run("wait 0.1", "tap Boxes.Move", "wait 1.5", "tap Boxes.Close_Dialog", "wait 1.5");
        Assert.True(Obj("Boxes/Dialog").activeSelf);
        Assert.Equal("100", Text("Boxes/Dialog/Cost"));
        Run("tap Boxes.Open_Dialog");
        // The box costs 100, taking 550 to 450.
        Assert.Equal(450, Pref("scrap"));
        Run("wait 7");
        Assert.Equal(2, GM.newItemId);
        Assert.Equal(1, SO.boxes[0].awards[0].status);
        Assert.Equal("Mining complete! You have been awarding item 1 and 50 crashes!", Text("Boxes/Result"));
        var key = Get<Key>("Key1");
        // Stopping the arrow within 8 units of the line wins the key game and raises the saved
        // level to 1.
        Until(() => Mathf.Abs(key.arrow.position.x - key.line.position.x) < 8f, 2f);
        Run("tap Key1.Stop");
        Assert.Equal(1, Pref("level"));
        Assert.Equal(2, Pref("newItemId"));
        Run("wait 0.6");
        Assert.True(Obj("Map").activeInHierarchy);
    }

    [Fact]
    public void BoxShortOfScrapOffersTheAdWhichOpensItAndAMissedKeyFails()
    {
        Start("curStage=7");
        Run("scene Menu", "wait 0.1", "tap Map.Boxes", "wait 0.1", "tap Boxes.Move", "wait 1.5", "tap Boxes.Open_Dialog");
        Assert.Equal("Watch ad and open the box for free!", Text("Boxes/Watch"));
        // Only the 50 granted crashes are left, which is below the 100 cost, so the dialog offers
        // an ad instead.
        Assert.Equal(50, Pref("scrap"));
        Run("tap Boxes.ShowAd", "wait 7");
        Assert.Equal(1, Pref("ads"));
        Assert.Equal(2, GM.newItemId);
        var key = Get<Key>("Key2");
        // Stopping more than 20 units off the line fails: the level stays 0 while temp_score
        // counts the try.
        Until(() => Mathf.Abs(key.arrow.position.x - key.line.position.x) > 20f, 1f);
        Run("tap Key2.Stop");
        Assert.Equal(1, GM.temp_score);
        Assert.Equal(0, Pref("level"));
        Assert.Equal(2, Pref("newItemId"));

        var awards = SO.boxes[1].awards;
        // Box 1's awards are shared static data. They are emptied to show a crashes-only result
        // and put back in finally so that later tests see the real list.
        SO.boxes[1].awards = new SO.AwardInfo[0];
        try
        {
            Start("level=1");
            Run("scene Menu", "wait 0.1", "tap Map.Boxes", "wait 0.1", "tap Boxes.Move", "wait 1.5", "tap Boxes.Open_Dialog", "tap Boxes.ShowAd", "wait 7");
            Assert.Equal("Mining complete! You have been awarding 100 crashes!", Text("Boxes/Result"));
            Assert.Equal(1, Pref("newItemId"));
        }
        finally
        {
            SO.boxes[1].awards = awards;
        }
    }

    [Fact]
    public void ShopIsUnpaidAndAFailedPurchaseShowsAMessage()
    {
        Start("language=1");
        Run("scene Menu", "tap Shop.SetActive true", "wait 0.1");
        Assert.Equal(new[] { "RADAR", "BUY" }, new[] { Text("Shop/RadarText"), Text("Shop/Buy") });
        Assert.True(Obj("BtnBuy").activeSelf);
        // Nothing is paid here, so the purchase fails, shows a message and leaves isRadar at 0.
        Run("tap Shop.Buy_radar " + ScreenShop.radar_id);
        Assert.True(Obj("Message").activeSelf);
        Assert.Equal("PURCHASE FAILED", Text("MessageText"));
        Assert.Equal(0, Pref("isRadar"));
        PlayerPrefs.SetInt("ads", 2);
        Run("tap Shop.Move", "wait 2.1");
        Assert.Equal("watched 2 / 0", Text("Shop/Ads"));
    }

    [Fact]
    public void APaidPurchaseSavesTheRadar()
    {
        Start();
        Run("scene Menu", "tap Shop.SetActive true", "wait 0.1");
        // A purchase result built for the radar product is fed straight to ProcessPurchase, which
        // saves isRadar.
        var product = new Product { definition = new ProductDefinition { id = ScreenShop.radar_id } };
        Get<ScreenShop>("Shop").ProcessPurchase(new PurchaseEventArgs(product));
        Assert.Equal(1, Pref("isRadar"));
    }

    [Fact]
    public void SettingsChangeTheVolumesAndLanguageAndTheNextStartReadsThem()
    {
        Start();
        Run("scene Menu", "tap Settings.Init", "tap Settings.Min_Mus", "tap Settings.Min_Mus", "tap SoundSlider.value 0.3", "tap Settings.En");
        // Music at 0.8 plays at 0.56 and a sound slider of 0.3 plays at 0.21, both 0.7 of the
        // setting.
        Assert.Equal(0.56f, GM.SM.musicSource.volume, 3);
        Assert.Equal(0.21f, GM.SM.channel_1.volume, 3);
        Assert.Equal("SETTINGS", Text("Settings/Name"));
        Run("tap Settings.Close");
        // Restart reads the saved volumes and language back.
        Restart();
        Run("wait 0.2");
        Assert.Equal(0.8f, GM.musVolume, 3);
        Assert.Equal(0.21f, GM.SM.channel_1.volume, 3);
        Assert.Equal(1, Pref("language"));
    }

    [Fact]
    public void ResetYesWipesTheProgressAndNoCloses()
    {
        Start("scrap=900", "stat_jaw=3");
        Run("scene Menu", "tap Settings.Init", "tap Settings.Open_Reset_Data");
        Assert.Equal("ВНИМАНИЕ", Text("Reset/Attention"));
        Run("tap Reset.Touch_No");
        Assert.False(Obj("Reset").activeSelf);
        Run("tap Settings.Open_Reset_Data", "tap Reset.Touch_Yes", "wait 0.6");
        // Yes deletes the scrap key and resets the stats, and the map then shows 0 scrap.
        Assert.False(PlayerPrefs.HasKey("scrap"));
        Assert.Equal(0, Pref("stat_jaw"));
        Assert.Equal("0", Text("Map/Scrap"));
    }

    [Fact]
    public void CreditsRateOpensTheStorePage()
    {
        Start("language=1");
        Run("scene Menu", "tap Credits.Init", "tap Credits.Open_Rate");
        Assert.Equal("RATE US", Text("Credits/Rate"));
        Assert.Contains("OpenURL market://details?id=com.examplestudio.toomba\n", Log);
    }

    [Fact]
    public void FinalRunsTheDinoAndTheEggThenOpensTheMap()
    {
        Start();
        Run("scene Menu", "tap Final.SetActive true", "wait 0.25");
        Assert.True(Obj("Congratulations").transform.localScale.x > 1.1f);
        // The current GameManager is kept so the test can see that ToMap replaces it with a new
        // one.
        var menu = GM;
        Run("tap Final.ToMap", "wait 0.45");
        // ToMap runs the dino, moves the egg to P2 and opens it before the map shows.
        Assert.Equal("Run", Get<Animator>("Final/Dino").state);
        Assert.Equal(Obj("Final/P2").transform.localPosition, Obj("Final/Egg").transform.localPosition);
        Assert.Equal("Open", Get<Animator>("Final/Egg").state);
        Run("wait 0.2");
        Assert.NotSame(menu, GM);
        Assert.True(Obj("Map").activeInHierarchy);
    }
}
