/*
 * Checks the two scene scripts against the engine's lifecycle: LifeShowAD must show interstitial 1
 * only at its configured life point, and LoadScence must switch to its scene after its wait while
 * the SDK manager lives on. Each test starts a fresh game, and LoadScence is switched off where
 * its scene change would cut into the lifecycle checks.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests
{
    // Interstitial 1 shown at each point of the object's life: woken, first frame, 2.5 s and 2 s more of frames,
    // disabled, enabled again, gone with a scene load.
    [Theory]
    [InlineData(LifeType.AWAKE, "1000000")]
    [InlineData(LifeType.ONENABLE, "1000010")]
    [InlineData(LifeType.START, "0100000")]
    [InlineData(LifeType.UPDATE, "0011000")]
    [InlineData(LifeType.ONDISABLE, "0000101")]
    [InlineData(LifeType.ONDESTROY, "0000001")]
    public void LifeShowADShowsItsAdAtItsLifePointOnly(LifeType type, string expected)
    {
        // No first frame, so Start has not run and the first checkpoint sees only the Awake and
        // OnEnable sent during the build.
        Game.Start("分果", lifeType: type, firstFrame: false);
        // Stops the 3 s scene load, which would otherwise land inside the 2.5 s and 2 s windows.
        GameObject.Find("LoadScence").SetActive(false);
        var life = GameObject.Find("LifeShowAD");
        var shown = "";
        var before = 0;
        // Appends the interstitial-1 shows since the last checkpoint as one digit, giving one
        // digit per checkpoint.
        void Seen()
        {
            shown += Game.Count("UShowInterstitialAd(1)") - before;
            before = Game.Count("UShowInterstitialAd(1)");
        }
        Seen();
        Engine.Frame(Program.FrameLength);
        Seen();
        // With m_ADTime 2, the UPDATE point shows once in this window and once in the next.
        Program.Play(2.5f);
        Seen();
        Program.Play(2);
        Seen();
        // Disabling sends OnDisable; enabling again sends OnEnable but not Awake.
        life.SetActive(false);
        Seen();
        life.SetActive(true);
        Seen();
        // The load destroys the object, which disables it first, so ONDISABLE shows here as well
        // as on the disable.
        SceneManager.LoadScene("Game");
        Seen();
        Assert.Equal(expected, shown);
    }

    [Fact]
    public void LoadScenceLoadsItsSceneAfterItsWaitAndKeepsTheSDKManager()
    {
        Game.Start("分果", lifeType: LifeType.ONDESTROY);
        // The clock reaches 3.0 s still in Menu with no show; by 3.2 s the Game scene is loaded.
        Program.Play(2.9f);
        Assert.Equal("Menu", Engine.Scene);
        Assert.Equal(0, Game.Count("UShowInterstitialAd(1)"));
        Program.Play(0.2f);
        Assert.Equal("Game", Engine.Scene);
        // With LifeType ONDESTROY the load itself shows interstitial 1 once.
        Assert.Equal(1, Game.Count("UShowInterstitialAd(1)"));
        // AdBtns was not kept through the load, so it is gone.
        Assert.Null(Object.FindObjectOfType<AdBtns>());
        Assert.Equal(1, Game.Count("UShowBanner()"));
        // The banner keeps refreshing after the load, and onAdClose is still answered, so the SDK
        // manager lives on.
        Program.Play(2);
        Assert.Equal(2, Game.Count("UShowBanner()"));
        Game.Send("onAdClose", "3");
        Assert.Equal("UShowInterstitialAd(1)", Game.Calls.Last());
    }
}
