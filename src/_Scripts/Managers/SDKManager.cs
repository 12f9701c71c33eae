/*
 * Connects the Unity game to ad and channel functions on the Android activity through JNI. Nearly
 * every method looks up UnityPlayer.currentActivity and calls a Java method by name, passing the
 * activity, an ad ID, an open ID, a slot number and a limit. Awake sets the static Hide flag,
 * which makes most calls return early when the build is not on Android or the SDK type is not AD.
 * Start then reads the channel string into the static type, registers banner, interstitial,
 * full-screen video and reward slots for that channel, and schedules a first banner 1.5 seconds
 * later. AdShowRequest_Unity is the public way to show ads: it routes a numeric type and the
 * channel to the private show helpers, while Update runs an optional banner refresh timer and the
 * Escape-key quit, and the on* methods react to a few callback strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SDKManager : MonoBehaviour
{
    /// <summary>
    /// Awake sets this to the component on the scene object, and GetInstance returns it.
    /// </summary>
    private static SDKManager instance;
    [SerializeField]
    public SDKType m_SDKType;
    [SerializeField]
    private bool UpdateToQuit;
    [SerializeField]
    private float UpdateShowBannerTime;
    [SerializeField]
    private float m_time;
    [SerializeField]
    private bool IsUpdateShowBanner;

    /// <summary>
    /// Returns the instance that Awake registered. A caller that runs before Awake has run takes
    /// the creation branch.
    /// </summary>
    public static SDKManager GetInstance()
    {
        if (instance == null)
        {
            instance = new SDKManager();
        }
        return instance;
    }

    /// <summary>
    /// Static switch shared by the whole class. Once Awake sets it true, most bridge methods return
    /// early: the queries return false and GetChanel returns an empty string. Nothing in this class
    /// sets it back to false.
    /// </summary>
    private static bool Hide;

    /// <summary>
    /// Channel string from the activity. Start fills it only when Hide is false; otherwise it stays
    /// null, and null matches none of the channel comparisons.
    /// </summary>
    public static string type;

    //================半屏广告=====================
    [SerializeField]
    private AD_Data Multiple_ADdata;
    /// <summary>
    /// Holds the ADID arrays and OPENID values for the three multiple-native interstitial slots in
    /// the first channel branch of Start, so m_Data needs at least three entries.
    /// </summary>
    [SerializeField]
    private AD_Data Multiple_ADdate2;
    void Awake()
    {
        // Awake runs before Start, so instance and Hide are already set when Start registers ads.
        instance = this;
        // A fixed object name lets lookups by name find this object whatever it was called in the
        // scene.
        this.name = "SDKManager";
        // Keeps the manager, its timer and its callback handlers alive across scene loads.
        DontDestroyOnLoad(this.gameObject);
        // Either condition alone hides the SDK. An AD build in the editor and a non-AD build on
        // Android both end up with Hide true.
        if (this.m_SDKType != SDKType.AD)
        {
            Hide = true;
        }
        if (Application.platform != RuntimePlatform.Android)
        {
            Hide = true;
        }
        // Seeding the countdown here means the first periodic refresh comes one full period after
        // startup.
        this.m_time = this.UpdateShowBannerTime;
    }

    void Update()
    {
        // The banner refresh runs before the UpdateToQuit check, so turning off quit handling does
        // not stop the refresh.
        if (IsUpdateShowBanner)
        {
            UpdateShowBanner();
        }
        if (!this.UpdateToQuit)
        {
            return;
        }
        // Unity reports the Android back button as Escape, so pressing back exits through
        // Quit_UnityByType.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.Quit_UnityByType();
        }
    }

    void Start()
    {
        // Hidden builds register nothing and never read the channel, so type stays null.
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            // Each branch below compares against this exact string. A channel that matches no
            // branch registers no ads and schedules no banner.
            type = GetChanel();      // 获取渠道名称
            // This channel uses a native banner, which AdShowRequest_Unity later shows as
            // BANNER_NATIVE. It also uses three multiple-native interstitial slots (1 to 3) built
            // from Multiple_ADdate2 and a reward slot 4.
            if (type == "oppo")
            {
                this.UInitNativeBanner("YOUR_OPPO_NATIVE_BANNER_AD_ID", "YOUR_OPPO_NATIVE_BANNER_OPEN_ID", 1, 300);
                // The coroutine asks for the banner 1.5 s later, after the registrations below in
                // this same call have been made.
                StartCoroutine(this.ShowBanner(1.5f));
                // Each entry passes a whole array of ad IDs. Indexing m_Data[0] to m_Data[2]
                // throws if fewer than three entries are set in the inspector.
                this.UInitMultipleNativeInterstitialAd(Multiple_ADdate2.m_Data[0].ADID, Multiple_ADdate2.m_Data[0].OPENID, 1, 300);
                this.UInitMultipleNativeInterstitialAd(Multiple_ADdate2.m_Data[1].ADID, Multiple_ADdate2.m_Data[1].OPENID, 2, 300);
                this.UInitMultipleNativeInterstitialAd(Multiple_ADdate2.m_Data[2].ADID, Multiple_ADdate2.m_Data[2].OPENID, 3, 300);
                this.UInitReward("YOUR_OPPO_REWARD_AD_ID", string.Empty, 4, 300);
            }
            else if (type == "分果")
            {
                // The remaining channels each register one banner, interstitial slots 1 and 2,
                // full-screen video slot 3 and reward slot 4 under fixed mix_ IDs. They differ
                // only in open IDs and the banner gravity value: 1 here and in the next branch, 0
                // in the later ones.
                this.UInitBanner("mix_0", string.Empty, 1, 300);
                StartCoroutine(this.ShowBanner(1.5f));
                this.UInitInterstitialAd("mix_1", string.Empty, 1, 300);
                this.UInitInterstitialAd("mix_2", string.Empty, 2, 300);
                this.UInitFullScreenVideo("mix_3", string.Empty, 3, 300);
                this.UInitReward("mix_4", string.Empty, 4, 300);
            }
            else if (type == "中兴")
            {
                this.UInitBanner("mix_0", "YOUR_ZTE_BANNER_OPEN_ID", 1, 300);
                StartCoroutine(this.ShowBanner(1.5f));
                this.UInitInterstitialAd("mix_1", "YOUR_ZTE_INTERSTITIAL_1_OPEN_ID", 1, 300);
                this.UInitInterstitialAd("mix_2", "YOUR_ZTE_INTERSTITIAL_2_OPEN_ID", 2, 300);
                this.UInitFullScreenVideo("mix_3", "YOUR_ZTE_FULLSCREEN_OPEN_ID", 3, 300);
                this.UInitReward("mix_4", string.Empty, 4, 300);
            }
            else if(type == "骑士助手")
            {
                this.UInitBanner("mix_0", string.Empty, 0, 300);
                StartCoroutine(this.ShowBanner(1.5f));
                this.UInitInterstitialAd("mix_1", string.Empty, 1, 300);
                this.UInitInterstitialAd("mix_2", string.Empty, 2, 300);
                this.UInitFullScreenVideo("mix_3", string.Empty, 3, 300);
                this.UInitReward("mix_4", string.Empty, 4, 300);
            }
            else if(type == "2345")
            {
                this.UInitBanner("mix_0", string.Empty, 0, 300);
                StartCoroutine(this.ShowBanner(1.5f));
                this.UInitInterstitialAd("mix_1", string.Empty, 1, 300);
                this.UInitInterstitialAd("mix_2", string.Empty, 2, 300);
                this.UInitFullScreenVideo("mix_3", string.Empty, 3, 300);
                this.UInitReward("mix_4", string.Empty, 4, 300);
            }
            else if (type == "易用汇")
            {
                this.UInitBanner("mix_0", string.Empty, 0, 300);
                StartCoroutine(this.ShowBanner(1.5f));
                this.UInitInterstitialAd("mix_1", string.Empty, 1, 300);
                this.UInitInterstitialAd("mix_2", string.Empty, 2, 300);
                this.UInitFullScreenVideo("mix_3", string.Empty, 3, 300);
                this.UInitReward("mix_4", string.Empty, 4, 300);
            }
            else if (type == "好游快爆")
            {
                this.UInitBanner("mix_0", string.Empty, 0, 300);
                StartCoroutine(this.ShowBanner(1.5f));
                this.UInitInterstitialAd("mix_1", string.Empty, 1, 300);
                this.UInitInterstitialAd("mix_2", string.Empty, 2, 300);
                this.UInitFullScreenVideo("mix_3", string.Empty, 3, 300);
                this.UInitReward("mix_4", string.Empty, 4, 300);
            }
        }
    }

    /// <summary>
    /// Gets the channel from the activity's UChannel method. When Hide is true it returns an empty
    /// string without calling Java.
    /// </summary>
    public string GetChanel()
    {
        if (Hide)
        {
            return string.Empty;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return currentActivity.Call<string>("UChannel");
        }
    }

    /// <summary>
    /// 插屏展示数量(一个ID)
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool InterstitialAdHide(int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // The boolean comes straight from the Java method of the same name, with the slot
            // number boxed into the argument array.
            return currentActivity.Call<bool>("isInterstitialAdHide", new object[]
            {
                param
            });
        }
    }

    /// <summary>
    ///  插屏展示数量(二个ID)
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool InterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Returns false when no current activity is available, without making the Java call.
            if (currentActivity == null)
            {
                return false;
            }
            return currentActivity.Call<bool>("isInterstitialAdHide2", new object[]
            {
                adId,
                param
            });
        }
    }

    /// <summary>
    /// 原生插屏展示次数(一个ID)
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool isNativeInterstitialAdHide(int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return currentActivity.Call<bool>("isNativeInterstitialAdHide", new object[]
            {
                param
            });
        }
    }

    /// <summary>
    ///  原生插屏展示次数(二个ID)
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool isNativeInterstitialAdHide2(string adId, int param)
    {
        if (Hide)
        {
            return false;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return currentActivity.Call<bool>("isNativeInterstitialAdHide2", new object[]
            {
                adId,
                param
            });
        }
    }

    /// <summary>
    /// 激励视频展示次数
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public bool isRewardHide(int param)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Passes the reward slot number, for example 4 for the slot Start registers with
            // UInitReward.
            return currentActivity.Call<bool>("isRewardHide", new object[]
            {
                param
            });
        }
    }
    /// <summary>
    /// 加载插屏广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="param"></param>
    /// <param name="limit"></param>
    private void UInitInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // The activity is both the call target and the first argument. param is the slot
            // number that the show calls later pass as Parm, for example slot 1 reached through
            // SwitchAdID(1).
            currentActivity.Call("UInitInterstitialAd", new object[]
            {
                currentActivity,
                adId,
                openId,
                param,
                limit
            });
        }
    }

    /// <summary>
    /// 加载插屏广告(两个ID时)
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="param"></param>
    /// <param name="limit"></param>
    private void UInitInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Same argument layout as UInitInterstitialAd. Its show counterpart is
            // ADType.NORMAL_2, which passes an ad ID along with the slot.
            currentActivity.Call("UInitInterstitialAd2", new object[]
            {
                currentActivity,
                adId,
                openId,
                param,
                limit
            });
        }
    }

    /// <summary>
    /// 加载原生插屏广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="param"></param>
    /// <param name="limit"></param>
    private void UInitNativeInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Its show counterpart is ADType.NATIVE_1, which passes only the slot.
            currentActivity.Call("UInitNativeInterstitialAd", new object[]
            {
                currentActivity,
                adId,
                openId,
                param,
                limit
            });
        }
    }

    /// <summary>
    ///  加载原生插屏广告(两个ID)
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="param"></param>
    /// <param name="limit"></param>
    private void UInitNativeInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Its show counterpart is ADType.NATIVE_2, which passes an ad ID along with the slot.
            currentActivity.Call("UInitNativeInterstitialAd2", new object[]
            {
                currentActivity,
                adId,
                openId,
                param,
                limit
            });
        }
    }

    /// <summary>
    /// 加载多个原生插屏广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="param"></param>
    /// <param name="limit"></param>
    private void UInitMultipleNativeInterstitialAd(string[] adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // adId is a string array sent as a single argument. Start registers slots 1 to 3 here,
            // and they are shown through ADType.NATIVE_MUL.
            currentActivity.Call("UInitMultipleNativeInterstitialAd", new object[]
            {
                currentActivity,
                adId,
                openId,
                param,
                limit
            });
        }
    }

    private void initInterstitialAd2_Over(string adId)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Takes only the ad ID; unlike the init methods, it does not pass the activity.
            currentActivity.Call("initInterstitialAd2_Over", new object[]
            {
                adId
            });
        }
    }

    /// <summary>
    /// 加载视频广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="param"></param>
    /// <param name="limit"></param>
    private void UInitFullScreenVideo(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Start registers this as slot 3. AdShowRequest_Unity type 4 shows it by passing its
            // ID to UShowFullScreenVideo.
            currentActivity.Call("UInitFullScreenVideo", new object[]
            {
                currentActivity,
                adId,
                openId,
                param,
                limit
            });
        }
    }

    /// <summary>
    /// 加载激励视频广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="param"></param>
    /// <param name="limit"></param>
    private void UInitReward(string adId, string openId, int param, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Start registers this as slot 4. AdShowRequest_Unity type 3 shows it through
            // UShowReward.
            currentActivity.Call("UInitReward", new object[]
            {
                currentActivity,
                adId,
                openId,
                param,
                limit
            });
        }
    }

    /// <summary>
    /// 加载Banner广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="gravity"></param>
    /// <param name="limit"></param>
    private void UInitBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // For banners the third integer is a gravity value, not a slot number. The banner show
            // calls in ShowinitInterstitialAd pass no arguments.
            currentActivity.Call("UInitBanner", new object[]
            {
                currentActivity,
                adId,
                openId,
                gravity,
                limit
            });
        }
    }

    /// <summary>
    /// 加载原生模板广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="gravity"></param>
    /// <param name="limit"></param>
    private void UInitNativeTempletBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Shown through ADType.BANNER_TEMPLET.
            currentActivity.Call("UInitNativeTempletBanner", new object[]
            {
                currentActivity,
                adId,
                openId,
                gravity,
                limit
            });
        }
    }

    /// <summary>
    /// 加载原生Banner广告
    /// </summary>
    /// <param name="adId"></param>
    /// <param name="openId"></param>
    /// <param name="gravity"></param>
    /// <param name="limit"></param>
    private void UInitNativeBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Shown through ADType.BANNER_NATIVE, which AdShowRequest_Unity uses for the first
            // channel.
            currentActivity.Call("UInitNativeBanner", new object[]
            {
                currentActivity,
                adId,
                openId,
                gravity,
                limit
            });
        }
    }

    private void UJump2Market()
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (currentActivity != null)
            {
                // Calls with an empty argument array, and is skipped when no activity is
                // available.
                currentActivity.Call("UJump2Market", new object[0]);
            }
        }
    }
    /// <summary>
    /// 展示界面广告
    /// </summary>
    /// <param name="AD_TYPE"></param>
    /// <param name="Parm"></param>
    /// <param name="ADID"></param>
    private void ShowinitInterstitialAd(ADType AD_TYPE, int Parm, string ADID = "")
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (currentActivity != null)
            {
                // Maps the enum to a Java show method. The single-ID variants and NATIVE_MUL pass
                // only Parm, the two-ID variants pass ADID first and then Parm, and the banner
                // variants pass nothing. Any other value does nothing.
                switch (AD_TYPE)
                {
                    case ADType.NORMAL_1:
                        currentActivity.Call("UShowInterstitialAd", new object[]
                        {
                        Parm
                        });
                        break;
                    case ADType.NORMAL_2:
                        currentActivity.Call("UShowInterstitialAd2", new object[]
                        {
                        ADID,
                        Parm
                        });
                        break;
                    case ADType.NATIVE_1:
                        currentActivity.Call("UShowNativeInterstitialAd", new object[]
                        {
                        Parm
                        });
                        break;
                    case ADType.NATIVE_2:
                        currentActivity.Call("UShowNativeInterstitialAd2", new object[]
                        {
                        ADID,
                        Parm
                        });
                        break;
                    case ADType.NATIVE_MUL:
                        currentActivity.Call("UShowMultipleNativeInterstitialAd", new object[]
                        {
                        Parm
                        });
                        break;
                    case ADType.BANNER:
                        currentActivity.Call("UShowBanner");
                        break;
                    case ADType.BANNER_NATIVE:
                        currentActivity.Call("UShowNativeBanner");
                        break;
                    case ADType.BANNER_TEMPLET:
                        currentActivity.Call("UShowNativeTempletBanner");
                        break;
                    default:
                        break;
                }
            }
        }
    }
    /// <summary>
    /// 【激励视频界面】展示界面广告
    /// </summary>
    /// <param name="Type"></param>
    /// <param name="ID"></param>
    /// <param name="AD_ID"></param>
    public void AdShowRequest_Unity(ushort Type, int ID = 0, string AD_ID = "")
    {
        // The log comes before the Hide check, so it prints even in hidden builds.
        print("AdShowRequest_Unity");
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (currentActivity != null)
            {
                // On the first channel, slot 3 is always shown as an interstitial whatever Type
                // was asked for. For example, (3, 3) becomes Type 2 and reaches SwitchAdID(3),
                // which shows multiple-native slot 3.
                if (type == "oppo" && ID == 3)
                {
                    Type = 2;
                }

                // Type codes are 1 banner, 2 interstitial, 3 reward and 4 full-screen video. ID is
                // the slot number, and AD_ID is only passed on to SwitchAdID.
                if (Type == 1)
                {
                    if (type == "oppo")
                    {
                        ShowinitInterstitialAd(ADType.BANNER_NATIVE, 0);
                    }
                    else
                    {
                        ShowinitInterstitialAd(ADType.BANNER, 0);
                    }
                }
                else if (Type == 2)
                {
                    SwitchAdID(ID, AD_ID);
                }
                else if (Type == 3)
                {
                    // On the other channels, (3, 4) calls UShowReward(4), the slot Start registers
                    // for rewards.
                    currentActivity.Call("UShowReward", new object[]
                    {
                    ID
                    });
                }
                else if (Type == 4)
                {
                    currentActivity.Call("UShowFullScreenVideo", new object[]
                    {
                    ID
                    });
                }
                else
                {
                    // Any other Type value is only logged, with no Java call.
                    print("=========>>>>>>AdTypeUnknown" + Type);
                }
            }
        }
    }
    /// <summary>
    /// 跳转插屏广告
    /// </summary>
    /// <param name="ID"></param>
    /// <param name="AD_ID"></param>
    private void SwitchAdID(int ID, string AD_ID = "")
    {
        // AD_ID is logged but not passed on, because both branches below use single-slot show
        // variants keyed by ID.
        print("SwitchAdID_ID=" + ID + "_ADID=" + AD_ID);
        if (Hide)
        {
            return;
        }

        // The first channel registered multiple-native interstitials, so it shows through
        // NATIVE_MUL. All other channels use the normal interstitial slots.
        if (type == "oppo")
        {
            ShowinitInterstitialAd(ADType.NATIVE_MUL, ID);
        }
        else
        {
            ShowinitInterstitialAd(ADType.NORMAL_1, ID);
        }
    }

    private void showToast(string msg)
    {
        if (Hide)
        {
            return;
        }
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (currentActivity == null)
            {
                return;
            }
            currentActivity.Call("showToast", new object[]
            {
                msg
            });
        }
    }
    /// <summary>
    /// 协程展示Banner广告
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public IEnumerator ShowBanner(float time)
    {
        // Waits the given number of seconds of scaled game time and then asks for a type 1 banner.
        // Start uses a 1.5 s delay.
        yield return new WaitForSeconds(time);
        this.AdShowRequest_Unity(1, 0, string.Empty);
    }
    /// <summary>
    /// 不断更新
    /// </summary>
    public void UpdateShowBanner()
    {
        // For example, with UpdateShowBannerTime 30 at 50 fps (deltaTime 0.02), a banner is
        // requested about every 1500 frames. Resetting to the full period drops any overshoot
        // below zero.
        m_time -= Time.deltaTime;
        if(m_time <= 0)
        {
            AdShowRequest_Unity(1, 0, string.Empty);
            m_time = UpdateShowBannerTime;
        }
    }
    /// <summary>
    /// 退出展示广告
    /// </summary>
    public void Quit_Unity()
    {
        print("SDKQuit");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            // Hands the exit to the activity's UQuitGame, passing the activity as its argument. It
            // does nothing when there is no activity.
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (currentActivity != null)
            {
                currentActivity.Call("UQuitGame", new object[]
                {
                currentActivity
                });
            }
        }
    }

    public void Quit_UnityByType()
    {
        // Channels other than the two checked here exit directly, and so does a null type in
        // hidden builds. Those two channels use the activity's quit flow unless m_SDKType is
        // UNITY.
        if (type != "oppo" && type != "vivo")
        {
            Application.Quit();
        }
        else
        {
            if (m_SDKType == SDKType.UNITY)
            {
                Application.Quit();
            }
            else
            {
                Quit_Unity();
            }
        }
    }

    //================广告回调================

    /// <summary>
    /// 广告就绪
    /// </summary>
    /// <param name="obj"></param>
    void onAdReady(object obj)
    {

    }
    /// <summary>
    /// 广告关闭
    /// </summary>
    /// <param name="obj"></param>
    void onAdClose(object obj)
    {
        // The as string cast turns a non-string argument into null, which matches neither case.
        // Closing the ad reported as "4" or "3" asks for interstitial slot 1: onAdClose("4") calls
        // AdShowRequest_Unity(2, 1), which calls SwitchAdID(1).
        if (obj as string == "4")
        {
            this.AdShowRequest_Unity(2, 1);
        }
        else if (obj as string == "3")
        {
            this.AdShowRequest_Unity(2, 1);
        }
    }

    /// <summary>
    /// 广告展示
    /// </summary>
    /// <param name="obj"></param>
    void onAdShow(object obj)
    {

    }

    /// <summary>
    /// 广告初始化失败
    /// </summary>
    /// <param name="obj"></param>
    void onAdFailed(object obj)
    {

    }

    /// <summary>
    /// 广告点击回调
    /// </summary>
    /// <param name="obj"></param>
    void onAdClick(object obj)
    {
        print("onAdClick==="+obj);
        // Null is rejected before the switch. Only "4" has an effect, and it needs an active
        // AdBtns in the scene, because FindObjectOfType returns null otherwise.
        if (obj == null)
        {
            return;
        }
        switch (obj as string)
        {
            case "1":
                break;
            case "2":

                break;
            case "3":

                break;
            case "4":
                FindObjectOfType<AdBtns>().CallBack();
                break;
            case "5":

                break;
            case "6":

                break;
            case "7":

                break;
            case "8":

                break;
            case "9":

                break;
            case "10":
                break;
            default:

                break;
        }
    }

    /// <summary>
    /// 消息回调
    /// </summary>
    /// <param name="obj"></param>
    void onShowMsg(object obj)
    {
        print("onShowMsg==="+obj);
        if (obj == null)
        {
            return;
        }
        // Expects a string of the form id_flag. "3_1" splits into "3" and "1" and reaches the
        // switch with "3", while "3_0" or "a_b_c" return early. Every case body in the switch is
        // empty.
        string str = obj as string;
        string[] strs = str.Split('_');
        if (strs.Length != 2)
        {
            return;
        }
        if (strs[1] != "1")
        {
            return;
        }
        switch (strs[0])
        {
            case "1":
               
                break;
            case "2":

                break;
            case "3":

                break;
            case "4":
                
                break;
            case "5":

                break;
            case "6":

                break;
            case "7":

                break;
            case "8":

                break;
            case "9":

                break;
            case "10":
          
                break;
            default:

                break;
        }
    }
}
