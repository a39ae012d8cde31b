/*
 * Drives the daily sign-in panel. OnBtnDailys opens it, AnimFunc is called as its clip's events
 * would call it, and OnBtnDailyReward claims a cell and pays through the drop popup. The tests set
 * the claimed count on DataCtrl to reach coin days and milestone days, then check what each cell
 * shows and what a claim pays.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailyRewardTests
{
    [Fact]
    public void SignIn_PaysTodaysRewardOnceAndClosesAtTheClipsEnd()
    {
        GameScene scene = Play.Start();
        scene.daily.OnBtnDailys();
        // The labels are checked only after AnimFunc(0) has run, as the opening clip's event.
        scene.daily.AnimFunc(0);
        Assert.Equal("Day 1", scene.daily.days[0].text);
        Assert.Equal("50", scene.daily.signCoins[0].text);
        Assert.True(scene.daily.sign.activeSelf);

        scene.daily.OnBtnDailyReward(0);
        Host.Frame(0.1f);
        Assert.Equal("X 50", scene.drop.dropCount.text);
        Assert.Equal(50, DataCtrl.Instance.coinsAmount);
        Assert.Equal(1, PlayerPrefs.GetInt("DAILYREWARD"));
        Assert.Equal(DataCtrl.Instance.dateNow, PlayerPrefs.GetString("LASTSIGNINTIME"));
        Assert.True(scene.daily.dailyRewards[0].transform.GetChild(1).gameObject.activeSelf);

        // The player has already signed in today, so a second tap on the same cell or on the next
        // one pays nothing, and the count stays at 1.
        scene.daily.OnBtnDailyReward(0);
        scene.daily.OnBtnDailyReward(1);
        Assert.Equal(50, DataCtrl.Instance.coinsAmount);
        Assert.Equal(1, DataCtrl.Instance.dailyReward);

        scene.daily.OnBtnDailys();
        // Reopened after signing in, the panel's Animator has AnimState 1, and AnimFunc(1) hides
        // the panel.
        Assert.Equal(1, scene.daily.GetComponent<Animator>().GetInteger("AnimState"));
        scene.daily.AnimFunc(1);
        Assert.False(scene.daily.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(9, 8)]
    [InlineData(13, 9)]
    [InlineData(20, 10)]
    [InlineData(29, 11)]
    public void MilestoneDays_AwardTheirSkin(int claimed, int skin)
    {
        GameScene scene = Play.Start();
        DataCtrl.Instance.dailyReward = claimed;
        // The cells repeat every 7 days: 9 gives cell 2, 13 and 20 give cell 6, and 29 gives cell
        // 1.
        int cell = claimed % 7;
        scene.daily.OnBtnDailys();
        Assert.Same(scene.daily.spriteSkin, scene.daily.dailyRewards[cell].GetComponent<Image>().sprite);
        Assert.False(scene.daily.signCoins[cell].gameObject.activeSelf);

        // A milestone claim unlocks its skin, shows it in the popup and pays no coins.
        scene.daily.OnBtnDailyReward(cell);
        Assert.Equal(1, DataCtrl.Instance.GetSceneState(skin));
        Assert.Equal("scenes" + skin, scene.drop.dropImage.overrideSprite.name);
        Assert.Equal(0, DataCtrl.Instance.coinsAmount);
    }

    [Fact]
    public void CoinDay_QueuesAPassedSkinThatIsStillLocked()
    {
        GameScene scene = Play.Start();
        // With 11 days claimed, today is cell 4, a 150-coin day; skin 8, whose milestone at day 9
        // has passed, is still locked on a new save.
        DataCtrl.Instance.dailyReward = 11;
        scene.daily.OnBtnDailys();
        Assert.Same(scene.daily.sprite, scene.daily.dailyRewards[4].GetComponent<Image>().sprite);
        Assert.Equal("150", scene.daily.signCoins[4].text);

        // The popup shows its last entry first, so scenes8 comes up before the 150 coins.
        scene.daily.OnBtnDailyReward(4);
        Host.Frame(0.1f);
        Assert.Equal("scenes8", scene.drop.dropImage.overrideSprite.name);
        Assert.Equal(1, DataCtrl.Instance.GetSceneState(8));
        Host.Run(1.1f);
        scene.drop.CloseDrop();
        Assert.Equal("X 150", scene.drop.dropCount.text);
        Assert.Equal(150, DataCtrl.Instance.coinsAmount);
    }
}
