using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The game's tables, loaded from Resources/gamedata, and the player's data, read from and written
/// to PlayerPrefs under the DataObject keys.
/// </summary>
public class DataCtrl : MonoBehaviour
{
    public static DataCtrl Instance;

    public List<BossConfig> bossConfigs;
    public List<FireSpeed> fireSpeeds;
    public List<FirePower> firePowers;
    public List<CoinsUpgrade> coinsUpgrades;
    public List<OfflineCoins> offlineCoins;
    public List<SignAward> signAwards;
    public List<LocalAdsList> localAdsLists;
    public CommonData commonData;
    public LocalizationData localizationData;

    public int coinsAmount;
    public int fireSpeedLv;
    public int firePowerLv;
    public int coinsUpgradeLv;
    public int offlineCoinsLv;
    public int dailyReward;
    public string lastSignInTime;
    public int currentMode;
    public string dateNow;
    public bool isGotTime;
    public bool localAdsVisable = true;
    public IAPType iapType = IAPType.NONE;

    /// <summary>
    /// One bit per skin or car id; bit 0, the default, is set from the start.
    /// </summary>
    private int scenesUnlocked;
    private int carsUnlocked;

    void Awake()
    {
        Instance = this;
        JsonConvert.PopulateObject(Resources.Load<TextAsset>("gamedata").text, this);

        coinsAmount = PlayerPrefs.GetInt(DataObject.COINSAMOUNT.ToString(), 0);
        fireSpeedLv = PlayerPrefs.GetInt(DataObject.FIRESPEEDLV.ToString(), 0);
        firePowerLv = PlayerPrefs.GetInt(DataObject.FIREPOWERLV.ToString(), 0);
        coinsUpgradeLv = PlayerPrefs.GetInt(DataObject.COINSUPGRADELV.ToString(), 0);
        offlineCoinsLv = PlayerPrefs.GetInt(DataObject.OFFLINECOINSLV.ToString(), 0);
        dailyReward = PlayerPrefs.GetInt(DataObject.DAILYREWARD.ToString(), 0);
        lastSignInTime = PlayerPrefs.GetString(DataObject.LASTSIGNINTIME.ToString(), "");
        currentMode = PlayerPrefs.GetInt(DataObject.CURRENTMODE.ToString(), 0);
        scenesUnlocked = PlayerPrefs.GetInt(DataObject.SCENESUNLOCKED.ToString(), 1);
        carsUnlocked = PlayerPrefs.GetInt(DataObject.CARSUNLOCKED.ToString(), 1);

        // Kept in the same form as lastSignInTime, so one day compares equal to itself.
        dateNow = DateTime.Now.ToString("yyyy-MM-dd");
        isGotTime = true;
    }

    public void WriteUserLocalIntData(DataObject key, int value)
    {
        PlayerPrefs.SetInt(key.ToString(), value);
    }

    public void WriteUserLocalStringData(DataObject key, string value)
    {
        PlayerPrefs.SetString(key.ToString(), value);
    }

    public void SetSceneUnlocked(int id)
    {
        scenesUnlocked |= 1 << id;
        WriteUserLocalIntData(DataObject.SCENESUNLOCKED, scenesUnlocked);
    }

    public void SetCarUnlocked(int id)
    {
        carsUnlocked |= 1 << id;
        WriteUserLocalIntData(DataObject.CARSUNLOCKED, carsUnlocked);
    }

    /// <summary>
    /// 0 while the skin is locked, 1 once it is unlocked.
    /// </summary>
    public int GetSceneState(int id)
    {
        return (scenesUnlocked >> id) & 1;
    }

    /// <summary>
    /// Raises one upgrade by a level, in the order of CommonDrop.upgradeLvs: 0 fire speed, 1 fire
    /// power, 2 coin bonus and 3 offline coins. A level never passes its table's last row.
    /// </summary>
    public void SetUpgradeLv(int id)
    {
        switch (id)
        {
            case 0:
                fireSpeedLv = RaiseLv(fireSpeedLv, fireSpeeds.Count, DataObject.FIRESPEEDLV);
                break;
            case 1:
                firePowerLv = RaiseLv(firePowerLv, firePowers.Count, DataObject.FIREPOWERLV);
                break;
            case 2:
                coinsUpgradeLv = RaiseLv(coinsUpgradeLv, coinsUpgrades.Count, DataObject.COINSUPGRADELV);
                break;
            case 3:
                offlineCoinsLv = RaiseLv(offlineCoinsLv, offlineCoins.Count, DataObject.OFFLINECOINSLV);
                break;
        }
    }

    private int RaiseLv(int lv, int rows, DataObject key)
    {
        lv = Math.Min(lv + 1, rows - 1);
        WriteUserLocalIntData(key, lv);
        return lv;
    }

    /// <summary>
    /// Coins of an ordinary sign-in day after the first week.
    /// </summary>
    public int GetSignInCoins()
    {
        return commonData.signInCoins;
    }
}
