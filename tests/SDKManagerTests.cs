/*
 * Checks the SDK manager against the calls the stub activity records: what each channel starts at
 * launch, when the banner is first and next shown, how show requests and queries turn into
 * activity calls, how Escape quits, and that another platform, SDKType.UNITY or an unknown channel
 * reaches the SDK with nothing. Timings count from 0.1 s, where Game.Start's first frame leaves
 * the clock, and each Play adds frames of 0.1 s.
 */
using UnityEngine;
using Xunit;

public class SDKManagerTests
{
    [Fact]
    public void OppoStartsItsAdsThenShowsTheNativeBanner()
    {
        Game.Start("oppo");
        // The channel is asked before any init call is made.
        Assert.Equal("UChannel()", Game.Calls[0]);
        // The three native interstitial inits take their four ids and open id from the scene's
        // Multiple_ADdate2 slots, numbered 1 to 3; the reward uses slot 4.
        Assert.Equal(new[]
        {
            "UInitNativeBanner(activity, YOUR_OPPO_NATIVE_BANNER_AD_ID, YOUR_OPPO_NATIVE_BANNER_OPEN_ID, 1, 300)",
            "UInitMultipleNativeInterstitialAd(activity, [native_1_0,native_1_1,native_1_2,native_1_3], YOUR_OPPO_OPEN_ID, 1, 300)",
            "UInitMultipleNativeInterstitialAd(activity, [native_2_0,native_2_1,native_2_2,native_2_3], YOUR_OPPO_OPEN_ID, 2, 300)",
            "UInitMultipleNativeInterstitialAd(activity, [native_3_0,native_3_1,native_3_2,native_3_3], YOUR_OPPO_OPEN_ID, 3, 300)",
            "UInitReward(activity, YOUR_OPPO_REWARD_AD_ID, , 4, 300)",
        }, Game.Inits);
        // The clock goes from 0.1 s to 1.4 s with no native banner; two more frames, to 1.6 s,
        // bring exactly one.
        Program.Play(1.3f);
        Assert.Equal(0, Game.Count("UShowNativeBanner()"));
        Program.Play(0.2f);
        Assert.Equal(1, Game.Count("UShowNativeBanner()"));
    }

    [Theory]
    [InlineData("分果", 1)]
    [InlineData("骑士助手", 0)]
    public void MixChannelsStartTheirAdsWithTheirBannerGravity(string channel, int gravity)
    {
        Game.Start(channel);
        // Ids run mix_0 to mix_4 and the fourth argument is the slot, 1 to 4, except on the
        // banner, where it is the gravity, the only part that differs between the two channels.
        Assert.Equal(new[]
        {
            $"UInitBanner(activity, mix_0, , {gravity}, 300)",
            "UInitInterstitialAd(activity, mix_1, , 1, 300)",
            "UInitInterstitialAd(activity, mix_2, , 2, 300)",
            "UInitFullScreenVideo(activity, mix_3, , 3, 300)",
            "UInitReward(activity, mix_4, , 4, 300)",
        }, Game.Inits);
        // By 1.6 s the banner has been shown once.
        Program.Play(1.5f);
        Assert.Equal(1, Game.Count("UShowBanner()"));
    }

    [Fact]
    public void AnUnknownChannelStartsNothing()
    {
        // A channel with no ad set gets neither inits nor a banner within 2 s.
        Game.Start("huawei");
        Program.Play(2);
        Assert.Empty(Game.Inits);
        Assert.Equal(0, Game.Count("UShowBanner()"));
    }

    [Theory]
    [InlineData(SDKType.AD, RuntimePlatform.WindowsEditor)]
    [InlineData(SDKType.UNITY, RuntimePlatform.Android)]
    public void NothingReachesTheSdkOffAndroidOrWithUnityAds(SDKType sdkType, RuntimePlatform platform)
    {
        // Off Android or with Unity ads, 6 s of frames, a show request and the queries all leave
        // the call list empty; the channel reads as an empty string and the hide queries as false.
        Game.Start("oppo", sdkType, platform);
        Program.Play(6);
        var sdk = SDKManager.GetInstance();
        sdk.AdShowRequest_Unity(3, 4);
        Assert.Equal("", sdk.GetChanel());
        Assert.False(sdk.InterstitialAdHide(1));
        Assert.False(sdk.isNativeInterstitialAdHide2("id", 1));
        Assert.Empty(Game.Calls);
    }

