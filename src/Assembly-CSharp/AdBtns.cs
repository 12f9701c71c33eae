/*
 * Button handlers that request ads through SDKManager and grant coins. Video buttons record in
 * ClickType which button was pressed, and CallBack reads it to either double the end-game coins or
 * add 1000. SetCoins adds to CoinManager.coin, calls CoinManager.UpCoin, then updates the coin
 * text, plays a sound and calls DataManager.
 */
using UnityEngine;

	/// <summary>
	/// Ad点击事件
	/// </summary>
public class AdBtns : MonoBehaviour {

	public GameObject FreeCoins;

    public static string ClickType;

	/// <summary>
	/// 视频广告获得免费硬币
	/// </summary>
	public void GetFreeCoins(){
        SDKManager.GetInstance().AdShowRequest_Unity(2, 2);
        SetCoins(200);
		FreeCoins.SetActive (false);
	}
	/// <summary>
	/// 免费获取硬币
	/// </summary>
	public void GetFreeCoinsOff(){
        SDKManager.GetInstance().AdShowRequest_Unity(2, 2);

        FreeCoins.SetActive (false);
	}

	public static int times = 1;
	public static int PauseTimes = 1;
    /// <summary>
    /// 视频广告播放完，看视频获得1000硬币
    /// </summary>
    public void FreeCoinsByVedio()
    {
        // ClickType is static, so the button pressed last on any instance decides what CallBack
        // grants.
        ClickType = "FreeCoinsByVedio";
        SDKManager.GetInstance().AdShowRequest_Unity(3, 4);
    }
    public void TwoCoinsByVedio()
    {
        ClickType = "TwoCoinsByVedio";
        SDKManager.GetInstance().AdShowRequest_Unity(3, 4);
    }
    public void CallBack() 
    {
        // A null or unknown ClickType grants nothing.
        if (ClickType == "TwoCoinsByVedio")
        {
            FindObjectOfType<ScoreEndGame>().DoubleCoinCallBack();
        }else if(ClickType == "FreeCoinsByVedio")
        {
            SetCoins(1000);   
        }
    }

    //此方法能够增加硬币数量
    public void SetCoins(int c = 0)
    {
        CoinManager.coin += c;
        CoinManager.UpCoin();
        // Each follow-up call has its own try block, so a missing object in one still lets the
        // others run; the coin total has already changed by then.
        try
        {
            FindObjectOfType<GUIManager>().UpdateTextCoin();
        }
        catch (System.Exception e)
        {
            Debug.Log("null at column " + e.Message);
        }        
        try
        {
            FindObjectOfType<SoundScript>().SuccessSoundCallBack();
        }
        catch (System.Exception e)
        {
            Debug.Log("null at column " + e.Message);
        }
        try
        {
            DataManager.Instance.AddX2Coins(1);
        }
        catch (System.Exception e)
        {
            Debug.Log("null at column " + e.Message);
        }
    }
}
