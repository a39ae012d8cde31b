/*
 * Seven-slot daily sign-in panel driven by the persisted counter DataCtrl.Instance.dailyReward,
 * the number of days already claimed. ShowRewardList lays out the current week from that counter.
 * OnBtnDailyReward grants today's slot through UtilsCtrl.ShowDrop, then stores the sign-in time
 * and increments the counter. animState tracks the panel as -1 hidden, 0 open and 1 closing.
 * OnBtnDailys and AnimOut start the close through the Animator, and AnimFunc(1) finishes it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyReward : MonoBehaviour
{
    public GameObject sign;
    public Text dailyText;
    public Sprite sprite;
    public Sprite spriteSkin;
    public Button[] dailyRewards;
    public Text[] days;
    public Text[] signCoins;

    private int animState = -1;

    // Use this for initialization
    void Start ()
	{
        dailyText.text = DataCtrl.Instance.localizationData.dailyReward;

        // Reset here so the first OnBtnDailys call opens the panel.
        animState = -1;
        sign.SetActive(false);
    }

    private void ShowRewardList()
    {
        sign.SetActive(false);

        for (int i = 0; i < 7; i++)
        {
            // Week start plus slot. Example: dailyReward 9 gives 9 / 7 * 7 = 7, so the slots show
            // days 8 to 14 and slot 2 is day 10.
            int nextDay = DataCtrl.Instance.dailyReward / 7 * 7 + i + 1;
            // Sprites and scales are chosen here only from the second week on; days 10, 14, 21 and
            // 30 get the skin sprite.
            if (DataCtrl.Instance.dailyReward >= 7)
            {
                if (nextDay == 10 || nextDay == 14 || nextDay == 21 || nextDay == 30)
                {
                    dailyRewards[i].GetComponent<Image>().sprite = spriteSkin;
                    dailyRewards[i].transform.localScale = new Vector3(0.9f, 0.95f, 1);
                }
                else
                {
                    dailyRewards[i].GetComponent<Image>().sprite = sprite;
                    dailyRewards[i].transform.localScale = new Vector3(0.9f, 0.8f, 1);
                }
            }

            days[i].text = UtilsCtrl.Instance.GetLocalizeData(DataCtrl.Instance.localizationData.day, nextDay);

            // Slots before today's index, dailyReward % 7, are already claimed: their coin label
            // is hidden and child 1 is turned on.
            if (i < (DataCtrl.Instance.dailyReward % 7))
            {
                signCoins[i].gameObject.SetActive(false);
                dailyRewards[i].interactable = true;

                dailyRewards[i].transform.GetChild(1).gameObject.SetActive(true);
            }
            else if (i == (DataCtrl.Instance.dailyReward % 7) && UtilsCtrl.Instance.CanSignIn())
            {
                // In the first week the coin label comes from signAwards; later weeks show
                // GetSignInCoins, except on the four skin days.
                if (DataCtrl.Instance.dailyReward < 7 && DataCtrl.Instance.signAwards[i].type == 1)//coin
                {
                    signCoins[i].gameObject.SetActive(true);
                    signCoins[i].text = DataCtrl.Instance.signAwards[i].award + "";
                }
                if (DataCtrl.Instance.dailyReward >= 7)
                {
                    if (nextDay == 10 || nextDay == 14 || nextDay == 21 || nextDay == 30)
                    {
                        signCoins[i].gameObject.SetActive(false);
                    }
                    else
                    {
                        signCoins[i].gameObject.SetActive(true);
                        signCoins[i].text = DataCtrl.Instance.GetSignInCoins() + "";
                    }
                }

                sign.SetActive(true);
                dailyRewards[i].interactable = true;
                dailyRewards[i].transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                // Later slots, and today's slot when CanSignIn is false, are disabled.
                signCoins[i].gameObject.SetActive(false);
                dailyRewards[i].interactable = false;
                dailyRewards[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Toggles the panel: it opens when hidden and starts the close animation when open. Taps are
    /// ignored while closing, or when IsCanbeClickUI or isGotTime is false.
    /// </summary>
    public void OnBtnDailys()
    {
        if (!GameObject.Find("ScriptsMgr").GetComponent<MyGame>().IsCanbeClickUI()) return;
        if (!DataCtrl.Instance.isGotTime) return;

        if (animState == 1)//out
        {
            return;
        }

        AudioCtrl.Instance.PlaySfx(AudioType.UISELECT);

        if (animState == -1)
        {
            animState = 0;
            gameObject.SetActive(true);
            ShowRewardList();
        }
        else
        {
            sign.SetActive(false);
            animState = 1;
            GetComponent<Animator>().SetInteger("AnimState", animState);
        }
    }

    /// <summary>
    /// day is the slot index. Only today's slot, dailyReward % 7, can be claimed, and only while
    /// CanSignIn allows it.
    /// </summary>
    public void OnBtnDailyReward(int day)
    {
        if (day == (DataCtrl.Instance.dailyReward % 7) && UtilsCtrl.Instance.CanSignIn())
        {
            AudioCtrl.Instance.PlaySfx(AudioType.UISELECT);

            int awardType = DataCtrl.Instance.signAwards[day].type;
            int award = DataCtrl.Instance.signAwards[day].award;
            // After the first week, signAwards is overridden. Today's day number is dailyReward +
            // 1, so counters 9, 13, 20 and 29 are days 10, 14, 21 and 30 and grant skins 8 to 11;
            // any other day grants coins.
            if (DataCtrl.Instance.dailyReward >= 7)
            {
                if (DataCtrl.Instance.dailyReward == 9)
                {
                    awardType = 2;
                    award = 8;
                }
                else if (DataCtrl.Instance.dailyReward == 13)
                {
                    awardType = 2;
                    award = 9;
                }
                else if (DataCtrl.Instance.dailyReward == 20)
                {
                    awardType = 2;
                    award = 10;
                }
                else if (DataCtrl.Instance.dailyReward == 29)
                {
                    awardType = 2;
                    award = 11;
                }
                else
                {
                    awardType = 1;
                    award = DataCtrl.Instance.GetSignInCoins();
                }
            }

            List<DropData> drops = new List<DropData>();
            // DropData must be a value type for its fields to be assigned directly on this local,
            // so each Add stores a copy and reusing the local is fine.
            DropData dropData;
            if (awardType == 1)//coin
            {
                dropData.dropType = DropType.COIN;
                dropData.id = 0;
                dropData.num = award;
                drops.Add(dropData);

                // Coin days also regrant any of skins 8 to 11 whose day has passed while
                // GetSceneState still reports 0. These come after the coin in the list, so
                // ShowDrop displays them first.
                if (DataCtrl.Instance.dailyReward >= 10 && DataCtrl.Instance.GetSceneState(8) == 0)
                {
                    dropData.dropType = DropType.SKIN;
                    dropData.id = 8;
                    dropData.num = 1;
                    drops.Add(dropData);
                }
                if (DataCtrl.Instance.dailyReward >= 14 && DataCtrl.Instance.GetSceneState(9) == 0)
                {
                    dropData.dropType = DropType.SKIN;
                    dropData.id = 9;
                    dropData.num = 1;
                    drops.Add(dropData);
                }
                if (DataCtrl.Instance.dailyReward >= 21 && DataCtrl.Instance.GetSceneState(10) == 0)
                {
                    dropData.dropType = DropType.SKIN;
                    dropData.id = 10;
                    dropData.num = 1;
                    drops.Add(dropData);
                }
                if (DataCtrl.Instance.dailyReward >= 30 && DataCtrl.Instance.GetSceneState(11) == 0)
                {
                    dropData.dropType = DropType.SKIN;
                    dropData.id = 11;
                    dropData.num = 1;
                    drops.Add(dropData);
                }

                UtilsCtrl.Instance.ShowDrop(drops, false);
            }
            else if (awardType == 2)//skin
            {
                dropData.dropType = DropType.SKIN;
                dropData.id = award;
                dropData.num = 1;
                drops.Add(dropData);

                UtilsCtrl.Instance.ShowDrop(drops, false);
            }
            else if (awardType == 3)//car
            {
                dropData.dropType = DropType.CAR;
                dropData.id = award;
                dropData.num = 1;
                drops.Add(dropData);

                UtilsCtrl.Instance.ShowDrop(drops, false);
            }

            // Time and counter are persisted before ShowRewardList runs, so the refreshed list is
            // laid out from the incremented counter.
            DataCtrl.Instance.lastSignInTime = DataCtrl.Instance.dateNow;
            DataCtrl.Instance.WriteUserLocalStringData(DataObject.LASTSIGNINTIME, DataCtrl.Instance.lastSignInTime);

            DataCtrl.Instance.dailyReward++;
            DataCtrl.Instance.WriteUserLocalIntData(DataObject.DAILYREWARD, DataCtrl.Instance.dailyReward);

            ShowRewardList();
        }
    }

    /// <summary>
    /// State 0 places the sign marker beside today's row, at x 320 and 15 above the row, when
    /// signing in is possible or nothing has been claimed yet. State 1 finishes closing.
    /// </summary>
    public void AnimFunc(int state)
    {
        if (state == 0)
        {
            if (UtilsCtrl.Instance.CanSignIn() || DataCtrl.Instance.dailyReward == 0)
            {
                sign.transform.localPosition = new Vector3(320, dailyRewards[(DataCtrl.Instance.dailyReward % 7)].transform.localPosition.y + 15, 0);
                sign.SetActive(true);
            }
        }
        else if (state == 1)
        {
            animState = -1;
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Starts the close animation only from the open state, so calls while closing or hidden do
    /// nothing.
    /// </summary>
    public void AnimOut()
    {
        if (animState == 0)
        {
            animState = 1;
            GetComponent<Animator>().SetInteger("AnimState", animState);
        }
    }
}
