/*
 * Shows the coin total as text when asked; coinText must be assigned, as the scene builder does.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
    public Text coinText;

    public void UpdateTextCoin()
    {
        coinText.text = CoinManager.coin.ToString();
    }
}
