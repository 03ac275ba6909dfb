using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Builds the game's scene in code, as the Inspector would have it: every script of the game on
/// its object with the values its code reads, and blank placeholders for art, sound and animation.
/// </summary>
public static class SceneBuilder
{
    public const int GroundLayer = 6;
    public const int BallLayer = 8;

    public static void Build()
    {
        Frame.Reset();
        Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
        Solid("Ground", new Vector3(0f, -2f, 0f));
        // The menu screens stand the players on a floor of their own.
        Solid("MenuFloor", new Vector3(0f, 246.5f, 0f));
        new GameObject("XLV_Soccer").AddComponent<XLV_Soccer>().transform.position = new Vector3(0f, 403f, 0f);

        Add<MIKUM>("MIKUM").camera = camera;
        Add<GameManager>("GameManager").camera = camera;
        PlayerManager playerManager = Add<PlayerManager>("PlayerManager");
        playerManager.Num_P_L = 1;
        playerManager.Num_P_R = 2;
        Add<PlayerMentality>("Mentality_L").ForL = true;
        Add<PlayerMentality>("Mentality_R").ForR = true;
        Add<Button_Manager>("Button_Manager");

        TAFRIT tafrit = Add<TAFRIT>("TAFRIT");
        tafrit.World = 1;
        tafrit.SHAAR_L = Goal<Goll_L>("SHAAR_L", "Goll_L", -14f);
        tafrit.SHAAR_R = Goal<Goll_R>("SHAAR_R", "Goll_R", 14f);

        GameObject ballObject = new GameObject("Ball") { layer = BallLayer };
        ballObject.transform.position = new Vector3(0f, 0f, -5f);
        Ball ball = ballObject.AddComponent<Ball>();
        ball.rb = ballObject.AddComponent<Rigidbody2D>();
        ball.collider = ballObject.AddComponent<Collider2D>();
        // Ball.cs scales the ball to 0.05 (0.2 for Big Soccer), so the box is half a unit across.
        ball.collider.size = new Vector2(10f, 10f);
        ball.sr = ballObject.AddComponent<SpriteRenderer>();
        ball.physicMaterial = new PhysicsMaterial2D { name = "Ball.physicMaterial" };

        playerManager.all_Player_L = Player<Player_L>("Player_L", "PlayerL", -5f);
        playerManager.all_Player_L2 = Player<Player_L2>("Player_L2", "PlayerL", -50f);
        playerManager.all_Player_R = Player<Player_R>("Player_R", "PlayerR", 5f);
        playerManager.all_Player_R2 = Player<Player_R2>("Player_R2", "PlayerR", 50f);

        Add<MATARA>("MATARA").Matara = 7;
        Add<SOUND>("SOUND").E1 = 1;
        Add<Stamina>("Stamina");
        Add<GoldShot>("GoldShot");
        CardDesign card = Add<CardDesign>("CardDesign");
        card.PM = playerManager;
        card.GOLD = new Color(1f, 0.84f, 0f, 1f);
        card.Silver = new Color(0.75f, 0.75f, 0.75f, 1f);
        card.Bronze = new Color(0.8f, 0.5f, 0.2f, 1f);
        Flag flag = Add<Flag>("Flag");
        flag.sprites = Enumerable.Range(1, 50).Select(i => new Sprite { name = "Flag " + i }).ToArray();
        Add<PlatformManager>("PlatformManager");
        foreach (string x in new[] { "L1", "L2", "L3", "L4", "L5", "R1", "R2", "R3" })
        {
            Add<ClickMe>(x).X = x;
        }
        LOGO logo = Add<LOGO>("LOGO");
        logo.X1 = 1f;
        logo.X3 = 1f;
        logo.Speed = 0.05f;
        ANIM anim = Add<ANIM>("ANIM");
        anim.Speed = 0.01f;
        anim.Dis = 0.5f;
        Add<HelpForDev>("HelpForDev").Num_C = 1f;
        Add<OpenLinks>("OpenLinks");
        Add<ADS_M>("ADS_M");
        Add<GoogleMobileAdsDemoScript>("GoogleMobileAdsDemoScript");

        FillPlaceholders();
        // The touch panels as PlatformManager finds them: LR and L hidden, R shown.
        PlatformManager platform = Object.FindObjectOfType<PlatformManager>();
        platform.LR.active = false;
        platform.L.active = false;
    }

    static T Add<T>(string name) where T : MonoBehaviour, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static void Solid(string name, Vector3 position)
    {
        GameObject solid = new GameObject(name) { layer = GroundLayer, tag = "G" };
        solid.transform.position = position;
        solid.AddComponent<Collider2D>().size = new Vector2(200f, 2f);
    }

    /// <summary>
    /// A goal at the pitch's end, with its counter as a child at the goal line; its ray crosses
    /// the goal mouth and sees the ball's layer.
    /// </summary>
    static GameObject Goal<T>(string name, string counterName, float x) where T : MonoBehaviour, new()
    {
        GameObject goal = new GameObject(name);
        goal.transform.position = new Vector3(x, -1f, 0f);
        dynamic counter = Add<T>(counterName);
        counter.transform.parent = goal.transform;
        counter.transform.position = goal.transform.position;
        counter.Dis = 3f;
        counter.Layer = (LayerMask)(1 << BallLayer);
        return goal;
    }

    static All_Player Player<T>(string name, string tag, float x) where T : MonoBehaviour, new()
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, 248.5f, -5f);
        gameObject.AddComponent<Collider2D>().size = new Vector2(1f, 2f);
        dynamic player = gameObject.AddComponent<T>();
        All_Player look = gameObject.AddComponent<All_Player>();
        look.Beige = new Color(0.96f, 0.87f, 0.7f, 1f);
        player.rb = gameObject.AddComponent<Rigidbody2D>();
        player.All_Player = look;
        // The ground ray reaches just below the feet.
        player.groundCheckDis = 1.1f;
        player.groundLayer = (LayerMask)(1 << GroundLayer);
        player.StaminaNow = 100f;
        player.Color_Body = Color.white;
        player.Color_Garment = Color.white;
        player.Color_Hair = Color.white;
        return look;
    }

    /// <summary>
    /// Gives every label, renderer, animator, sound, video and object field still empty a blank
    /// object of its own, named after its owner and field.
    /// </summary>
    static void FillPlaceholders()
    {
        foreach (MonoBehaviour owner in Frame.Objects.ToList().SelectMany(o => o.GetComponents()).OfType<MonoBehaviour>().ToList())
        {
            foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.GetValue(owner) != null) continue;
                string name = owner.name + "." + field.Name;
                if (field.FieldType == typeof(Sprite)) field.SetValue(owner, new Sprite { name = name });
                if (field.FieldType == typeof(AudioClip)) field.SetValue(owner, new AudioClip { name = name });
                if (field.FieldType == typeof(GameObject)) field.SetValue(owner, new GameObject(name));
                if (field.FieldType == typeof(TextMeshPro)) field.SetValue(owner, new GameObject(name).AddComponent<TextMeshPro>());
                if (field.FieldType == typeof(SpriteRenderer)) field.SetValue(owner, new GameObject(name).AddComponent<SpriteRenderer>());
                if (field.FieldType == typeof(Animator)) field.SetValue(owner, new GameObject(name).AddComponent<Animator>());
                if (field.FieldType == typeof(AudioSource)) field.SetValue(owner, new GameObject(name).AddComponent<AudioSource>());
                if (field.FieldType == typeof(VideoPlayer)) field.SetValue(owner, new GameObject(name).AddComponent<VideoPlayer>());
            }
        }
    }
}
