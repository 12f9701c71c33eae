/*
 * Checks the coin buttons and rewards against a fresh game each time: which ad call each button
 * makes, that video rewards pay only once the SDK's onAdClick callback arrives, what SetCoins
 * saves, shows, plays and counts, and that a new load of the scripts reads the saved total back.
 * Calls and coin amounts are read right after each step with no frames played between, so each
 * result comes from that step alone.
 */
using System.Runtime.Loader;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CoinTests
{
    static AdBtns Buttons => Object.FindObjectOfType<AdBtns>();

    [Theory]
    [InlineData("GetFreeCoins", 200)]
    [InlineData("GetFreeCoinsOff", 0)]
    public void FreeCoinsButtonsShowInterstitial2AndHideThePanel(string button, int coins)
    {
        Game.Start("分果");
        // Drops the init calls made by the start and its first frame, so only the button's own
        // call is compared.
        Game.Calls.Clear();
        typeof(AdBtns).GetMethod(button).Invoke(Buttons, null);
        Assert.Equal(new[] { "UShowInterstitialAd(2)" }, Game.Calls);
        // Game.Start sets the total to 0, so this is the button's whole grant: 200 from one
        // button, nothing from the other.
        Assert.Equal(coins, CoinManager.coin);
        // FreeCoins is the panel object the scene builder hands to AdBtns.
        Assert.False(Buttons.FreeCoins.activeSelf);
    }

    [Fact]
    public void FreeCoinsByVedioGives1000WhenTheSdkReportsTheReward()
    {
        Game.Start("oppo");
        Game.Calls.Clear();
        Buttons.FreeCoinsByVedio();
        Assert.Equal(new[] { "UShowReward(4)" }, Game.Calls);
        // Showing the video alone pays nothing; the payout waits for the callback.
        Assert.Equal(0, CoinManager.coin);
        // The value "4" is the reward slot the video was shown on.
        Game.Send("onAdClick", "4");
        Assert.Equal(1000, CoinManager.coin);
    }

    [Fact]
    public void TwoCoinsByVedioDoublesTheRunsCoinsWhenTheSdkReportsTheReward()
    {
        Game.Start("oppo");
        // With runCoins 50 in the scene, the reward adds 50 to this 50, giving 100 in the total
        // and on the coin text.
        CoinManager.coin = 50;
        Buttons.TwoCoinsByVedio();
        Assert.Contains("UShowReward(4)", Game.Calls);
        Game.Send("onAdClick", "4");
        Assert.Equal(100, CoinManager.coin);
        Assert.Equal("100", Object.FindObjectOfType<Text>().text);
    }

    [Fact]
    public void SetCoinsSavesShowsSoundsAndCountsAnX2Coin()
    {
        Game.Start("oppo");
        // Game.Start does not clear PlayerPrefs, so the X2Coins count carries over between tests
        // and only its change is checked.
        var x2Coins = PlayerPrefs.GetInt("X2Coins");
        var played = Object.FindObjectOfType<AudioSource>().Played.Count;
        Buttons.SetCoins(30);
        Assert.Equal(30, CoinManager.coin);
        // Starting from 0, SetCoins(30) leaves 30 both in memory and in the saved setting.
        Assert.Equal(30, PlayerPrefs.GetInt("Coin"));
        Assert.Equal("30", Object.FindObjectOfType<Text>().text);
        Assert.Equal(played + 1, Object.FindObjectOfType<AudioSource>().Played.Count);
        Assert.Equal(x2Coins + 1, PlayerPrefs.GetInt("X2Coins"));
    }

    [Fact]
    public void SetCoinsWithoutGuiOrSoundLogsAndStillCounts()
    {
        Game.Start("oppo");
        var x2Coins = PlayerPrefs.GetInt("X2Coins");
        // FindObjectOfType skips inactive objects, so SetCoins finds neither the GUI nor the
        // sound.
        GameObject.Find("GUIManager").SetActive(false);
        GameObject.Find("SoundScript").SetActive(false);
        Buttons.SetCoins(30);
        Assert.Equal(30, PlayerPrefs.GetInt("Coin"));
        // Two logged lines starting "null at column" are expected, while the save and the count
        // still go through.
        Assert.Equal(2, Engine.Log.FindAll(line => line.StartsWith("null at column")).Count);
        Assert.Equal(x2Coins + 1, PlayerPrefs.GetInt("X2Coins"));
    }

    [Fact]
    public void TheSavedTotalIsReadBackWhenTheGameStarts()
    {
        PlayerPrefs.SetInt("Coin", 321);
        // A new start of the game's scripts, with the engine and its saved settings as they are.
        var game = new AssemblyLoadContext("new start", true).LoadFromAssemblyPath(typeof(CoinManager).Assembly.Location);
        // CoinManager in the new context is a separate type with its own statics, so its
        // initializer runs again and reads 321; the test's own CoinManager.coin is left alone.
        Assert.Equal(321, game.GetType("CoinManager").GetField("coin").GetValue(null));
    }
}
