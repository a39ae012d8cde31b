/*
 * Checks DataCtrl's saving and limits and the JSON helpers. The first test changes the coins, a
 * scene, an upgrade, the mode and the sign-in. It then builds the scene again without clearing
 * PlayerPrefs, so the next DataCtrl reads back what was saved. The JSON tests go through MiniJSON,
 * which returns every number as a double.
 */
using System.Collections;
using System.Collections.Generic;
using GarvaRel;
using UnityEngine;
using Xunit;

public class DataTests
{
    [Fact]
    public void SavedData_IsReadBackWhenDataCtrlLoadsAgain()
    {
        GameScene scene = Play.Start();
        // A new save has the first scene unlocked.
        Assert.Equal(1, DataCtrl.Instance.GetSceneState(0));
        scene.ui.AddCoins(120, true);
        DataCtrl.Instance.SetSceneUnlocked(5);
        DataCtrl.Instance.SetUpgradeLv(2);
        scene.mode.OnBtnMode();
        scene.daily.OnBtnDailys();
        scene.daily.OnBtnDailyReward(0);

        // Unlike Play.Start, this makes no DeleteAll call, so the saved keys carry over into the
        // new scene.
        GameScene.Build();
        Host.Frame(0.1f);
        DataCtrl data = DataCtrl.Instance;
        // 120 added coins plus the 50 from the first sign-in day make 170.
        Assert.Equal(170, data.coinsAmount);
        Assert.Equal(1, data.GetSceneState(5));
        Assert.Equal(0, data.GetSceneState(6));
        // Upgrade id 2 raised coinsUpgradeLv from 0 to 1.
        Assert.Equal(1, data.coinsUpgradeLv);
        Assert.Equal(1, data.currentMode);
        Assert.Equal(1, data.dailyReward);
        Assert.False(UtilsCtrl.Instance.CanSignIn());
    }

    [Fact]
    public void SetUpgradeLv_StopsAtTheLastRowOfItsTable()
    {
        Play.Start();
        DataCtrl data = DataCtrl.Instance;
        // Ten rounds over ids 0 to 3 are meant to go past the length of every table, so each level
        // must stop on its table's last index.
        for (int i = 0; i < 10; i++)
        {
            for (int id = 0; id < 4; id++) data.SetUpgradeLv(id);
        }
        Assert.Equal(data.fireSpeeds.Count - 1, data.fireSpeedLv);
        Assert.Equal(data.firePowers.Count - 1, data.firePowerLv);
        Assert.Equal(data.coinsUpgrades.Count - 1, data.coinsUpgradeLv);
        // The offline-coins level is read from its saved key, so the cap must also be what gets
        // saved.
        Assert.Equal(data.offlineCoins.Count - 1, PlayerPrefs.GetInt("OFFLINECOINSLV"));
    }

    [Fact]
    public void CanSignIn_OnlyOnADayOtherThanTheLastSignIn()
    {
        Play.Start();
        Assert.True(UtilsCtrl.Instance.CanSignIn());
        // The last sign-in is compared with dateNow: setting it to today blocks signing in, and
        // moving dateNow to any other day allows it again.
        DataCtrl.Instance.lastSignInTime = DataCtrl.Instance.dateNow;
        Assert.False(UtilsCtrl.Instance.CanSignIn());
        DataCtrl.Instance.dateNow = "2099-01-01";
        Assert.True(UtilsCtrl.Instance.CanSignIn());
    }

    [Fact]
    public void JsonExtensions_EncodeAndDecodeCollections()
    {
        var table = new Hashtable { ["name"] = "tank", ["level"] = 3, ["items"] = new ArrayList { 1, "a", true, null } };
        Hashtable decoded = table.toJson().hashtableFromJson();
        Assert.Equal("tank", decoded["name"]);
        // The int 3 comes back as 3.0 and the list item 1 as 1.0, because MiniJSON turns numbers
        // into double; null stays null.
        Assert.Equal(3.0, decoded["level"]);
        Assert.Equal(new object[] { 1.0, "a", true, null }, ((ArrayList)decoded["items"]).ToArray());
        Assert.Equal("{\"day\":\"2026-01-01\"}", new Dictionary<string, string> { ["day"] = "2026-01-01" }.toJson());
        // A string that looks like a date stays a plain string, because MiniJSON decodes with date
        // parsing turned off.
        Assert.Equal("2026-01-01", "[\"2026-01-01\"]".arrayListFromJson()[0]);
    }

    [Fact]
    public void JsonExtensions_GiveNullForTextThatIsNotJsonOrNotTheirKind()
    {
        Assert.Null("not json".hashtableFromJson());
        Assert.Null("{\"a\":".hashtableFromJson());
        // Valid JSON of the wrong kind also gives null: an object asked for as a list, or an array
        // asked for as a table.
        Assert.Null("{\"a\":1}".arrayListFromJson());
        Assert.Null("[1]".hashtableFromJson());
    }
}
