using UnityEngine;

/// <summary>
/// 一局结束时的得分界面
/// </summary>
public class ScoreEndGame : MonoBehaviour
{
    /// <summary>
    /// 本局获得的硬币，已计入总数
    /// </summary>
    public int runCoins;

    /// <summary>
    /// 看完视频，本局硬币再计一次(存入总数，刷新硬币文字)
    /// </summary>
    public void DoubleCoinCallBack()
    {
        // This needs an active AdBtns, because the coins go through its SetCoins.
        FindObjectOfType<AdBtns>().SetCoins(runCoins);
    }
}
