/*
 * Declares the plain data structs and state enums the game shares; none of them has behavior.
 * Several structs are rows that DataCtrl keeps in lists: the upgrade panel indexes fireSpeeds,
 * firePowers, coinsUpgrades and offlineCoins by the player's current level, shows the matching
 * row, and saves the raised level under a DataObject key. The Vector3 fields come from
 * UnityEngine.
 */
using UnityEngine;

public struct BonusBalls
{
    public int ballId;
    public int ballType;
    public float lowRate;
    public float highRate;
    public float time;
    public float param1;
    public float param2;
}

public struct BossConfig
{
    public int bossId;
    public int skillType;
    public float cd;
    public float param1;
    public float param2;
}

public enum BossModeStatue
{
    UNREADY,
    READY,
    BOSSGAMGING,
}

public struct BossSkills
{
    public int skillId;
    public int skillType;
    public float time;
    public float lowRate;
    public float highRate;
    public float param1;
    public float param2;
}

public struct BounceBall
{
    public int bounceId;
    public int type;
    public int times;
    public float rate;
    public float reward;
    public float lowRate;
    public float highRate;
}

public enum BuffType
{
    ICE,
    MAD,
    DOUBLE,
    PROTECT,
    MOVE,
    SMALL,
    SATELLITE,
    BIG,
    SLOW,
}

public struct CarsList
{
    public int id;
    public int type;
    public int parm1;
    public string desc;
    public float shape_level;
    public float gold_level;
    public float parm2;
    public float parm3;
    public float parm4;
    public float parm5;
    public float parm6;
    public float parm7;
    public float parm8;
}

public struct ChestReward
{
    public int rewardId;
    public int type;
    public float rate;
}

public struct CoinData
{
    public int coin;
    public Vector3 rSpeed;
    public Vector3 hSpeed;
    public Vector3 initPos;
}

/// <summary>
/// One row per level in coinsUpgrades; the upgrade panel shows bonus as the tab value and charges
/// cost at the current level to move to the next one.
/// </summary>
public struct CoinsUpgrade
{
    public int level;
    public float bonus;
    public int cost;
}

/// <summary>
/// Values that the tables share: the base fire speed, and the coins of an ordinary sign-in day
/// after the first week.
/// </summary>
public struct CommonData
{
    /// <summary>
    /// Added to the current FireSpeed row's speed for display, so a row speed of 3 with
    /// initFireSpeed 10 shows as 13.
    /// </summary>
    public int initFireSpeed;
    public int signInCoins;
}

/// <summary>
/// Keys of the player's saved values.
/// </summary>
public enum DataObject
{
    COINSAMOUNT,
    /// <summary>
    /// Upgrade writes FIRESPEEDLV, FIREPOWERLV, COINSUPGRADELV and OFFLINECOINSLV right after
    /// raising the matching level, so the saved value always follows the in-memory one.
    /// </summary>
    FIRESPEEDLV,
    FIREPOWERLV,
    COINSUPGRADELV,
    OFFLINECOINSLV,
    DAILYREWARD,
    LASTSIGNINTIME,
    CURRENTMODE,
    SCENESUNLOCKED,
    CARSUNLOCKED,
}

public struct DropData
{
    public DropType dropType;
    public int id;
    public int num;
}

public enum DropType
{
    COIN,
    SKIN,
    CAR,
    SPEEDLV,
    POWERLV,
    COINSLV,
    OFFLINELV,
}

public struct EndlessProp
{
    public int propId;
    public int type;
    public float parm1;
    public float parm2;
    public float rate;
    public float rateSpecial;
}

public struct EndlessStage
{
    public int stage;
    public int type;
    public int number;
    public float maxNumRate;
    public float dpsRate;
    public float propRate;
    public float smallRate;
    public float middleRate;
    public float largeRate;
    public int enemyTotal;
    public float enemyInterval;
    public float bounceBallRate;
}

public struct EnemyData
{
    public float num;
    public int size;
    public float moveDis;
    public Vector3 rSpeed;
    public Vector3 hSpeed;
    public Vector3 initPos;
    public bool isBossEnemy;
    public int enemyId;
    public bool isBounce;
    public int bounceTimes;
}

public enum EnemyObjType
{
    NORMAL,
    BOSS,
}

/// <summary>
/// Indexed by level in firePowers; power is shown as text unchanged, and cost is the price of
/// leaving this level for the next.
/// </summary>
public struct FirePower
{
    public int level;
    public float power;
    public int cost;
}

/// <summary>
/// Indexed by level in fireSpeeds; the last row marks the top level, since the panel treats level
/// Count - 1 as the maximum and stops upgrades there.
/// </summary>
public struct FireSpeed
{
    public int level;
    public int speed;
    public int cost;
}

public enum GameStatus
{
    IDEL,
    READY,
    ANIMATION,
    GAMING,
    BOSSREADY,
    BOSSCOMMING,
    BOSSING,
    GAMEPAUSE,
    GAMEOVER,
}

public enum IAPType
{
    NONE,
    PURCHASE,
    RESTORE,
}

public struct LocalAdsList
{
    public int id;
    public string gp;
    public string appstore;
}

/// <summary>
/// Display strings; the upgrade panel reads upgrade for its title and speed, power, coins and
/// offline for its four tab descriptions.
/// </summary>
public struct LocalizationData
{
    public string congratulations;
    public string youGet;
    public string collect;
    public string doubleCoins;
    public string coins;
    public string tapContinue;
    public string level;
    public string speed;
    public string power;
    public string offline;
    public string dailyReward;
    public string day;
    public string feedback;
    public string feedbackTips;
    public string modeEndless;
    public string modeLevel;
    public string upgrade;
}

/// <summary>
/// Same layout as CoinsUpgrade: the row at the current offline level gives the shown bonus and the
/// price of the next level.
/// </summary>
public struct OfflineCoins
{
    public int level;
    public float bonus;
    public int cost;
}

public enum OverType
{
    NONE,
    PAUSE,
    OVER,
    CHEST,
}

public struct ProgressData
{
    public float progress;
    public int current;
    public int total;
}

public struct PropData
{
    public int propId;
    public Vector3 rSpeed;
    public Vector3 hSpeed;
    public Vector3 initPos;
}

public struct SceneList
{
    public int id;
    public int type;
    public int parm1;
    public string desc;
}

public struct ScreenEdge
{
    public float leftBorder;
    public float rightBorder;
    public float topBorder;
    public float downBorder;
    public float width;
    public float height;
    public float gamePosZ;
}

public enum SettingState
{
    OPENING,
    OPENED,
    CLOSING,
    CLOSED,
}

public enum ShakeType
{
    CAMERA,
    BG,
    FRONTPLAT,
}

public struct SignAward
{
    public int id;
    public int type;
    public int award;
}

public struct StageList
{
    public int stageId;
    public int type;
    public int parm1;
    public int parm2;
    public int sceneId;
    public int degree;
    public float hardRate;
}

public enum TouchedType
{
    UI,
    SKINPANEL,
    DAILYPANEL,
    CARPANEL,
    DROPPANEL,
    FEEDBACKPANEL,
    GAME,
}
