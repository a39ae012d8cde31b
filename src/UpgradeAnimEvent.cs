/*
 * Drives a four-tab upgrade panel for fire speed, fire power, coin bonus and offline coins.
 * OnBtnFunc stores the tab in selected, fills the description, level, value and cost from
 * DataCtrl's per-level lists at the player's current level, then calls SetUpgrade. SetUpgrade
 * enables the upgrade button only below the top level and when coins cover the cost, marks the
 * chosen tab, and lights the hint of each tab the player can afford. Upgrade spends the selected
 * tab's cost, raises and saves its level, then calls OnBtnFunc again to refresh everything.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeAnimEvent : MonoBehaviour
{
    public Text upgradeText;
    public Text desc;
    public Text lv;
    public Text value;
    public Text cost;
    public Image bg;
    public GameObject upgrade;
    public Image[] selects;
    public GameObject[] upgradeAnims;
    public GameObject upgradeAnim;

    /// <summary>
    /// Tab number 1 to 4, shared by OnBtnFunc, SetUpgrade and Upgrade; any other value leaves the
    /// description and value texts as they were and shows LV:0 with cost 0.
    /// </summary>
    private int            selected;
    /// <summary>
    /// True until the first OnBtnFunc call, so the tab that Start opens makes no select sound.
    /// </summary>
    private bool           isInit = true;

    void Start()
    {
        upgradeText.text = DataCtrl.Instance.localizationData.upgrade;
        isInit = true;
        // Opens the panel on tab 1, fire speed.
        OnBtnFunc(1);
    }

    public void OnBtnFunc(int type)
    {
        if (!isInit)
        {
            AudioCtrl.Instance.PlaySfx(AudioType.UISELECT);
        }

        if (isInit)
        {
            isInit = false;
        }

        int lv = 0;
        int cost = 0;
        selected = type;
        switch (type)
        {
            case 1:
                {
                    desc.text = DataCtrl.Instance.localizationData.speed;
                    lv = DataCtrl.Instance.fireSpeedLv;
                    // Shows the row speed plus the shared base, e.g. row speed 3 and initFireSpeed
                    // 10 read 13.
                    value.text = (DataCtrl.Instance.fireSpeeds[lv].speed + DataCtrl.Instance.commonData.initFireSpeed).ToString();
                    // The cost at index lv is the price of moving from lv to lv + 1, which is what
                    // Upgrade charges.
                    cost = DataCtrl.Instance.fireSpeeds[lv].cost;
                    break;
                }
            case 2:
                {
                    desc.text = DataCtrl.Instance.localizationData.power;
                    lv = DataCtrl.Instance.firePowerLv;
                    value.text = DataCtrl.Instance.firePowers[lv].power.ToString();
                    cost = DataCtrl.Instance.firePowers[lv].cost;
                    break;
                }
            case 3:
                {
                    desc.text = DataCtrl.Instance.localizationData.coins;
                    lv = DataCtrl.Instance.coinsUpgradeLv;
                    value.text = DataCtrl.Instance.coinsUpgrades[lv].bonus.ToString();
                    cost = DataCtrl.Instance.coinsUpgrades[lv].cost;
                    break;
                }
            case 4:
                {
                    desc.text = DataCtrl.Instance.localizationData.offline;
                    lv = DataCtrl.Instance.offlineCoinsLv;
                    value.text = DataCtrl.Instance.offlineCoins[lv].bonus.ToString();
                    cost = DataCtrl.Instance.offlineCoins[lv].cost;
                    break;
                }
            default:
                break;
        }
        // The list index is shown as it is, so the first row reads LV:0.
        this.lv.text = "LV:" + lv;
        this.cost.text = cost.ToString();

        SetUpgrade(cost);
    }

    private void SetUpgrade(int needCoin)
    {
        bool isMaxLv = false;
        switch (selected)
        {
            case 1:
                {
                    // The top level is Count - 1; with 5 rows, level 4 turns the button off
                    // whatever the coin total.
                    if (DataCtrl.Instance.fireSpeedLv >= (DataCtrl.Instance.fireSpeeds.Count - 1))
                    {
                        isMaxLv = true;
                    }
                    break;
                }
            case 2:
                {
                    if (DataCtrl.Instance.firePowerLv >= (DataCtrl.Instance.firePowers.Count - 1))
                    {
                        isMaxLv = true;
                    }
                    break;
                }
            case 3:
                {
                    if (DataCtrl.Instance.coinsUpgradeLv >= (DataCtrl.Instance.coinsUpgrades.Count - 1))
                    {
                        isMaxLv = true;
                    }
                    break;
                }
            case 4:
                {
                    if (DataCtrl.Instance.offlineCoinsLv >= (DataCtrl.Instance.offlineCoins.Count - 1))
                    {
                        isMaxLv = true;
                    }
                    break;
                }
            default:
                break;
        }

        if (isMaxLv)
        {
            upgrade.GetComponent<Button>().interactable = false;
            upgradeAnim.SetActive(false);
        }
        else
        {
            int amount = DataCtrl.Instance.coinsAmount;
            // Inclusive, so exactly enough coins enables the button.
            if (amount >= needCoin)
            {
                upgrade.GetComponent<Button>().interactable = true;                 // btn enable
                upgradeAnim.SetActive(true);
            }
            else
            {
                upgrade.GetComponent<Button>().interactable = false;
                upgradeAnim.SetActive(false);
            }
        }

        // selects[i] marks tab i + 1, so only the chosen tab's marker stays active.
        for (int i = 0; i < selects.Length; i++)
        {
            if ((i + 1) == selected)
            {
                selects[i].gameObject.SetActive(true);
            }
            else
            {
                selects[i].gameObject.SetActive(false);
            }
        }

        // These four hints do not depend on selected; each compares only its list's current-level
        // cost with the coin total.
        if (DataCtrl.Instance.fireSpeeds[DataCtrl.Instance.fireSpeedLv].cost <= DataCtrl.Instance.coinsAmount)
        {
            upgradeAnims[0].SetActive(true);
        }
        else
        {
            upgradeAnims[0].SetActive(false);
        }
        if (DataCtrl.Instance.firePowers[DataCtrl.Instance.firePowerLv].cost <= DataCtrl.Instance.coinsAmount)
        {
            upgradeAnims[1].SetActive(true);
        }
        else
        {
            upgradeAnims[1].SetActive(false);
        }
        if (DataCtrl.Instance.coinsUpgrades[DataCtrl.Instance.coinsUpgradeLv].cost <= DataCtrl.Instance.coinsAmount)
        {
            upgradeAnims[2].SetActive(true);
        }
        else
        {
            upgradeAnims[2].SetActive(false);
        }
        if (DataCtrl.Instance.offlineCoins[DataCtrl.Instance.offlineCoinsLv].cost <= DataCtrl.Instance.coinsAmount)
        {
            upgradeAnims[3].SetActive(true);
        }
        else
        {
            upgradeAnims[3].SetActive(false);
        }
    }

    /// <summary>
    /// Expects the conditions SetUpgrade checks to hold, a level below the top and enough coins; it
    /// checks neither itself.
    /// </summary>
    public void Upgrade()
    {
        int lv = 0;
        int cost = 0;
        switch (selected)
        {
            case 1:
                {
                    lv = DataCtrl.Instance.fireSpeedLv;
                    // The cost is read before the increment, so the charge is the price of the
                    // level being left: level 2 costing 150 charges 150 and moves to level 3.
                    cost = DataCtrl.Instance.fireSpeeds[lv].cost;
                    ++lv;
                    this.lv.text = "LV:" + lv;
                    DataCtrl.Instance.fireSpeedLv = lv;
                    // Saves the new level at once under its DataObject key.
                    DataCtrl.Instance.WriteUserLocalIntData(DataObject.FIRESPEEDLV, DataCtrl.Instance.fireSpeedLv);

                    // Logged only when the new speed level is exactly 10, so it fires once per
                    // reach rather than for every higher level.
                    if (DataCtrl.Instance.fireSpeedLv == 10)
                    {
                        SdkCtrl.Instance.LogCompletedTutorialEvent("speed reach lv 10", "1", true);
                    }
                    break;
                }
            case 2:
                {
                    lv = DataCtrl.Instance.firePowerLv;
                    cost = DataCtrl.Instance.firePowers[lv].cost;
                    ++lv;
                    this.lv.text = "LV:" + lv;
                    DataCtrl.Instance.firePowerLv = lv;
                    DataCtrl.Instance.WriteUserLocalIntData(DataObject.FIREPOWERLV, DataCtrl.Instance.firePowerLv);
                    break;
                }
            case 3:
                {
                    lv = DataCtrl.Instance.coinsUpgradeLv;
                    cost = DataCtrl.Instance.coinsUpgrades[lv].cost;
                    ++lv;
                    this.lv.text = "LV:" + lv;
                    DataCtrl.Instance.coinsUpgradeLv = lv;
                    DataCtrl.Instance.WriteUserLocalIntData(DataObject.COINSUPGRADELV, DataCtrl.Instance.coinsUpgradeLv);
                    break;
                }
            case 4:
                {
                    lv = DataCtrl.Instance.offlineCoinsLv;
                    cost = DataCtrl.Instance.offlineCoins[lv].cost;
                    ++lv;
                    this.lv.text = "LV:" + lv;
                    DataCtrl.Instance.offlineCoinsLv = lv;
                    DataCtrl.Instance.WriteUserLocalIntData(DataObject.OFFLINECOINSLV, DataCtrl.Instance.offlineCoinsLv);
                    break;
                }
            default:
                break;
        }
        // Passes the negative cost to take coins from the balance; Canvas is looked up by name on
        // each call.
        GameObject.Find("Canvas").GetComponent<UICtrl>().AddCoins(-cost, false);
        // Saves after the coins have been taken, so the stored balance and the stored level match.
        GameObject.Find("Canvas").GetComponent<UICtrl>().SaveData();
        // Refreshes texts, button and hints for the new level and balance; since isInit is already
        // false, this also plays the select sound.
        OnBtnFunc(selected);
    }

    public void AnimOut()
    {
        // Sets the Animator parameter AnimState to 1; which clip that plays depends on the
        // controller's transitions.
        GetComponent<Animator>().SetInteger("AnimState", 1);
    }
}
