using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The play scene, built in code as Unity would load it: objects, components, serialized fields.
/// </summary>
public class PlayScene
{
    public GameObject foot, bamboo, enemy, goal;
    public PlayerController player;
    public Collider2D body, ground;
    public AudioSource audio;
    public Transform water;
    public ParticleSystem spray;
    public Animator hand;
    public LineRenderer arm;
    public Text[] hud;

    // Builds the scene, then sends Start to its objects.
    public PlayScene()
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        player = new GameObject("Player") { tag = "Player" }.AddComponent<PlayerController>();
        body = player.gameObject.AddComponent<Collider2D>();
        // Positions passed to Child are local; with the player at the origin, the sensor's world
        // position is (0, -1, 0).
        foot = Child(player.gameObject, "FootSensor", new Vector3(0, -1, 0));
        audio = foot.AddComponent<AudioSource>();
        foot.AddComponent<Collider2D>();
        // Prefab keeps the splash out of the live list, so it never gets Start or Update; only its
        // clones run.
        var splash = GameObject.Prefab("Splash");
        Object.SetSerialized(splash.AddComponent<AutoDelete>(), "limit", 0.05f);
        // Names must match non-public instance fields declared on the component's type; any other
        // name leaves GetField null and the call throws.
        Object.SetSerialized(foot.AddComponent<FootSensor>(), "prefab", splash, "seSplash", new AudioClip { name = "splash" });
        ground = new GameObject("Ground") { tag = "Ground" }.AddComponent<Collider2D>();

        bamboo = new GameObject("Bamboo");
        bamboo.transform.localPosition = new Vector3(2, 0, 0);
        water = Child(bamboo, "水面", new Vector3(0.1f, 0, 0)).transform;
        spray = Child(bamboo, "飛沫").AddComponent<ParticleSystem>();
        Object.SetSerialized(bamboo.AddComponent<BambooController>(), "isBreakable", true, "breakEffect", GameObject.Prefab("BreakEffect"));

        enemy = new GameObject("Enemy");
        enemy.transform.localPosition = new Vector3(4, 1, 0);
        hand = Child(enemy, "Hand", new Vector3(-1, 0, 0)).AddComponent<Animator>();
        enemy.AddComponent<EnemyController>();
        arm = new GameObject("Arm").AddComponent<LineRenderer>();
        Object.SetSerialized(arm.gameObject.AddComponent<ArmConnector>(), "obj1", enemy.transform, "obj2", hand.transform,
            "offset1", new Vector3(0, -0.5f, 0), "offset2", new Vector3(0, 0.5f, 0));

        goal = new GameObject("Goal");
        goal.AddComponent<ChangeToResult>();
        hud = new[] { Show<DisplayNegi>("NegiHUD"), Show<DisplayLife>("LifeHUD"), Show<DisplayKoshi>("KoshiHUD") };

        // A fixed step turns frame counts into time: three frames are 0.06 seconds.
        Time.deltaTime = 0.02f;
        // Start goes out only after every object exists, so each Start can look up the others;
        // Awake already ran inside AddComponent.
        foreach (var g in Object.FindObjectsOfType<GameObject>()) g.SendMessage("Start");
    }

    // One frame: Update to every live object, clones included.
    public void Frame()
    {
        // The list is a snapshot: objects created during this frame first get Update on the next
        // call, and objects destroyed during it still get this frame's Update.
        foreach (var g in Object.FindObjectsOfType<GameObject>()) g.SendMessage("Update");
    }

    // The result scene: a Text for each score, with GetScore.
    public static Text[] Result() =>
        new[] { Show<GetScore>("Negi"), Show<GetScore>("Weight"), Show<GetScore>("Koshi"), Show<GetScore>("TotalScore") };

    // A Text with the script that fills it.
    public static Text Show<T>(string name) where T : Component, new()
    {
        // The Text is added first, so it is already on the object when the script's Awake runs.
        var text = new GameObject(name).AddComponent<Text>();
        text.gameObject.AddComponent<T>();
        return text;
    }

    static GameObject Child(GameObject parent, string name, Vector3 localPosition = default)
    {
        var g = new GameObject(name);
        g.transform.parent = parent.transform;
        g.transform.localPosition = localPosition;
        return g;
    }
}
