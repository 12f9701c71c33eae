// The start: does Unity's part for the game's ad layer. It builds the scene as a scene file would, sets the
// platform to Android, plays frames, and takes its input from its arguments:
//   dotnet run --project example -- CHANNEL [ACTION...]
// an action being a button (GetFreeCoins, GetFreeCoinsOff, FreeCoinsByVedio, TwoCoinsByVedio), an SDK callback
// (onAdClick=4, onAdClose=4, onShowMsg=1_1, ...), Escape, or wait=SECONDS. It stops when the game quits.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Frames are this long, so Play(1.3) plays 13 frames, which is 1.3 s of clock.
    /// </summary>
    public const float FrameLength = 0.1f;

    public static int Main(string[] args)
    {
        // With no channel there is nothing to run, so this prints usage and exits with 2.
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- CHANNEL [ACTION...]");
            return 2;
        }
        // Platform and channel must be set before Build, because Build wakes the components and
        // Awake and OnEnable run inside it.
        Engine.Platform = RuntimePlatform.Android;
        AdActivity.Channel = args[0];
        GameScene.Build();
        // One frame runs every Start before the first action.
        Play(FrameLength);
        // No further actions are taken once the game has quit.
        foreach (var action in args.Skip(1).TakeWhile(_ => !Engine.HasQuit))
        {
            Console.WriteLine("> " + action);
            // Only the first '=' splits, so the value keeps any later '='.
            var pair = action.Split('=', 2);
            if (pair[0] == "wait")
            {
                // The invariant culture reads "wait=1.5" the same on any machine; a bad number
                // throws.
                Play(float.Parse(pair[1], CultureInfo.InvariantCulture));
            }
            else
            {
                if (action == "Escape") Engine.Press(KeyCode.Escape);
                else if (pair.Length == 2) GameObject.Find("SDKManager").SendMessage(pair[0], pair[1]);
                else Click(action);
                // This frame lets Update see the pressed key and lets coroutines the action
                // started run.
                Play(FrameLength);
            }
            Console.WriteLine("coins " + CoinManager.coin + ", coin text \"" + UnityEngine.Object.FindObjectOfType<Text>()?.text
                + "\", scene " + Engine.Scene);
        }
        Console.WriteLine(Engine.HasQuit ? "The game quit." : "The game runs on.");
        return 0;
    }

    /// <summary>Clicks an AdBtns button, as its UI button would call it.</summary>
    static void Click(string button)
    {
        var method = typeof(AdBtns).GetMethod(button);
        var buttons = UnityEngine.Object.FindObjectOfType<AdBtns>();
        // A method that is unknown, or an AdBtns that is gone after a scene load, is only
        // reported.
        if (method == null || buttons == null) Console.WriteLine("no button " + button + " in scene " + Engine.Scene);
        else method.Invoke(buttons, null);
    }

    /// <summary>Plays frames for the given seconds, telling when a scene is loaded.</summary>
    public static void Play(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / FrameLength) && !Engine.HasQuit; frame++)
        {
            var scene = Engine.Scene;
            Engine.Frame(FrameLength);
            // Comparing scenes before and after each frame reports a load once, with the clock
            // time.
            if (Engine.Scene != scene) Console.WriteLine($"[{Engine.Now:0.0} s] scene {Engine.Scene} loaded");
        }
    }
}

/// <summary>The scene, as its scene file would hold it: private serialized fields filled as Unity's serializer does.</summary>
public static class GameScene
{
    public static void Build(SDKType sdkType = SDKType.AD, LifeType lifeType = LifeType.START)
    {
        Engine.Scene = "Menu";
        // Passing true lets a non-public constructor be used.
        var ads = (AD_Data)Activator.CreateInstance(typeof(AD_Data), true);
        for (int slot = 1; slot <= 3; slot++)
        {
            var item = (AD_Item)Activator.CreateInstance(typeof(AD_Item), true);
            // Each slot gets four ids: slot 1 gets native_1_0 to native_1_3.
            item.ADID = Enumerable.Range(0, 4).Select(i => $"native_{slot}_{i}").ToArray();
            item.OPENID = "YOUR_OPPO_OPEN_ID";
            ads.m_Data.Add(item);
        }
        Add<SDKManager>("SDKManager", ("m_SDKType", sdkType), ("UpdateToQuit", true), ("IsUpdateShowBanner", true),
            ("UpdateShowBannerTime", 5f), ("Multiple_ADdate2", ads));
        Add<AdBtns>("AdBtns", ("FreeCoins", new GameObject("FreeCoins")));
        Add<GUIManager>("GUIManager", ("coinText", Add<Text>("CoinText")));
        Add<SoundScript>("SoundScript", ("audioSource", Add<AudioSource>("Audio")),
            ("successClip", new AudioClip { name = "success (blank placeholder)" }));
        Add<ScoreEndGame>("ScoreEndGame", ("runCoins", 50));
        Add<LifeShowAD>("LifeShowAD", ("m_type", lifeType), ("m_ADTime", 2f), ("m_ADIndex", 1));
        Add<LoadScence>("LoadScence", ("WaitTime", 3f), ("ScenceName", "Game"));
    }

    static T Add<T>(string name, params (string field, object value)[] fields) where T : MonoBehaviour, new()
    {
        var gameObject = new GameObject(name);
        // Fields are set while the object is inactive, so Awake and OnEnable see them, as with a
        // scene file. Otherwise AddComponent would wake the component with default fields.
        gameObject.SetActive(false);
        var component = gameObject.AddComponent<T>();
        foreach (var (field, value) in fields)
            typeof(T).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(component, value);
        gameObject.SetActive(true);
        return component;
    }
}
