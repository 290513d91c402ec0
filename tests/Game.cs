[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the host joins it: a fresh engine, the host's scenes, taps.</summary>
static class Game
{
    static bool registered;

    /// <summary>A fresh engine with the host's scene list, in the given scene after its first frame.</summary>
    public static void Load(int scene, Action before = null)
    {
        Engine.Reset();
        if (!registered) { Scenes.Register(); registered = true; }
        before?.Invoke();
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    public static void Tap(Vector2 point)
    {
        Engine.Press(point);
        Engine.Frame();
        Engine.Release();
        Engine.Frame();
    }

    public static void Tap(string name) => Tap(Find(name).transform.position);

    public static GameObject Find(string name) => GameObject.Find(name);

    public static GameObject Any(string name) => Engine.All().First(g => g.name == name);

    public static int Count(string line) => Engine.log.Count(l => l == line);

    public static List<(string id, double value)> Reports => UnityEngine.SocialPlatforms.Local.reports;

    /// <summary>Builds objects in the scene now, as a scene or prefab would hold them.</summary>
    public static T Build<T>(Func<T> build)
    {
        T made = default;
        Engine.Build(() => made = build());
        return made;
    }

    /// <summary>A level with its round running but no wave creator: main_handler takes the taps.</summary>
    public static void Round(int scene = 4)
    {
        Load(scene);
        Find("main_handler").GetComponent<main_handler>().enabled = true;
        Engine.Frame();
    }

    /// <summary>A level from its play button: the round runs with its wave creator.</summary>
    public static void Play(int scene = 4)
    {
        Load(scene);
        Tap("play(Clone)");
        Engine.Run(0.3f);
    }

    /// <summary>Taps every monster of the waves that a player may tap, until done or out of time.</summary>
    public static void Hunt(Func<bool> done, float seconds = 90)
    {
        for (float t = 0; t < seconds && !done(); t += 0.1f)
        {
            foreach (var g in GameObject.FindGameObjectsWithTag("wave_start"))
                if (Tappable(g)) Tap(g.transform.position);
            Engine.Run(0.1f);
        }
    }

    static bool Tappable(GameObject g)
    {
        var wolf = g.GetComponent<wolf_villeger>();
        if (wolf != null) return wolf.chancter_state == 3;
        var bones = g.GetComponent<skeleton>();
        if (bones != null) return bones.chancter_state == 1 || bones.chancter_state == 5;
        var stone = g.GetComponent<rock_script>();
        return stone == null || stone.chancter_state == 1;
    }

    /// <summary>A monster prefab spawned as a wave spawner does; returns the monster itself.</summary>
    public static GameObject Spawn(Transform prefab, float x, float y)
    {
        var root = ((Transform)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity)).gameObject;
        Engine.Frame();
        return Engine.Live().FirstOrDefault(c => c.transform.parent == root.transform && c.GetComponent<Collider2D>() != null) ?? root;
    }
}