    [Fact]
    public void RequestsShowTheirAdOnAMixChannel()
    {
        Game.Start("中兴");
        Game.Calls.Clear();
        var sdk = SDKManager.GetInstance();
        // GetInstance answers with the scene's own SDKManager component.
        Assert.Same(Object.FindObjectOfType<SDKManager>(), sdk);
        // On a mix channel the first argument picks the kind: 1 banner, 2 interstitial, 3 reward,
        // 4 full-screen video, each passing the second argument as its slot; 9 makes no call and
        // is only logged.
        sdk.AdShowRequest_Unity(1);
        sdk.AdShowRequest_Unity(2, 3);
        sdk.AdShowRequest_Unity(3, 4);
        sdk.AdShowRequest_Unity(4, 3);
        sdk.AdShowRequest_Unity(9, 1);
        Assert.Equal(new[] { "UShowBanner()", "UShowInterstitialAd(3)", "UShowReward(4)", "UShowFullScreenVideo(3)" }, Game.Calls);
        Assert.Contains("=========>>>>>>AdTypeUnknown9", Engine.Log);
    }

    [Fact]
    public void OppoShowsTheNativeBannerAndId3AsAnInterstitial()
    {
        Game.Start("oppo");
        Game.Calls.Clear();
        var sdk = SDKManager.GetInstance();
        // On the native channel 1 shows the native banner, and kinds 2 and 3 both become native
        // interstitials on the given slot.
        sdk.AdShowRequest_Unity(1);
        sdk.AdShowRequest_Unity(3, 3);
        sdk.AdShowRequest_Unity(2, 2);
        Assert.Equal(new[] { "UShowNativeBanner()", "UShowMultipleNativeInterstitialAd(3)", "UShowMultipleNativeInterstitialAd(2)" }, Game.Calls);
    }

    [Fact]
    public void TheBannerIsShownAgainEveryRefreshTime()
    {
        Game.Start("分果");
        // At 4.8 s one banner has been shown, at 5.3 s a second and at 10.3 s a third, in step
        // with the scene's refresh time of 5 s.
        Program.Play(4.7f);
        Assert.Equal(1, Game.Count("UShowBanner()"));
        Program.Play(0.5f);
        Assert.Equal(2, Game.Count("UShowBanner()"));
        Program.Play(5);
        Assert.Equal(3, Game.Count("UShowBanner()"));
    }

    [Theory]
    [InlineData("oppo", true)]
    [InlineData("分果", false)]
    public void EscapeQuitsThroughTheSdkOnOppoElseThroughTheGame(string channel, bool throughSdk)
    {
        Game.Start(channel);
        Program.Play(1);
        Assert.False(Engine.HasQuit);
        // The key is held for one frame only, the next one.
        Engine.Press(KeyCode.Escape);
        Engine.Frame(Program.FrameLength);
        // The native channel quits through the activity's UQuitGame, which sets HasQuit; the other
        // channel quits without it, and HasQuit ends up set either way.
        Assert.Equal(throughSdk, Game.Calls.Contains("UQuitGame(activity)"));
        Assert.True(Engine.HasQuit);
    }

    [Theory]
    [InlineData("4", 1)]
    [InlineData("3", 1)]
    [InlineData("2", 0)]
    public void ClosingAVideoShowsInterstitial1(string ad, int shown)
    {
        Game.Start("分果");
        Game.Calls.Clear();
        // Closing slot 4 or 3 shows interstitial 1 as the only call; closing slot 2 makes no call.
        Game.Send("onAdClose", ad);
        Assert.Equal(shown, Game.Calls.Count);
        Assert.Equal(shown, Game.Count("UShowInterstitialAd(1)"));
    }

    [Fact]
    public void MessagesAndEmptyCallbacksAreTakenQuietly()
    {
        Game.Start("分果");
        Game.Calls.Clear();
        // Includes a null and malformed values; none may throw, since the engine logs an inner
        // exception.
        foreach (var message in new[] { "1_1", "10_1", "1_2", "bad", "1_1_1", null })
            Game.Send("onShowMsg", message);
        foreach (var callback in new[] { "onAdReady", "onAdShow", "onAdFailed" })
            Game.Send(callback, "1");
        Assert.Empty(Game.Calls);
        // A missing method would log "no receiver", so this also checks that each callback exists.
        Assert.DoesNotContain(Engine.Log, line => line.Contains("Exception") || line.Contains("no receiver"));
    }

    [Fact]
    public void QueriesReturnTheSdkAnswer()
    {
        Game.Start("中兴");
        Game.Calls.Clear();
        // On a mix channel each query reaches the activity once, in call order, with its
        // arguments; the stub answers false and the channel that was set.
        var sdk = SDKManager.GetInstance();
        Assert.Equal("中兴", sdk.GetChanel());
        Assert.False(sdk.InterstitialAdHide(1));
        Assert.False(sdk.InterstitialAdHide2("id", 2));
        Assert.False(sdk.isNativeInterstitialAdHide(3));
        Assert.False(sdk.isNativeInterstitialAdHide2("id", 4));
        Assert.False(sdk.isRewardHide(4));
        Assert.Equal(new[]
        {
            "UChannel()", "isInterstitialAdHide(1)", "isInterstitialAdHide2(id, 2)", "isNativeInterstitialAdHide(3)",
            "isNativeInterstitialAdHide2(id, 4)", "isRewardHide(4)",
        }, Game.Calls);
    }
}
