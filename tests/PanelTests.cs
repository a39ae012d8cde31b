/*
 * Exercises the menu panels in a built scene: the upgrade panel's cost, level and button state,
 * the mode switch, the feedback, local-ad and no-ads panels, the scrolling texture and an
 * animation event. Panel methods are called as their buttons and clip events would call them.
 * Opened links are caught with Play.Output, which captures the console that Application.OpenURL
 * prints to. The upgrade tests fund the balance through ui.AddCoins or the drop popup before
 * choosing an upgrade.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests
{
    /// <summary>
    /// Whether the upgrade button can be pressed, read from its Button component.
    /// </summary>
    static bool CanBuy(GameScene scene) => scene.upgrade.upgrade.GetComponent<Button>().interactable;

    [Fact]
    public void Upgrade_SpendsTheLevelsCostAndRaisesIt()
    {
        GameScene scene = Play.Start();
        scene.ui.AddCoins(300, true);
        // Button 1 picks the fire-speed upgrade, whose level is saved under FIRESPEEDLV.
        scene.upgrade.OnBtnFunc(1);
        Assert.Equal("100", scene.upgrade.cost.text);
        Assert.True(CanBuy(scene));

        // 300 − 100 leaves 200, which still covers the next level.
        scene.upgrade.Upgrade();
        Assert.Equal(1, PlayerPrefs.GetInt("FIRESPEEDLV"));
        Assert.Equal(200, PlayerPrefs.GetInt("COINSAMOUNT"));
        Assert.Equal("LV:1", scene.upgrade.lv.text);
        Assert.Equal("13", scene.upgrade.value.text);
        Assert.True(CanBuy(scene));

        // 200 − 200 leaves 0; the next cost of 400 is above the balance, so the button is off and
        // its animation is hidden.
        scene.upgrade.Upgrade();
        Assert.Equal("0", scene.ui.coinsText.text);
        Assert.Equal("400", scene.upgrade.cost.text);
        Assert.False(CanBuy(scene));
        Assert.False(scene.upgrade.upgradeAnim.activeSelf);
    }

    [Fact]
    public void Upgrade_AtTheLastLevelIsDisabledWhateverTheBalance()
    {
        GameScene scene = Play.Start();
        DataCtrl.Instance.offlineCoinsLv = DataCtrl.Instance.offlineCoins.Count - 1;
        scene.ui.AddCoins(100000, true);
        // With the offline-coins level on its table's last index, button 4 stays disabled whatever
        // the balance. Buttons count from 1 and selects from 0, so selects[3] marks this choice.
        scene.upgrade.OnBtnFunc(4);
        Assert.False(CanBuy(scene));
        Assert.True(scene.upgrade.selects[3].gameObject.activeSelf);
    }

    [Fact]
    public void CoinsFromThePopup_EnableTheUpgradeTheyPayFor()
    {
        GameScene scene = Play.Start();
        scene.upgrade.OnBtnFunc(2);
        Assert.False(CanBuy(scene));
        // Coins in the popup are paid as soon as they are shown, and the open panel must pick up
        // the new balance: 150 coins turn the button on.
        UtilsCtrl.Instance.ShowDrop(new System.Collections.Generic.List<DropData> { new DropData { dropType = DropType.COIN, num = 150 } }, false);
        Assert.True(CanBuy(scene));
        Assert.True(scene.upgrade.upgradeAnims[0].activeSelf);
        Assert.Equal("Power", scene.upgrade.desc.text);
    }

    [Fact]
    public void ModeButton_SwitchesBetweenEndlessAndLevel()
    {
        GameScene scene = Play.Start();
        // Each press flips currentMode between 0 and 1 and swaps the label, the sprite and which
        // mode object is shown.
        scene.mode.OnBtnMode();
        Assert.Equal(1, PlayerPrefs.GetInt("CURRENTMODE"));
        Assert.Equal("Level", scene.mode.modeText.text);
        Assert.Same(scene.mode.modeSprite[1], scene.mode.btnMode.GetComponent<Image>().sprite);
        Assert.True(scene.ui.modeObjects[1].activeSelf);
        Assert.False(scene.ui.modeObjects[0].activeSelf);

        scene.mode.OnBtnMode();
        Assert.Equal(0, DataCtrl.Instance.currentMode);
        Assert.Equal("Endless", scene.mode.modeText.text);
        Assert.True(scene.ui.modeObjects[0].activeSelf);
    }

    [Fact]
    public void Feedback_OpensThePageAndCloses()
    {
        GameScene scene = Play.Start();
        scene.feedback.OnBtnFeedback();
        Host.Frame(0.1f);
        Assert.Equal("Feedback", scene.feedback.feedbackText.text);
        // The link is checked only through the printed OpenURL line, and the panel must be hidden
        // afterwards.
        Assert.Contains("OpenURL https://m.facebook.com/samplestudio", Play.Output(scene.feedback.BtnGotoFb));
        Assert.False(scene.feedback.gameObject.activeSelf);
    }

    [Fact]
    public void LocalAd_OpensItsStoreLinkAndStaysClosed()
    {
        GameScene scene = Play.Start();
        Assert.True(scene.localAds.adList[0].activeSelf);
        Assert.False(scene.localAds.adList[1].activeSelf);
        // The first ad's gp link is the one opened; closing the panel also clears localAdsVisable.
        Assert.Contains("OpenURL " + DataCtrl.Instance.localAdsLists[0].gp, Play.Output(scene.localAds.OpenAds));
        scene.localAds.CloseAds();
        Assert.False(scene.localAds.gameObject.activeSelf);
        Assert.False(DataCtrl.Instance.localAdsVisable);
    }

    [Fact]
    public void NoAds_ShowsTheGooglePlayOfferAndRecordsTheBuy()
    {
        GameScene scene = Play.Start();
        scene.noAds.OnBtnNoAds();
        // The Google Play offer is shown and the iOS one hidden; Buy then records PURCHASE.
        Assert.True(scene.noAds.iap_gp.activeSelf);
        Assert.False(scene.noAds.iap_ios.activeSelf);
        Assert.Equal(IAPType.NONE, DataCtrl.Instance.iapType);
        scene.noAds.Buy();
        Assert.Equal(IAPType.PURCHASE, DataCtrl.Instance.iapType);
        scene.noAds.Close();
        Assert.False(scene.noAds.gameObject.activeSelf);
    }

    [Fact]
    public void TextureScroll_MovesTheOffsetBySpeedPerSecond()
    {
        GameScene scene = Play.Start();
        Material material = scene.scroller.GetComponent<Renderer>().materials[0];
        float before = material.mainTextureOffset.x;
        // Frames of 0.5 s and 0.25 s add up to 0.75 s, so the offset must move by 0.75 × xspeed.
        Host.Frame(0.5f);
        Host.Frame(0.25f);
        Assert.Equal(before + 0.75f * scene.scroller.xspeed, material.mainTextureOffset.x, 5);
    }

    [Fact]
    public void ObtainAnimationEvent_HidesItsObject()
    {
        GameScene scene = Play.Start();
        // AminFunc is called as the clip's event would call it, and it hides the object.
        scene.obtain.AminFunc();
        Assert.False(scene.obtain.gameObject.activeSelf);
    }
}
