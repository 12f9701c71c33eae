/*
 * Keeps the game's coin total in one static field, loaded from the saved "Coin" setting when the
 * class is first used; UpCoin writes it back.
 */
using UnityEngine;

/// <summary>
/// 硬币总数，游戏开始时从PlayerPrefs读取
/// </summary>
public class CoinManager
{
    /// <summary>
    /// The initializer runs once per load of the class, so later changes to the saved setting are
    /// not read back; a key never saved gives 0.
    /// </summary>
    public static int coin = PlayerPrefs.GetInt("Coin");

    /// <summary>
    /// Saves only: callers change coin first, then call this to store it.
    /// </summary>
    public static void UpCoin()
    {
        PlayerPrefs.SetInt("Coin", coin);
    }
}
