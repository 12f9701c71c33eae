using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts' statics and the engine's scene are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new start of the game on the example's scene, with the statics a new run of the player would have.</summary>
static class Game
{
    public static List<string> Calls => AdActivity.Calls;

    public static void Start(string channel, SDKType sdkType = SDKType.AD, RuntimePlatform platform = RuntimePlatform.Android,
        LifeType lifeType = LifeType.START, bool firstFrame = true)
    {
        Engine.Reset();
        Calls.Clear();
        // Hide is a private static that Engine.Reset leaves as it is, so it is set by reflection.
        typeof(SDKManager).GetField("Hide", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        SDKManager.type = null;
        AdBtns.ClickType = null;
        // Saved PlayerPrefs keys are not cleared, so they carry over between tests.
        CoinManager.coin = 0;
        Engine.Platform = platform;
        AdActivity.Channel = channel;
        GameScene.Build(sdkType, lifeType);
        // With firstFrame false, a test sees the state before any Start has run.
        if (firstFrame) Engine.Frame(Program.FrameLength);
    }

    public static void Send(string method, string value) => GameObject.Find("SDKManager").SendMessage(method, value);

    public static int Count(string call) => Calls.Count(c => c == call);

    public static string[] Inits => Calls.Where(c => c.StartsWith("UInit")).ToArray();
}
