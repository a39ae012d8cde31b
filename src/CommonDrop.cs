/*
 * Reward popup that queues DropData entries, shows them one at a time from the end of the list,
 * and applies each reward to the game state at the moment it is displayed. ShowDrop is the entry
 * point for other code: it queues a batch and shows an entry only when nothing is already on
 * screen. CloseDrop, and the reward-ad branch in Update, each remove the displayed entry. If
 * entries remain, they call ShowDrops for the next one; once the queue is empty, they hide the
 * popup and open the game-over panel if isChest is set. dropData, dropType, dropList and isChest
 * are the state these paths share, and dropType must describe the entry on screen for the
 * coin-only actions to work.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CommonDrop : MonoBehaviour
{
    /// <summary>
    /// Shows the displayed entry's sprite: gold for coins, or an element of scenes, cars or
    /// upgradeLvs picked by the entry id.
    /// </summary>
    public Image dropImage;
    public Text dropCount;
    /// <summary>
    /// Holds the double-coins offer; it is switched on for coin entries and off for every other
    /// type that passes its guard.
    /// </summary>
    public GameObject doubleObj;
    /// <summary>
    /// Shows twice the coin amount, which is the sum Update credits after a rewarded ad.
    /// </summary>
    public Text doubleCoins;

    // drop text
    public Text dropText;
    public Text youGetText;
    public Text collectText;
    public Text doubleText;
    public Text coinsText;
    public Text dropTips;


    /// <summary>
    /// Panel for the level and value labels below; it is active only for the four level-upgrade
    /// entry types.
    /// </summary>
    public GameObject upgradeProp;
    public Text lvDescText;
    public Text descText;
    public Text currLvText;
    public Text currValueText;
    public Text addValueText;

    /// <summary>
    /// These sprite tables are indexed directly by DropData.id, so each must be long enough for
    /// every id that can be dropped.
    /// </summary>
    public Sprite[] scenes;
    public Sprite[] cars;
    public Sprite gold;
    public Sprite[] upgradeLvs;

    /// <summary>
    /// Entry currently on screen; Update reads its num for the doubled payout.
    /// </summary>
    private DropData dropData;
    /// <summary>
    /// Type of the entry on screen; CloseDrop, BtnDoubleCoins and Update branch on it.
    /// </summary>
    private DropType dropType;
    /// <summary>
    /// Earliest Time.time after which CloseDrop accepts another tap.
    /// </summary>
    private float nextTime;
    /// <summary>
    /// Pending entries. The one on screen is always the last element, and new batches are inserted
    /// at the front, so they wait behind everything already queued.
    /// </summary>
    private List<DropData> dropList = new List<DropData>();
    /// <summary>
    /// Seconds for which further close taps are ignored after an accepted close.
    /// </summary>
    private float touchInterval = 1;
    /// <summary>
    /// When set, emptying the queue opens the game-over panel before the popup hides.
    /// </summary>
    private bool isChest;

    void Start()
    {
        // Static labels are set once here from the shared localization data.
        dropText.text = DataCtrl.Instance.localizationData.congratulations;
        youGetText.text = DataCtrl.Instance.localizationData.youGet;
        collectText.text = DataCtrl.Instance.localizationData.collect;
        doubleText.text = DataCtrl.Instance.localizationData.doubleCoins;
        coinsText.text = DataCtrl.Instance.localizationData.coins + ":";
        dropTips.text = DataCtrl.Instance.localizationData.tapContinue;

        // Starting at the current time means the first close is accepted only once Time.time
        // strictly exceeds this value.
        nextTime = Time.time;
    }

    /// <summary>
    /// Queues the list and, unless a reward is already on screen, shows the last entry. When chest
    /// is true, closing the final reward opens the game-over panel.
    /// </summary>
    public void ShowDrop(List<DropData> list, bool chest = false)
    {
        // True only when the popup is active and an entry is still queued; that entry has already
        // been applied and must not be applied again.
        bool onScreen = gameObject.activeSelf && dropList.Count > 0;
        // Example: with A on screen, ShowDrop([B, C]) makes the list [B, C, A]. A stays on screen,
        // then C and then B are shown as each one is closed.
        dropList.InsertRange(0, list);
        // The reward on screen was paid when shown, so the new batch only waits behind it, and a
        // chest batch still being shown keeps its game-over panel.
        isChest = chest || onScreen && isChest;
        if (onScreen) return;
        // Shows the last element first; the queue must hold at least one entry at this point,
        // since the last index is read.
        dropData = dropList[dropList.Count - 1];
        dropType = dropData.dropType;
        switch (dropType)
        {
            case DropType.COIN:
                // An entry that fails its guard (num or id not above zero) applies nothing and
                // leaves the widgets as they were, but the popup is still activated below.
                if (dropData.num > 0)
                {
                    dropImage.overrideSprite = gold;
                    dropCount.text = "X " + dropData.num;

                    // normal coins
                    doubleObj.SetActive(true);
                    upgradeProp.SetActive(false);
                    // Example: num 50 shows 100 here. The 50 is credited right away, and a watched
                    // ad later credits 100 more.
                    doubleCoins.text = (dropData.num * 2) + string.Empty;

                    // Coins are added as soon as the entry is shown, so closing without the ad
                    // keeps them.
                    GameObject.Find("Canvas").GetComponent<UICtrl>().AddCoinsAndRefreshUpgrade(dropData.num);
                }
                break;
            case DropType.SKIN:
                // Scene and car entries are guarded on id rather than num, so id 0 is never
                // granted.
                if (dropData.id > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(false);
                    dropImage.overrideSprite = scenes[dropData.id];
                    dropCount.text = "X " + dropData.num;
                    // The unlock happens at display time, not when the entry is closed.
                    DataCtrl.Instance.SetSceneUnlocked(dropData.id);

                }
                break;
            case DropType.CAR:
                if (dropData.id > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(false);
                    dropImage.overrideSprite = cars[dropData.id];
                    dropCount.text = "X " + dropData.num;
                    DataCtrl.Instance.SetCarUnlocked(dropData.id);
                }
                break;

            case DropType.SPEEDLV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    // Level entries use id both as the upgradeLvs sprite index and as the argument
                    // to SetUpgradeLv.
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;

                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.fireSpeedLv.ToString();

                    descText.text = DataCtrl.Instance.localizationData.speed + ":";
                    // The displayed speed is the table value plus the base speed from commonData.
                    // The increase below is the raw difference between table entries, without that
                    // base.
                    currValueText.text = (DataCtrl.Instance.fireSpeeds[DataCtrl.Instance.fireSpeedLv].speed + DataCtrl.Instance.commonData.initFireSpeed) + "";
                    int nextLv = DataCtrl.Instance.fireSpeedLv + 1;
                    // At the top level the next index is clamped to the current one, so the
                    // increase reads +0. Example: with 5 entries and level 4, nextLv 5 becomes 4.
                    if (nextLv >= DataCtrl.Instance.fireSpeeds.Count) nextLv = DataCtrl.Instance.fireSpeedLv;
                    // The speed difference is printed unformatted, while the other three level
                    // types use one decimal place.
                    addValueText.text = "+" + (DataCtrl.Instance.fireSpeeds[nextLv].speed - DataCtrl.Instance.fireSpeeds[DataCtrl.Instance.fireSpeedLv].speed);

                    // Every label above reads the levels before this call, so the popup shows the
                    // state from before the entry is applied.
                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
            case DropType.POWERLV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;

                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.firePowerLv.ToString();
                    
                    descText.text = DataCtrl.Instance.localizationData.power + ":";
                    currValueText.text = DataCtrl.Instance.firePowers[DataCtrl.Instance.firePowerLv].power + "";
                    int nextLv = DataCtrl.Instance.firePowerLv + 1;
                    if (nextLv >= DataCtrl.Instance.firePowers.Count) nextLv = DataCtrl.Instance.firePowerLv;
                    // Same clamp as for speed; the power difference is formatted to one decimal
                    // place.
                    addValueText.text = "+" + (DataCtrl.Instance.firePowers[nextLv].power - DataCtrl.Instance.firePowers[DataCtrl.Instance.firePowerLv].power).ToString("0.0");

                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
            case DropType.COINSLV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;
                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.coinsUpgradeLv.ToString();

                    descText.text = DataCtrl.Instance.localizationData.coins + ":";
                    currValueText.text = DataCtrl.Instance.coinsUpgrades[DataCtrl.Instance.coinsUpgradeLv].bonus + "";
                    int nextLv = DataCtrl.Instance.coinsUpgradeLv + 1;
                    if (nextLv >= DataCtrl.Instance.coinsUpgrades.Count) nextLv = DataCtrl.Instance.coinsUpgradeLv;
                    // The coin bonus difference uses the same top-level clamp, so the last level
                    // shows +0.0.
                    addValueText.text = "+" + (DataCtrl.Instance.coinsUpgrades[nextLv].bonus - DataCtrl.Instance.coinsUpgrades[DataCtrl.Instance.coinsUpgradeLv].bonus).ToString("0.0");

                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
            case DropType.OFFLINELV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;
                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.offlineCoinsLv.ToString();

                    descText.text = DataCtrl.Instance.localizationData.offline + ":";
                    // The offline bonus is shown as the raw table value, with no base added,
                    // unlike speed.
                    currValueText.text = DataCtrl.Instance.offlineCoins[DataCtrl.Instance.offlineCoinsLv].bonus + "";
                    int nextLv = DataCtrl.Instance.offlineCoinsLv + 1;
                    if (nextLv >= DataCtrl.Instance.offlineCoins.Count) nextLv = DataCtrl.Instance.offlineCoinsLv;
                    addValueText.text = "+" + (DataCtrl.Instance.offlineCoins[nextLv].bonus - DataCtrl.Instance.offlineCoins[DataCtrl.Instance.offlineCoinsLv].bonus).ToString("0.0");

                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
        }
        // Activated only after the content is set, so Update polling and the close button run
        // against a filled popup.
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Applies and displays the last entry of the given list the same way ShowDrop's switch does,
    /// but without queuing or activating. CloseDrop and Update call it with dropList while the
    /// popup is already visible.
    /// </summary>
    private void ShowDrops(List<DropData> list)
    {
        // Overwrites dropData and dropType, so the doubling and close logic now refer to this
        // entry.
        dropData = list[list.Count - 1];
        dropType = dropData.dropType;
        switch (dropType)
        {
            case DropType.COIN:
                if (dropData.num > 0)
                {
                    dropImage.overrideSprite = gold;
                    dropCount.text = "X " + dropData.num;

                    // normal coins
                    doubleObj.SetActive(true);
                    upgradeProp.SetActive(false);
                    doubleCoins.text = (dropData.num * 2) + string.Empty;

                    GameObject.Find("Canvas").GetComponent<UICtrl>().AddCoinsAndRefreshUpgrade(dropData.num);
                }
                break;
            case DropType.SKIN:
                if (dropData.id > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(false);
                    dropImage.overrideSprite = scenes[dropData.id];
                    dropCount.text = "X " + dropData.num;
                    DataCtrl.Instance.SetSceneUnlocked(dropData.id);

                }
                break;
            case DropType.CAR:
                if (dropData.id > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(false);
                    dropImage.overrideSprite = cars[dropData.id];
                    dropCount.text = "X " + dropData.num;
                    DataCtrl.Instance.SetCarUnlocked(dropData.id);
                }
                break;

            case DropType.SPEEDLV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;

                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.fireSpeedLv.ToString();

                    descText.text = DataCtrl.Instance.localizationData.speed + ":";
                    currValueText.text = (DataCtrl.Instance.fireSpeeds[DataCtrl.Instance.fireSpeedLv].speed + DataCtrl.Instance.commonData.initFireSpeed) + "";
                    int nextLv = DataCtrl.Instance.fireSpeedLv + 1;
                    if (nextLv >= DataCtrl.Instance.fireSpeeds.Count) nextLv = DataCtrl.Instance.fireSpeedLv;
                    addValueText.text = "+" + (DataCtrl.Instance.fireSpeeds[nextLv].speed - DataCtrl.Instance.fireSpeeds[DataCtrl.Instance.fireSpeedLv].speed);

                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
            case DropType.POWERLV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;

                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.firePowerLv.ToString();

                    descText.text = DataCtrl.Instance.localizationData.power + ":";
                    currValueText.text = DataCtrl.Instance.firePowers[DataCtrl.Instance.firePowerLv].power + "";
                    int nextLv = DataCtrl.Instance.firePowerLv + 1;
                    if (nextLv >= DataCtrl.Instance.firePowers.Count) nextLv = DataCtrl.Instance.firePowerLv;
                    addValueText.text = "+" + (DataCtrl.Instance.firePowers[nextLv].power - DataCtrl.Instance.firePowers[DataCtrl.Instance.firePowerLv].power).ToString("0.0");

                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
            case DropType.COINSLV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;

                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.coinsUpgradeLv.ToString();

                    descText.text = DataCtrl.Instance.localizationData.coins + ":";
                    currValueText.text = DataCtrl.Instance.coinsUpgrades[DataCtrl.Instance.coinsUpgradeLv].bonus + "";
                    int nextLv = DataCtrl.Instance.coinsUpgradeLv + 1;
                    if (nextLv >= DataCtrl.Instance.coinsUpgrades.Count) nextLv = DataCtrl.Instance.coinsUpgradeLv;
                    addValueText.text = "+" + (DataCtrl.Instance.coinsUpgrades[nextLv].bonus - DataCtrl.Instance.coinsUpgrades[DataCtrl.Instance.coinsUpgradeLv].bonus).ToString("0.0");
                    
                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
            case DropType.OFFLINELV:
                if (dropData.num > 0)
                {
                    doubleObj.SetActive(false);
                    upgradeProp.SetActive(true);
                    dropImage.overrideSprite = upgradeLvs[dropData.id];
                    dropCount.text = "X " + dropData.num;

                    lvDescText.text = DataCtrl.Instance.localizationData.level + ":";
                    currLvText.text = DataCtrl.Instance.offlineCoinsLv.ToString();

                    descText.text = DataCtrl.Instance.localizationData.offline + ":";
                    currValueText.text = DataCtrl.Instance.offlineCoins[DataCtrl.Instance.offlineCoinsLv].bonus + "";
                    int nextLv = DataCtrl.Instance.offlineCoinsLv + 1;
                    if (nextLv >= DataCtrl.Instance.offlineCoins.Count) nextLv = DataCtrl.Instance.offlineCoinsLv;
                    addValueText.text = "+" + (DataCtrl.Instance.offlineCoins[nextLv].bonus - DataCtrl.Instance.offlineCoins[DataCtrl.Instance.offlineCoinsLv].bonus).ToString("0.0");

                    DataCtrl.Instance.SetUpgradeLv(dropData.id);
                }
                break;
        }
    }

    /// <summary>
    /// Dismisses the shown entry. Its reward was already applied when it was displayed, so closing
    /// only plays feedback and moves the queue on.
    /// </summary>
    public void CloseDrop()
    {

        // A tap is accepted only if Time.time is past nextTime. Example: a close accepted at 5.0
        // sets nextTime to 6.0; a tap at 5.6 returns, and one at 6.1 goes through.
        if (Time.time > nextTime)
        {
            nextTime = Time.time + touchInterval;
        }
        else
        {
            return;
        }

        // Removes the entry on screen, which is always the last element.
        dropList.RemoveAt(dropList.Count - 1);
        // Only coin entries get closing effects. This path passes false to SetCoinsExtra, while
        // the ad path in Update passes true.
        switch (dropType)
        {
            case DropType.COIN:
                AudioCtrl.Instance.PlaySfx(AudioType.COINPICK);
                ParticlePool.Instance.SetCoinsExtra(false);
                GameObject coins = ParticlePool.Instance.GetPooledObject(Vector3.zero, 2, -1);
                coins.SetActive(true);
                break;

        }

        // The game-over panel opens only once the last queued entry is closed, and before the
        // popup hides.
        if (dropList.Count == 0)
        {
            if (isChest)
            {
                GameObject.Find("Canvas/StartObject/OverPanel").GetComponent<OverPanel>().ShowGameOver();
            }
            gameObject.SetActive(false);
        }
        else
        {
            // Applies and shows the next entry, which is now the last element.
            ShowDrops(dropList);
        }
    }

    /// <summary>
    /// Requests the double-coins ad only for coin entries; the payout arrives later through the
    /// flags that Update polls.
    /// </summary>
    public void BtnDoubleCoins()
    {
        if (dropType == DropType.COIN)
        {
            SdkCtrl.Instance.ShowAds(SdkCtrl.ad_double);
        }
    }

    /// <summary>
    /// Polls SdkCtrl's static reward flags every frame, which Unity does only while this popup is
    /// active.
    /// </summary>
    void Update()
    {
        // The flags are static, so the dropType check limits this payout to a coin entry being on
        // screen.
        if (SdkCtrl.isRewarAdClosed && SdkCtrl.isRewardAdGiven == 1 && dropType == DropType.COIN)
        {
            // The flags are reset first so the same ad result is not paid again on the next frame.
            SdkCtrl.Instance.ResetRewardState();

            // Adds num * 2 on top of the num already credited when the entry was shown; the tap
            // interval does not apply on this path.
            GameObject.Find("Canvas").GetComponent<UICtrl>().AddCoinsAndRefreshUpgrade(dropData.num * 2);
            AudioCtrl.Instance.PlaySfx(AudioType.COINPICK);
            ParticlePool.Instance.SetCoinsExtra(true);
            GameObject coins = ParticlePool.Instance.GetPooledObject(Vector3.zero, 2, -1);
            coins.SetActive(true);

            // Removes the shown reward, already paid. As in CloseDrop, only the last reward hides
            // the popup; otherwise the next queued one is applied and shown.
            dropList.RemoveAt(dropList.Count - 1);
            if (dropList.Count == 0)
            {
                if (isChest)
                {
                    GameObject.Find("Canvas/StartObject/OverPanel").GetComponent<OverPanel>().ShowGameOver();
                }
                gameObject.SetActive(false);
            }
            else
            {
                ShowDrops(dropList);
            }
        }
    }
}
