/*
 * Checks each boss power and the handling of hits in a running scene. Fight creates a boss with 30
 * hp and runs frames until its power has fired. Each test then reads the power's object, the buff
 * bar and the numbers the power changes, and runs more time to see them lapse. Every test starts
 * from Play.Start, so the scene, the clock and the saves are new each time.
 */
using System;
using DG.Tweening;
using UnityEngine;
using Xunit;

public class BossTests
{
    /// <summary>
    /// Starts a fight and runs it past the boss's 2 s cooldown, so its power is on.
    /// </summary>
    static Boss Fight(GameScene scene, int bossId)
    {
        // The second argument is the boss's hp; the hit tests read it back as 30.
        Boss boss = scene.bossCtrl.CreateBoss(bossId, 30);
        Host.Run(2.5f);
        return boss;
    }

    /// <summary>
    /// A buff's bar sits in buffBars at the index of its BuffType value.
    /// </summary>
    static bool Bar(GameScene scene, BuffType type) => scene.ui.buffBars[(int)type].gameObject.activeSelf;

    [Fact]
    public void Shield_IsUpForParam1Seconds()
    {
        GameScene scene = Play.Start();
        Fight(scene, 0);
        Assert.True(scene.pool.shield.activeSelf);
        Assert.True(Bar(scene, BuffType.PROTECT));
        // By 5.5 s into the fight the shield and its bar must be gone.
        Host.Run(3f);
        Assert.False(scene.pool.shield.activeSelf);
        Assert.False(Bar(scene, BuffType.PROTECT));
    }

    [Fact]
    public void Hit_WhileTheShieldIsUp_IsBlocked()
    {
        GameScene scene = Play.Start();
        Boss boss = Fight(scene, 0);
        // This hit lands while the shield is up, so hp stays at 30; once the shield is down, the
        // same hit takes hp from 30 to 20.
        boss.EnemyBossHurt(10, Vector3.zero);
        Assert.Equal(30, scene.bossCtrl.hp);
        Host.Run(3f);
        boss.EnemyBossHurt(10, Vector3.zero);
        Assert.Equal(20, scene.bossCtrl.hp);
    }

    [Fact]
    public void Swerve_TakesTheBossToAnEdgeOfThePlayArea()
    {
        GameScene scene = Play.Start();
        // The boss is made without Fight, so the frames below watch the move from the first frame.
        Boss boss = scene.bossCtrl.CreateBoss(1, 30);
        float farthest = 0;
        // 90 frames of 1/30 s cover 3 s; the largest |x| reached must equal screenEdge.width to
        // three places, and the tween must still be running afterwards.
        for (int i = 0; i < 90; i++)
        {
            Host.Frame(1 / 30f);
            farthest = Math.Max(farthest, Math.Abs(boss.transform.position.x));
        }
        Assert.Equal(UtilsCtrl.Instance.screenEdge.width, farthest, 3);
        Assert.True(DOTween.IsTweening(boss.transform, false));
        Assert.True(Bar(scene, BuffType.MOVE));
    }

    [Fact]
    public void Growth_ScalesTheBossByParam1ForParam2Seconds()
    {
        GameScene scene = Play.Start();
        Boss boss = Fight(scene, 3);
        Assert.Equal(1.5f, boss.transform.localScale.x, 3);
        Assert.True(Bar(scene, BuffType.SMALL));
        Host.Run(3f);
        Assert.Equal(1f, boss.transform.localScale.x, 3);
        Assert.False(Bar(scene, BuffType.SMALL));
    }

    [Fact]
    public void TankGrowth_ScalesThePlayersTankForParam2Seconds()
    {
        GameScene scene = Play.Start();
        Boss boss = Fight(scene, 4);
        // Here it is the player's tank that grows; the boss keeps a scale of 1.
        Assert.Equal(1.5f, scene.emitter.tank.transform.localScale.x, 3);
        Assert.Equal(1f, boss.transform.localScale.x, 3);
        Assert.True(scene.pool.scale.activeSelf);
        Host.Run(3f);
        Assert.Equal(1f, scene.emitter.tank.transform.localScale.x, 3);
        Assert.False(scene.pool.scale.activeSelf);
        Assert.False(Bar(scene, BuffType.BIG));
    }

    [Fact]
    public void Satellites_CircleTheBossForParam1AndParam2Seconds()
    {
        GameScene scene = Play.Start();
        Fight(scene, 5);
        Assert.True(scene.bossCtrl.satellites.activeSelf);
        Assert.True(scene.pool.satellite.activeSelf);
        // At 7.5 s the orbit is still up; by 11 s it has ended.
        Host.Run(5f);
        Assert.True(scene.bossCtrl.satellites.activeSelf);
        Host.Run(3.5f);
        Assert.False(scene.bossCtrl.satellites.activeSelf);
        Assert.False(Bar(scene, BuffType.SATELLITE));
    }

    [Fact]
    public void Slow_ScalesThePlayersSpeedForParam2Seconds()
    {
        GameScene scene = Play.Start();
        Fight(scene, 6);
        Assert.Equal(0.5f, scene.emitter.speedScale);
        Assert.True(scene.pool.slow.activeSelf);
        Host.Run(3f);
        Assert.Equal(1f, scene.emitter.speedScale);
        Assert.False(scene.pool.slow.activeSelf);
    }

    [Fact]
    public void Hits_LowerHpAndTheLastEndsTheFightAndItsPower()
    {
        GameScene scene = Play.Start();
        MyGame game = GameObject.Find("ScriptsMgr").GetComponent<MyGame>();
        Boss boss = Fight(scene, 4);
        Assert.Equal(GameStatus.BOSSING, game.gameStatus);
        // Opening the daily panel during a fight leaves its first day label empty.
        scene.daily.OnBtnDailys();
        Assert.Equal("", scene.daily.days[0].text);

        // The hit comes from (1, 1) off the boss, and Atan2(1, 1) gives 45°, the angle the effect
        // named Effect1_2 must face.
        boss.EnemyBossHurt(10, boss.transform.position + new Vector3(1, 1, 0));
        Assert.Equal(20, scene.bossCtrl.hp);
        Assert.Equal(45f, GameObject.Find("Effect1_2").transform.eulerAngles.z, 3);

        // 20 more takes hp from 20 to 0. One frame later the fight is over, the status is back to
        // IDEL, and the tank's growth is undone before its time runs out.
        boss.EnemyBossHurt(20, boss.transform.position);
        Host.Frame(0.1f);
        Assert.False(boss.gameObject.activeSelf);
        Assert.Equal(GameStatus.IDEL, game.gameStatus);
        Assert.Equal(1f, scene.emitter.tank.transform.localScale.x, 3);
        Assert.False(scene.pool.scale.activeSelf);
        Assert.False(Bar(scene, BuffType.BIG));
    }
}
