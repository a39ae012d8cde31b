using UnityEngine;

/// <summary>
/// Runs a boss fight: makes the boss, counts its hit points down and ends the fight at 0.
/// </summary>
public class BossCtrl : MonoBehaviour
{
    public GameObject satellites;
    public float hp;

    private GameObject boss;

    /// <summary>
    /// Makes the boss at this object's place, in its lane, and starts the fight.
    /// </summary>
    public Boss CreateBoss(int bossId, float bossHp)
    {
        hp = bossHp;
        boss = new GameObject("Boss" + bossId);
        boss.transform.parent = transform;
        boss.transform.localPosition = Vector3.zero;
        Boss enemyBoss = boss.AddComponent<Boss>();
        enemyBoss.Init(bossId, transform.position.x);
        GameObject.Find("ScriptsMgr").GetComponent<MyGame>().gameStatus = GameStatus.BOSSING;
        return enemyBoss;
    }

    /// <summary>
    /// At 0 hit points the boss is hidden, a power still running ends (tank size and speed back,
    /// satellites, effects and bars hidden), and the game returns to the menu.
    /// </summary>
    public void BossHurt(float hurt)
    {
        hp -= hurt;
        if (hp <= 0)
        {
            Boss enemyBoss = boss.GetComponent<Boss>();
            enemyBoss.SetScaled(false);
            enemyBoss.SetSlowed(false);
            DestorySatellite();
            ParticlePool.Instance.ReleaseShield();
            ParticlePool.Instance.ReleaseScale();
            ParticlePool.Instance.ReleaseSatellite();
            ParticlePool.Instance.ReleaseSlow();
            UICtrl ui = GameObject.Find("Canvas").GetComponent<UICtrl>();
            foreach (BuffType type in System.Enum.GetValues(typeof(BuffType)))
            {
                ui.UpdateBuff(type, 1);
            }
            boss.SetActive(false);
            GameObject.Find("ScriptsMgr").GetComponent<MyGame>().gameStatus = GameStatus.IDEL;
        }
    }

    public void CreateSatellite()
    {
        satellites.transform.position = boss.transform.position;
        satellites.SetActive(true);
    }

    public void DestorySatellite()
    {
        satellites.SetActive(false);
    }
}
