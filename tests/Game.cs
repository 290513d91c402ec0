[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the host joins it: a fresh engine, the host's scenes, taps.</summary>
static class Game
{
    static bool registered;

    /// <summary>A fresh engine with the host's scene list, in the given scene after its first frame.</summary>
    public static void Load(int scene)
    {
        Engine.Reset();
        if (!registered) { Scenes.Register(); registered = true; }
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

    public static GameObject Spawn(Transform prefab, float x, float y)
    {
        var g = ((Transform)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity)).gameObject;
        Engine.Frame();
        return g;
    }
}
