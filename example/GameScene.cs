/*
 * Builds from an emptied engine scene the objects that the scripts look up by name (ScriptsMgr,
 * Canvas, Character, BossObject, Background, Obtain) and attaches the game's scripts to them. Wire
 * fills each script's public engine-typed fields with new child objects, components or blank
 * assets named after the field. Build then hides what must start inactive, adds the extra
 * components and children the callers read, and links by hand the fields Wire skips. The public
 * fields keep each script so a caller can tap its methods and read its state.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code as the Unity scene holds it: the objects that the scripts find
/// by name, the panels with their components, and the Texts, Images, Buttons, objects and blank
/// placeholder Sprites that their public fields name.
/// </summary>
public class GameScene
{
    /// <summary>
    /// Handles to the attached scripts, so a caller can drive and inspect them without searching
    /// the scene.
    /// </summary>
    public UICtrl ui;
    public DailyReward daily;
    public CommonDrop drop;
    public UpgradeAnimEvent upgrade;
    public Mode mode;
    public Feedback feedback;
    public LocalAds localAds;
    public NoAds noAds;
    public OverPanel over;
    public ParticlePool pool;
    public Emitter emitter;
    public BossCtrl bossCtrl;
    public test_uv scroller;
    public ObtainAnimEvent obtain;

    /// <summary>
    /// Empties the engine's scene and builds a new one; the first frame then runs the scripts'
    /// Start.
    /// </summary>
    public static GameScene Build()
    {
        Host.Clear();
        var scene = new GameScene();

        // BossCtrl finds MyGame with GameObject.Find("ScriptsMgr"), so this object's name must
        // stay as it is.
        GameObject scripts = new GameObject("ScriptsMgr");
        scripts.AddComponent<DataCtrl>();
        UtilsCtrl utils = scripts.AddComponent<UtilsCtrl>();
        scripts.AddComponent<MyGame>();
        scripts.AddComponent<SdkCtrl>();
        // AudioCtrl.PlaySfx gets its AudioSource from its own object through GetComponent, so the
        // source sits on the same object.
        scripts.AddComponent<AudioSource>();
        // The count is the number of AudioType names, so sfxClips has exactly one clip per value,
        // indexed by (int)type; with five names it would get sfxClips0 to sfxClips4.
        AudioCtrl audio = Wire(scripts.AddComponent<AudioCtrl>(), Enum.GetNames(typeof(AudioType)).Length);
        // Renames each clip from its indexed field name to its AudioType name.
        foreach (AudioType type in Enum.GetValues(typeof(AudioType))) audio.sfxClips[(int)type].name = type.ToString();
        scene.pool = Wire(scripts.AddComponent<ParticlePool>());
        // The boss power effects start hidden; ParticlePool shows them and its Release methods
        // hide them again.
        Hide(scene.pool.shield, scene.pool.scale, scene.pool.satellite, scene.pool.slow);

        GameObject canvas = new GameObject("Canvas");
        // BossCtrl.BossHurt finds UICtrl with GameObject.Find("Canvas").
        scene.ui = Wire(canvas.AddComponent<UICtrl>());
        // Wire made twelve bars; UICtrl shows one in CreateBuff and hides it once UpdateBuff
        // reaches 1.
        foreach (Image bar in scene.ui.buffBars) bar.gameObject.SetActive(false);
        scene.over = Wire(Child(Child(canvas, "StartObject"), "OverPanel").AddComponent<OverPanel>());
        Hide(scene.over.gameOver);

        scene.daily = Wire(Child(canvas, "DailyReward").AddComponent<DailyReward>());
        scene.daily.gameObject.AddComponent<Animator>();
        // Wire fills only the script's own fields, so each day button's Image and its Bg and
        // Claimed children are made here.
        foreach (Button day in scene.daily.dailyRewards)
        {
            day.gameObject.AddComponent<Image>();
            Child(day.gameObject, "Bg");
            Child(day.gameObject, "Claimed");
        }
        scene.drop = Wire(Child(canvas, "CommonDrop").AddComponent<CommonDrop>());
        // utils never went through Wire, so its popup link is set here; UtilsCtrl.ShowDrop
        // forwards to it.
        utils.commonDrop = scene.drop;
        scene.upgrade = Wire(Child(canvas, "Upgrade").AddComponent<UpgradeAnimEvent>());
        scene.upgrade.gameObject.AddComponent<Animator>();
        // Wire made upgrade as a bare GameObject; the Button lets Program read whether buying is
        // enabled.
        scene.upgrade.upgrade.AddComponent<Button>();
        // Wire skips fields of the game's own types, so UICtrl.upgradePanel is null until set
        // here; AddCoinsAndRefreshUpgrade redraws through it.
        scene.ui.upgradePanel = scene.upgrade;
        scene.mode = Wire(Child(canvas, "Mode").AddComponent<Mode>());
        scene.mode.btnMode.AddComponent<Image>();
        scene.feedback = Wire(Child(canvas, "Feedback").AddComponent<Feedback>());
        scene.localAds = Wire(Child(canvas, "LocalAds").AddComponent<LocalAds>());
        scene.noAds = Wire(Child(canvas, "NoAds").AddComponent<NoAds>());
        // These panels start hidden; Program reads their activeSelf to see whether a tap opened or
        // closed them.
        Hide(scene.drop.gameObject, scene.feedback.gameObject, scene.noAds.gameObject);

        scene.emitter = Wire(new GameObject("Character").AddComponent<Emitter>());
        scene.bossCtrl = Wire(new GameObject("BossObject").AddComponent<BossCtrl>());
        // BossCtrl.CreateSatellite shows these and DestorySatellite hides them.
        Hide(scene.bossCtrl.satellites);

        GameObject background = new GameObject("Background");
        // Program reads materials[0] from this Renderer to watch the texture offset.
        background.AddComponent<Renderer>();
        scene.scroller = background.AddComponent<test_uv>();
        // A nonzero speed, so the offset moves during Program's one-second run.
        scene.scroller.xspeed = 0.5f;
        // Not passed through Wire, so its fields keep their constructed values.
        scene.obtain = new GameObject("Obtain").AddComponent<ObtainAnimEvent>();
        return scene;
    }

    /// <summary>
    /// Parenting mirrors the scene hierarchy; Wire hangs every made object under the script's own
    /// object.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    static void Hide(params GameObject[] objects)
    {
        foreach (GameObject o in objects) o.SetActive(false);
    }

    /// <summary>
    /// Fills each public field of an engine type with a new child object, component or blank
    /// sprite named after the field; arrays get count of them.
    /// </summary>
    static T Wire<T>(T script, int count = 12) where T : Component
    {
        // Only public instance fields; private fields are left as the script sets them.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            // For an array field the element type decides. Types outside a UnityEngine namespace,
            // including game types in the global namespace, are skipped.
            if (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine")) continue;
            // A GameObject becomes a child, a Component a child carrying that component, and
            // anything else, such as a Sprite, a new named asset.
            object Make(string name)
            {
                if (type == typeof(GameObject)) return Child(script.gameObject, name);
                if (typeof(Component).IsAssignableFrom(type)) return Child(script.gameObject, name).AddComponent(type);
                var asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            if (!field.FieldType.IsArray)
            {
                field.SetValue(script, Make(field.Name));
                continue;
            }
            // The array is made with the element type, so an Image[] field gets a real Image[];
            // with the default count of 12, dailyRewards gets dailyRewards0 to dailyRewards11.
            var array = Array.CreateInstance(type, count);
            for (int i = 0; i < count; i++) array.SetValue(Make(field.Name + i), i);
            field.SetValue(script, array);
        }
        return script;
    }
}
