/*
 * Counts doubled-coin rewards in the saved "X2Coins" setting, reached through the one shared
 * Instance.
 */
using UnityEngine;

public class DataManager
{
    public static DataManager Instance = new DataManager();

    /// <summary>
    /// 累计获得的双倍硬币次数
    /// </summary>
    public void AddX2Coins(int count)
    {
        // Reads, adds and writes back: with 2 stored and count 1 the setting becomes 3; a key
        // never saved starts from 0.
        PlayerPrefs.SetInt("X2Coins", PlayerPrefs.GetInt("X2Coins") + count);
    }
}
