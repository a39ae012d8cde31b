/*
 * Checks the drop popup, which UtilsCtrl.ShowDrop fills with a batch of rewards. The popup shows a
 * batch from its last entry to its first and pays each reward when it is shown. CloseDrop moves to
 * the next entry or hides the popup, but only once a second has passed since the last accepted
 * tap. A chest batch ends on the game-over panel, and BtnDoubleCoins pays extra for the coins on
 * screen and moves on.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PopupTests
{
    static DropData Drop(DropType type, int id, int num) => new DropData { dropType = type, id = id, num = num };

    static void Show(bool chest, params DropData[] drops)
    {
        UtilsCtrl.Instance.ShowDrop(new List<DropData>(drops), chest);
        Host.Frame(0.1f);
    }

    /// <summary>
    /// Waits out the one-second tap guard, then taps.
    /// </summary>
    static void Close(GameScene scene)
    {
        Host.Run(1.1f);
        scene.drop.CloseDrop();
    }

    [Fact]
    public void Batch_IsShownLastFirstAndEachRewardIsPaidWhenShown()
    {
        GameScene scene = Play.Start();
        // The shown order is skin 3, then car 2, then 40 coins.
        Show(false, Drop(DropType.COIN, 0, 40), Drop(DropType.CAR, 2, 1), Drop(DropType.SKIN, 3, 1));
        Assert.True(scene.drop.gameObject.activeSelf);
        Assert.Equal("scenes3", scene.drop.dropImage.overrideSprite.name);
        Assert.Equal(1, DataCtrl.Instance.GetSceneState(3));

        Close(scene);
        Assert.Equal("cars2", scene.drop.dropImage.overrideSprite.name);
        // Bit 2 stands for car 2; bit 0 is set as well.
        Assert.Equal(0b101, PlayerPrefs.GetInt("CARSUNLOCKED"));

        Close(scene);
        Assert.Equal("X 40", scene.drop.dropCount.text);
        // The double button offers 2 × 40 = 80, and the 40 is already in the balance.
        Assert.Equal("80", scene.drop.doubleCoins.text);
        Assert.Equal("40", scene.ui.coinsText.text);

        Close(scene);
        Assert.False(scene.drop.gameObject.activeSelf);
        Assert.Equal(40, DataCtrl.Instance.coinsAmount);
    }

    [Fact]
    public void CloseDrop_IgnoresATapWithinASecondOfTheLastOne()
    {
        GameScene scene = Play.Start();
        Show(false, Drop(DropType.COIN, 0, 10), Drop(DropType.COIN, 0, 20));
        // This shows the second entry, 10 coins. A tap 0.5 s later is ignored, and a tap 1.1 s
        // after the accepted one hides the popup.
        Close(scene);
        Assert.Equal("X 10", scene.drop.dropCount.text);
        Host.Run(0.5f);
        scene.drop.CloseDrop();
        Assert.True(scene.drop.gameObject.activeSelf);
        Host.Run(0.6f);
        scene.drop.CloseDrop();
        Assert.False(scene.drop.gameObject.activeSelf);
    }

    [Fact]
    public void DoubledCoins_AddTwiceTheDropOnceAndLeaveTheQueue()
    {
        GameScene scene = Play.Start();
        Show(false, Drop(DropType.COIN, 0, 50));
        scene.drop.BtnDoubleCoins();
        Host.Frame(0.1f);
        // 50 paid when shown plus 100 for doubling gives 150. The popup is then hidden with
        // nothing left queued, so the next batch of 20 brings the balance to 170.
        Assert.Equal(150, DataCtrl.Instance.coinsAmount);
        Assert.False(scene.drop.gameObject.activeSelf);
        Assert.NotNull(GameObject.Find("CoinsExtra"));

        Show(false, Drop(DropType.COIN, 0, 20));
        Assert.Equal("X 20", scene.drop.dropCount.text);
        Assert.Equal(170, DataCtrl.Instance.coinsAmount);
    }

    [Fact]
    public void Chest_EndsOnTheGameOverPanel()
    {
        GameScene scene = Play.Start();
        Show(true, Drop(DropType.COIN, 0, 30));
        // A batch shown while another is open waits: the 30 stays on screen, and only the 30 is
        // paid.
        Show(false, Drop(DropType.COIN, 0, 20));
        Assert.Equal("X 30", scene.drop.dropCount.text);
        Assert.Equal(30, DataCtrl.Instance.coinsAmount);
        scene.drop.BtnDoubleCoins();
        Host.Frame(0.1f);
        Assert.Equal("X 20", scene.drop.dropCount.text);
        // 30, plus 60 for doubling, plus the waiting 20 once it is shown, makes 110; the chest's
        // game-over panel comes only after the last entry closes.
        Assert.Equal(110, DataCtrl.Instance.coinsAmount);
        Assert.False(scene.over.gameOver.activeSelf);
        Close(scene);
        Assert.True(scene.over.gameOver.activeSelf);
        Assert.False(scene.drop.gameObject.activeSelf);
    }

    [Fact]
    public void UpgradeDrop_AtTheLastLevelShowsNoIncreaseAndStaysThere()
    {
        GameScene scene = Play.Start();
        DataCtrl.Instance.fireSpeedLv = 3;
        // Two speed drops at level 3: the first shows level 3 with +3, the second shows level 4
        // with +0, and the level ends at 4.
        Show(false, Drop(DropType.SPEEDLV, 0, 1), Drop(DropType.SPEEDLV, 0, 1));
        Assert.Equal("3", scene.drop.currLvText.text);
        Assert.Equal("19", scene.drop.currValueText.text);
        Assert.Equal("+3", scene.drop.addValueText.text);
        Close(scene);
        Assert.Equal("4", scene.drop.currLvText.text);
        Assert.Equal("+0", scene.drop.addValueText.text);
        Assert.Equal(4, DataCtrl.Instance.fireSpeedLv);
    }
}
