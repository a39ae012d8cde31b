/*
 * Plays the engine's part for the game: builds the scene, runs one frame so the scripts' Start
 * methods run, then walks through six steps. Each step calls panel methods as taps or animation
 * events, advances time with Host.Run or Host.Frame so timers and tweens progress, and prints what
 * the objects show. The steps share one scene and the saved data, so each starts from the balance
 * and state the previous one left. The helpers print the popup, upgrade panel and boss state, and
 * Close waits out the popup's tap guard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game's scene (builds it, runs frames, delivers taps
/// and animation events) and prints what each step shows.
/// </summary>
public static class Program
{
    /// <summary>
    /// Set once at the top of Main; every helper reads it.
    /// </summary>
    static GameScene scene;

    public static void Main()
    {
        scene = GameScene.Build();
        // The first frame runs Start, where UICtrl writes the saved balance into coinsText before
        // it is printed.
        Host.Frame(0.1f);
        Show("start: coins " + scene.ui.coinsText.text + ", mode " + DataCtrl.Instance.currentMode);

        Step("1. daily calendar");
        scene.daily.OnBtnDailys();
        // Calls the panel's animation event by hand: 0 after opening here, 1 after the second tap
        // below closes it.
        scene.daily.AnimFunc(0);
        // Take(7) prints only the first week's day labels.
        Show("open: " + string.Join(", ", scene.daily.days.Take(7).Select(d => d.text)) + "; today's coins " + scene.daily.signCoins[0].text + ", marker shown " + scene.daily.sign.activeSelf);
        scene.daily.OnBtnDailyReward(0);
        // Lets the reward popup open before ShowDrop reads it.
        Host.Run(0.2f);
        ShowDrop("claimed");
        // A second claim on the same day; the printed balance and days claimed show whether it
        // counted again.
        scene.daily.OnBtnDailyReward(0);
        Show("tapped again: coins " + DataCtrl.Instance.coinsAmount + ", days claimed " + DataCtrl.Instance.dailyReward + ", can sign in " + UtilsCtrl.Instance.CanSignIn());
        Close();
        scene.daily.OnBtnDailys();
        scene.daily.AnimFunc(1);
        Show("closed: panel shown " + scene.daily.gameObject.activeSelf);

        Step("2. reward popup");
        UtilsCtrl.Instance.ShowDrop(new List<DropData>
        {
            new DropData { dropType = DropType.COIN, num = 100 },
            new DropData { dropType = DropType.SKIN, id = 3, num = 1 },
            new DropData { dropType = DropType.CAR, id = 2, num = 1 },
            new DropData { dropType = DropType.SPEEDLV, id = 0, num = 1 },
        }, false);
        Host.Run(0.2f);
        ShowDrop("batch");
        // Three more taps, each printed, to step through the batch of four drops.
        for (int i = 0; i < 3; i++)
        {
            Close();
            ShowDrop("closed");
        }
        // Tapped without waiting, inside the one-second guard, to show how the popup treats an
        // early tap.
        scene.drop.CloseDrop();
        ShowDrop("tapped too soon");
        Close();
        // GetSceneState gives 1 once bit 3 of the unlocked skins is set.
        Show("skin 3 unlocked " + DataCtrl.Instance.GetSceneState(3) + ", fire speed level " + DataCtrl.Instance.fireSpeedLv);
        UtilsCtrl.Instance.ShowDrop(new List<DropData> { new DropData { dropType = DropType.COIN, num = 50 } }, false);
        Host.Frame(0.1f);
        ShowDrop("coins");
        scene.drop.BtnDoubleCoins();
        // A frame lets the popup poll SdkCtrl's reward flags after the ad request.
        Host.Frame(0.1f);
        ShowDrop("doubled by the ad");
        UtilsCtrl.Instance.ShowDrop(new List<DropData>
        {
            new DropData { dropType = DropType.COIN, num = 30 },
            new DropData { dropType = DropType.POWERLV, id = 1, num = 1 },
        }, true);
        Host.Run(0.2f);
        ShowDrop("chest");
        // One tap for each of the chest's two drops.
        Close();
        Close();
        ShowDrop("chest collected: game over shown " + scene.over.gameOver.activeSelf + ";");

        Step("3. upgrade panel");
        // Tabs are numbered from 1, as UICtrl.AddCoinsAndRefreshUpgrade passes i + 1.
        for (int tab = 1; tab <= 4; tab++)
        {
            scene.upgrade.OnBtnFunc(tab);
            ShowUpgrade("tab " + tab);
        }
        scene.upgrade.OnBtnFunc(1);
        scene.upgrade.Upgrade();
        ShowUpgrade("bought");
        // The last tab, redrawn with the lowered balance, to show its button state.
        scene.upgrade.OnBtnFunc(4);
        ShowUpgrade("too dear");

        Step("4. mode, feedback, local ad, no ads");
        // Two taps switch the mode and then switch it back, printing the level part each time.
        for (int i = 0; i < 2; i++)
        {
            scene.mode.OnBtnMode();
            Show("mode " + scene.mode.modeText.text + ", level part shown " + scene.ui.modeObjects[1].activeSelf);
        }
        scene.feedback.OnBtnFeedback();
        Host.Frame(0.1f);
        Show("feedback: " + scene.feedback.feedbackText.text + " / " + scene.feedback.feedbackMsg.text);
        scene.feedback.BtnGotoFb();
        Show("feedback shown " + scene.feedback.gameObject.activeSelf);
        scene.localAds.OpenAds();
        scene.localAds.CloseAds();
        Show("local ad shown " + scene.localAds.gameObject.activeSelf + ", visible " + DataCtrl.Instance.localAdsVisable);
        scene.noAds.OnBtnNoAds();
        scene.noAds.Buy();
        Show("no ads: Google Play " + scene.noAds.iap_gp.activeSelf + ", iOS " + scene.noAds.iap_ios.activeSelf + ", " + DataCtrl.Instance.iapType);
        scene.noAds.Close();

        Step("5. boss fights");
        // Each boss gets 30 hit points, and each Hit takes 10: 30, 20, 10, 0. At 0 BossCtrl hides
        // the boss, which ends the while loop.
        for (int id = 0; id <= 6; id++)
        {
            Boss boss = scene.bossCtrl.CreateBoss(id, 30);
            // Three seconds in, while the boss's power is running.
            Host.Run(3f);
            ShowBoss(boss, "boss " + id + " power on:");
            if (id == 0)
            {
                // Only boss 0 is hit during its power; two hits remain after it.
                Hit(boss);
            }
            // Boss 5 waits 7.5 seconds before the power-over print, the others 2.5.
            Host.Run(id == 5 ? 7.5f : 2.5f);
            ShowBoss(boss, "boss " + id + " power over:");
            while (boss.gameObject.activeSelf)
            {
                Hit(boss);
            }
            // After the frame, BossHurt has set the status back to IDEL when the boss fell.
            Host.Frame(0.1f);
            Show("beaten: status " + GameObject.Find("ScriptsMgr").GetComponent<MyGame>().gameStatus + ", tank scale " + scene.emitter.tank.transform.localScale.x);
        }

        Step("6. texture scroll and animation event");
        Material material = scene.scroller.GetComponent<Renderer>().materials[0];
        Vector2 before = material.mainTextureOffset;
        Host.Run(1f);
        Show("texture offset " + before + " -> " + material.mainTextureOffset);
        scene.obtain.AminFunc();
        Show("obtained effect shown " + scene.obtain.gameObject.activeSelf);
    }

    static void Step(string name)
    {
        Console.WriteLine("== " + name);
    }

    static void Show(string text)
    {
        Console.WriteLine("   " + text);
    }

    /// <summary>
    /// Waits out the popup's one-second tap guard, then taps it.
    /// </summary>
    static void Close()
    {
        // 1.1 seconds clears the one-second guard before the tap.
        Host.Run(1.1f);
        scene.drop.CloseDrop();
    }

    static void ShowDrop(string what)
    {
        CommonDrop drop = scene.drop;
        // With no sprite set, the null-conditional prints nothing. The upgrade description and
        // values are added only while upgradeProp is shown.
        Show(what + " popup shown " + drop.gameObject.activeSelf + ": " + drop.dropImage.overrideSprite?.name + " " + drop.dropCount.text
            + (drop.upgradeProp.activeSelf ? ", " + drop.descText.text + " " + drop.currValueText.text + " " + drop.addValueText.text : "")
            + "; coins " + DataCtrl.Instance.coinsAmount);
    }

    static void ShowUpgrade(string what)
    {
        UpgradeAnimEvent upgrade = scene.upgrade;
        Show(what + ": " + upgrade.desc.text + " " + upgrade.lv.text + " value " + upgrade.value.text + " cost " + upgrade.cost.text
            + ", button " + (upgrade.upgrade.GetComponent<UnityEngine.UI.Button>().interactable ? "enabled" : "disabled") + "; coins " + scene.ui.coinsText.text);
    }

    static void ShowBoss(Boss boss, string what)
    {
        // Only the bars that are shown, each with its fill to two decimals.
        var bars = Enum.GetValues(typeof(BuffType)).Cast<BuffType>().Where(b => scene.ui.buffBars[(int)b].gameObject.activeSelf);
        Show(what + " bars [" + string.Join(" ", bars.Select(b => b + " " + scene.ui.buffBars[(int)b].fillAmount.ToString("0.00"))) + "]"
            + ", shield " + scene.pool.shield.activeSelf + ", boss x " + boss.transform.position.x.ToString("0.00") + " scale " + boss.transform.localScale.x
            + ", tank scale " + scene.emitter.tank.transform.localScale.x + ", satellites " + scene.bossCtrl.satellites.activeSelf + ", speed scale " + scene.emitter.speedScale);
    }

    static void Hit(Boss boss)
    {
        // Each hit does 10 damage at a point offset by half a unit up and right from the boss.
        boss.EnemyBossHurt(10, boss.transform.position + new Vector3(0.5f, 0.5f, 0));
        Show("hit: hp " + scene.bossCtrl.hp);
    }
}
