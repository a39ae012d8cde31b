using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The canvas: the coin balance, the boss power bars and the start screen's mode parts.
/// </summary>
public class UICtrl : MonoBehaviour
{
    public Text coinsText;
    /// <summary>
    /// One bar per BuffType, in its order.
    /// </summary>
    public Image[] buffBars;
    /// <summary>
    /// The start screen's part for each mode: 0 endless, 1 level.
    /// </summary>
    public GameObject[] modeObjects;
    public UpgradeAnimEvent upgradePanel;

    void Start()
    {
        coinsText.text = DataCtrl.Instance.coinsAmount.ToString();
        ChangeMode(true);
    }

    /// <summary>
    /// A negative amount spends. When save is false the caller saves with SaveData.
    /// </summary>
    public void AddCoins(int coins, bool save)
    {
        DataCtrl.Instance.coinsAmount += coins;
        coinsText.text = DataCtrl.Instance.coinsAmount.ToString();
        if (save)
        {
            SaveData();
        }
    }

    public void SaveData()
    {
        DataCtrl.Instance.WriteUserLocalIntData(DataObject.COINSAMOUNT, DataCtrl.Instance.coinsAmount);
    }

    /// <summary>
    /// Adds and saves, then redraws the upgrade panel's selected tab so its button and indicators
    /// follow the new balance.
    /// </summary>
    public void AddCoinsAndRefreshUpgrade(int coins)
    {
        AddCoins(coins, true);
        for (int i = 0; i < upgradePanel.selects.Length; i++)
        {
            if (upgradePanel.selects[i].gameObject.activeSelf)
            {
                upgradePanel.OnBtnFunc(i + 1);
            }
        }
    }

    public void CreateBuff(BuffType type)
    {
        buffBars[(int)type].fillAmount = 0;
        buffBars[(int)type].gameObject.SetActive(true);
    }

    /// <summary>
    /// Fills the bar to the elapsed fraction of the power; at 1 the power has ended and the bar
    /// hides.
    /// </summary>
    public void UpdateBuff(BuffType type, float fraction)
    {
        buffBars[(int)type].fillAmount = fraction;
        if (fraction >= 1)
        {
            buffBars[(int)type].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the part for DataCtrl's current mode and hides the other.
    /// </summary>
    public void ChangeMode(bool init)
    {
        for (int i = 0; i < modeObjects.Length; i++)
        {
            modeObjects[i].SetActive(i == DataCtrl.Instance.currentMode);
        }
    }
}
