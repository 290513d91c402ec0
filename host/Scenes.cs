/*
 * Builds every scene of the game in code. Register fills Engine.scenes in index order and passes
 * Prefabs to Engine.Build; each scene method creates the objects and script fields of its scene.
 * Obj, Button and Label name, tag, parent and place the objects, and Inactive hides templates and
 * pages that scripts show later. Prefabs stores the monster prefabs in static fields that Level
 * reads when it fills its wave templates, so Prefabs must have run before any level scene is
 * built.
 */
using UnityEngine;

/// <summary>
/// The game's scene list and prefabs, built in code with only the objects that the scripts look up,
/// tap or need in their fields. The engine's scene files are not written: missing art is a blank
/// placeholder sprite, and each button is a 1 x 1 box.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// This single sprite is shared by every placeholder renderer that these scenes give a sprite.
    /// </summary>
    static readonly Sprite blank = new Sprite { name = "blank" };
    /// <summary>
    /// Prefabs sets these fields and Level reads them, so they stay null until Prefabs has run.
    /// </summary>
    public static Transform zombie, skeleton_monster, rock, werewolf, villager;

    /// <summary>
    /// Each call makes new sprites named frame0 up to frame(count-1); Frames(4) gives four sprites
    /// for a four-frame animation field.
    /// </summary>
    public static Sprite[] Frames(int count) => Enumerable.Range(0, count).Select(i => new Sprite { name = "frame" + i }).ToArray();
    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// The tag defaults to Untagged. z sets the layering used here: popups at -5, their buttons at
    /// -6 and loading screens at -9.
    /// </summary>
    public static GameObject Obj(string name, float x, float y, GameObject parent = null, string tag = "Untagged", float z = 0)
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.position = new Vector3(x, y, z);
        return g;
    }

    /// <summary>A tappable object: a blank sprite and a box collider.</summary>
    public static GameObject Button(string name, float x, float y, GameObject parent = null, bool collider = true, float z = 0)
    {
        // With collider false the box is still added but disabled, so main_handler's
        // Physics2D.OverlapPoint test does not hit it.
        var g = Obj(name, x, y, parent, "Untagged", z);
        g.AddComponent<SpriteRenderer>().sprite = blank;
        g.AddComponent<BoxCollider2D>().enabled = collider;
        return g;
    }

    /// <summary>
    /// The TextMesh is returned rather than its object, so callers can put it straight into text
    /// fields.
    /// </summary>
    public static TextMesh Label(string name, float x, float y, GameObject parent = null, string text = "")
    {
        var g = Obj(name, x, y, parent);
        g.AddComponent<Renderer>();
        var t = g.AddComponent<TextMesh>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// It returns the same object it deactivates, so it can wrap a creation call in place.
    /// </summary>
    static GameObject Inactive(GameObject g)
    {
        g.SetActive(false);
        return g;
    }

    /// <summary>
    /// The id array has 63 entries and all of them are null.
    /// </summary>
    public static void Achievements(GameObject g) => g.AddComponent<for_Android_Achievement>().all_achivement_ids = new string[63];

    static GameObject LoadingScreen()
    {
        // Every loading screen sits at z -9 with its renderer off.
        var g = Obj("loading_screen", 0, 0, null, "Untagged", -9);
        g.AddComponent<SpriteRenderer>().enabled = false;
        return g;
    }

    /// <summary>Fills the scene list and registers the prefabs.</summary>
    public static void Register()
    {
        // The list is cleared first, so a second call to Register does not append a second copy of
        // every scene.
        Engine.scenes.Clear();
        // The indices are: splash 0, playgame 1, selcet_play_type 2, level_scene 3, and level_1 to
        // level_60 as 4 to 63. That is why main_handler.level_load loads number_level + 3; level 1
        // loads scene 4.
        Engine.scenes.Add(("splash", Splash));
        Engine.scenes.Add(("playgame", Menu));
        Engine.scenes.Add(("selcet_play_type", PlayType));
        Engine.scenes.Add(("level_scene", LevelList));
        for (int n = 1; n <= 60; n++) Engine.scenes.Add(("level_" + n, Level));
        // Survival is scene 64 and time is scene 65. Level and main_handler.open_popup both test
        // for 64.
        Engine.scenes.Add(("survival_mode", Level));
        Engine.scenes.Add(("time_mode", Level));
        Engine.Build(Prefabs);
    }

    static GameObject Popup(string name, string tag, float y = 0)
    {
        var g = Obj(name, 0, y, null, tag, -5);
        g.AddComponent<SpriteRenderer>().sprite = blank;
        // The key is "prefab_of_every_stage/" + name, the same path main_handler.create_popup
        // passes to Resources.Load for level_complete and game_over.
        Engine.Register("prefab_of_every_stage/" + name, g);
        return g;
    }

    static void Prefabs()
    {
        var combo = Obj("combo_points", 0, 0);
        combo.AddComponent<Renderer>();
        // combo_ writes this TextMesh when a streak shows, so the prefab needs one beside it.
        combo.AddComponent<TextMesh>();
        combo.AddComponent<combo_>();
        Engine.Register("prefab_of_every_stage/combo_points", combo);

        var number = Obj("level_number", 0, 0);
        Label("text", 0, 0, number);
        Engine.Register("prefab/level_number", number);

        var star = Obj("Star", 0, 0);
        // Three inactive star sprites at x -0.3, 0 and 0.3 go into Star_graded.star in that order.
        star.AddComponent<Star_graded>().star = new[] { -0.3f, 0f, 0.3f }.Select((x, i) =>
        {
            var s = Obj("star" + i, x, 0, star);
            s.AddComponent<SpriteRenderer>().sprite = blank;
            return Inactive(s);
        }).ToArray();
        Engine.Register("prefab/Star", star);

        var play = Button("play", 0, -2);
        // The loading screen's collider is added disabled, so its 8 by 14 scale never catches taps
        // over the level.
        var loading = Button("loading_screen", 0, 0, play, false, -9);
        loading.GetComponent<Renderer>().enabled = false;
        loading.transform.localScale = new Vector3(8, 14, 1);
        var play_button = play.AddComponent<level_play_button>();
        play_button.loading_screen = loading;
        // Play_prefab points back at the play prefab itself.
        play_button.Play_prefab = play;
        Engine.Register("prefab_of_every_stage/play", play);

        Popup("level_complete", "level_complete");
        var game_over = Popup("game_over", "game_over", -10);
        var slide = game_over.AddComponent<Animation_objects>();
        slide.down_to_up = true;
        slide.position = new Vector2(0, 0);
        // The lives popup covers the level list; its close button shows the refill clock.
        var no_lives = Popup("no_more_lives", "no_more_live");
        no_lives.AddComponent<BoxCollider2D>().size = new Vector2(8, 14);
        var close = Button("close", 0, -3, no_lives, true, -6).AddComponent<For_Lives>();
        close.time = new[] { Label("life_timer", 0, -2, no_lives), Label("life_elapsed", 0, -2.4f, no_lives) };
        close.parent_ = no_lives;
        close.check_time_text = true;
        Popup("popuop connection error", "connection_error");
        // Each mode popup gets its own play button, whose ActionBtn names that mode's scene,
        // survival_mode or time_mode.
        foreach (var (popup, tag, scene) in new[] { ("survival_popup", "survival_popup", "survival_mode"), ("time_popup", "time_popup", "time_mode") })
        {
            var g = Popup(popup, tag);
            Button("play_" + scene, 0, -1, g, true, -6).AddComponent<ActionBtn>().levelName = scene;
        }
        Popup("war_mode_popup", "war_mode");
        Popup("legend_mode_popup ", "legend_mode");
        Popup("level_name", "level_name_survival", 2).AddComponent<Transparency_Only>();

        // The villager walks as the zombie does; sprite_player_cs tells them apart by name.
        Action<GameObject> walker = g =>
        {
            var s = g.AddComponent<sprite_player_cs>();
            s.walk = Frames(4); s.death_ = Frames(4); s.walk_sider = Frames(4);
            s.chancter_state = 1; s.sprite_speed = 0.1f;
        };
        // The zombie, skeleton and werewolf monsters are tagged wave_start. Wave_create_survival
        // starts the next wave only once no object with that tag is found.
        zombie = Monster("zombie_straight", "zombie", true, walker);
        skeleton_monster = Monster("skeleton_straight", "skeleton", true, g =>
        {
            var s = g.AddComponent<skeleton>();
            s.walk = Frames(4); s.death_ = Frames(4); s.apper_ = Frames(8); s.disappear_ = Frames(8);
            s.sprite_speed = 0.1f; s.check_random_position_for_hide = true;
        });
        // The rock is its own root: it is tagged wave_start itself, gets no mover, and rock_script
        // holds its speed.
        rock = Engine.Prefab(Obj("rock", 0, 0, null, "wave_start")).transform;
        rock.gameObject.AddComponent<SpriteRenderer>().sprite = blank;
        rock.gameObject.AddComponent<BoxCollider2D>();
        var r = rock.gameObject.AddComponent<rock_script>();
        r.walk = Frames(5); r.walk_side_ = Frames(4); r.death_ = Frames(3); r.apper_ = Frames(6);
        r.sprite_speed = 0.1f; r.speed = 1; r.check_straight_or_sidewalk = true;
        werewolf = Monster("werewolf_straight", "werewolf", true, g =>
        {
            var w = g.AddComponent<wolf_villeger>();
            w.walk = Frames(4); w.death_ = Frames(2); w.wolf_maker = Frames(8); w.dash_ = Frames(4);
            w.chancter_state = 1; w.sprite_speed = 0.1f;
        });
        // counts_for_wave false leaves the villager Untagged, so a wave that has only villagers
        // left counts as cleared for Wave_create_survival.
        villager = Monster("villeger_straight", "villeger", false, walker);
    }

    /// <summary>A walker: a root moved by skeleton_speed (werewolf_speed for the werewolf) and the animated monster under it.</summary>
    static Transform Monster(string root_name, string name, bool counts_for_wave, Action<GameObject> scripts)
    {
        var root = Obj(root_name, 0, 0);
        // Only the werewolf root gets werewolf_speed. Every other root gets skeleton_speed, which
        // moves it down by speed units a second, and back up once game_state is -10.
        var mover = name == "werewolf" ? root.AddComponent<werewolf_speed>() : root.AddComponent<skeleton_speed>();
        mover.speed = 1;
        // The tag goes on the animated child, not on the root that moves it.
        var g = Obj(name, 0, 0, root, counts_for_wave ? "wave_start" : "Untagged");
        g.AddComponent<SpriteRenderer>().sprite = blank;
        g.AddComponent<BoxCollider2D>();
        scripts(g);
        return Engine.Prefab(root).transform;
    }

    static void Splash()
    {
        var splash = Obj("splash", 0, 0);
        splash.AddComponent<SpriteRenderer>().sprite = blank;
        splash.AddComponent<for_transparency_of_menu>();
    }

    static void Menu()
    {
        Obj("Main Camera", 0, 0).AddComponent<screenissues>();
        // main_handler is left enabled here, unlike in Level, so its Update sends OnMouseDown_ to
        // the object of any collider under a press. Its Awake also stores the first-run lives.
        Obj("main_handler", 0, 0, null, "main_handler").AddComponent<main_handler>();
        var admob = Obj("admob", 0, 0, null, "admob");
        admob.AddComponent<GoogleMobileAdsDemoScript>();
        admob.AddComponent<Dont_destroy>();
        var achievements = Button("achievements", -2, 5);
        // This tag lets main_handler and meteor_power find this for_Android_Achievement with
        // FindGameObjectWithTag.
        achievements.tag = "android_achievement";
        Achievements(achievements);
        var board = Button("Leader_Board", 2, 4);
        Achievements(board);
        board.AddComponent<Buttons_Positioning_task>().newposition = new Vector3(2, 5, 0);
        Obj("best_score", 0, 0).AddComponent<google_post_score>();
        var music = Obj("music", 0, 0);
        music.AddComponent<AudioSource>().clip = Clip("bg_music");
        music.AddComponent<Bg_Sound_Mute>();

        var main_screen = Obj("main_screen", 0, 0);
        var exit_popup = Inactive(Obj("exit_popup", 0, 0));
        // The back key gets the main screen and the exit popup, which starts hidden.
        Obj("back_key", 0, 0).AddComponent<Back_Button>().play_screen_enable = new[] { main_screen, exit_popup };
        var play = Button("play", 0, 5, main_screen).AddComponent<ActionBtn>();
        play.levelName = "selcet_play_type";
        play.sfxButton = Clip("button_click");

        // The shop: powers on the first page, free brains on the second, upgrades on the third.
        var shop = Obj("shop", 0, 0, main_screen);
        var first = Obj("first_page", 0, 0, shop);
        var second = Obj("second_page", 0, 0, shop);
        var third = Obj("third_page", 0, 0, shop);
        var brains = Label("brain_count", 0, 2.3f, first);
        // Each power button's array holds its own count label first and the shared brain_count
        // label last.
        foreach (var (name, x) in new[] { ("Buy_light", -2f), ("Buy_splash", 0f), ("Buy_time", 2f) })
            Button(name, x, 3, first).AddComponent<Buy_power>().power_number = new[] { Label(name + "_count", x, 3.6f, first), null, brains };
        var more_meat = Button("more_meat", -1.5f, 1, shop);
        var upgrade = Button("upgrade", 1.5f, 1, shop);
        // Both tab buttons get identical More_soul fields, so each one can reach all three pages
        // and both buttons.
        foreach (var b in new[] { more_meat, upgrade })
        {
            var s = b.AddComponent<More_soul>();
            s.firs_page = first; s.second_page = second; s.third_page = third;
            s.more_meat_button = more_meat; s.upgrade_button = upgrade;
        }

        // The rate popup starts hidden at z -3, and its two buttons sit in front of it at z -4.
        var rate_popup = Inactive(Obj("rate_popup", 0, -4.5f, main_screen, "Untagged", -3));
        foreach (var (name, x) in new[] { ("5star", -1f), ("remindlater", 1f) })
            Button(name, x, -4.5f, rate_popup, true, -4).AddComponent<Rate_Popup_Task>().parent = rate_popup;
        var meat_count = Label("meat_count", 0, 2.3f, second);
        var game_center = Obj("game_center", 0, 0, second);
        game_center.AddComponent<Game_Center_Task>();
        foreach (var (name, x) in new[] { ("gc", -2f), ("wv", 0f), ("fb", 2f) })
        {
            var reward = Button(name, x, -1, second);
            var task = reward.AddComponent<More_Meat_Task>();
            task.all_gets_meat = Obj(name + "_reward", x, -1.6f, reward);
            task.show_text = new[] { Label(name + "_claimed", x, -1.6f, reward, "claimed"), Label(name + "_timer", x, -2f, reward) };
            // The claimed and timer labels start hidden.
            foreach (var t in task.show_text) Inactive(t.gameObject);
            task.meat_text = meat_count;
            task.game_center_object = game_center;
            task.rate_popup = rate_popup;
            task.texts = new[] { Obj(name + "_video_ready", x, -2.4f, reward), Obj(name + "_no_video", x, -2.4f, reward) };
        }
        var free_meat = Obj("free_meat_panel", 0, 0, second);
        var buy_meat = Inactive(Obj("buy_meat_panel", 0, 0, second));
        // Both tabs share the same two panels; the buy panel starts hidden and the free panel
        // shows.
        foreach (var (name, x) in new[] { ("free meat", -1f), ("buy meat", 1f) })
        {
            var tab = Button(name, x, -3, second).AddComponent<Buy_Free_Meat>();
            tab.free_meat = free_meat;
            tab.buy_meat = buy_meat;
        }

        var upgrade_brains = Label("upgrade_brains", 0, 3.6f, third);
        string[] upgrades = { "Upgrade_live", "Upgrade_soul", "Upgrade_meteor", "Upgrade_time" };
        for (int i = 0; i < upgrades.Length; i++)
        {
            // Four upgrade buttons sit 1.6 apart: x -2.4, -0.8, 0.8 and 2.4.
            float x = -2.4f + 1.6f * i;
            var b = Button(upgrades[i], x, 3, third);
            var u = b.AddComponent<Upgrade_power>();
            // ToArray runs the lambda at once, inside this iteration, so it reads the current i
            // and x. Left deferred, it would see the loop's shared i after the loop, where i
            // equals 4, which is past the end of upgrades. Six hidden pips sit 0.2 apart; for the
            // first button they run from x -2.9 to -1.9.
            u.upgrade_sprites = Enumerable.Range(0, 6).Select(p =>
            {
                var pip = Obj(upgrades[i] + "_pip" + p, x - 0.5f + 0.2f * p, 2.4f, b).AddComponent<SpriteRenderer>();
                pip.enabled = false;
                return pip;
            }).ToArray();
            u.cost_for_upgradation_text = Label(upgrades[i] + "_cost", x, 2f, b);
            u.brain_text = upgrade_brains;
            u.brain_cross = Obj(upgrades[i] + "_cross", x + 0.4f, 2f, b);
        }
        // The second and third pages are hidden only after they are fully built, leaving the first
        // page showing.
        Inactive(second);
        Inactive(third);

        var back = Button("back", 0, -6, shop).AddComponent<Back_Button_Only>();
        back.Main_screen = first; back.More_meat = second; back.Upgrade = third;
        back.Button_meat = more_meat; back.Button_upgrade = upgrade;
        back.Complete_popup = shop; back.Main_screen_of_main_menu = main_screen;
    }

    static void PlayType()
    {
        // These two boxes are added disabled, so taps cannot reach them while their colliders stay
        // off.
        var survival = Button("survival", -1.5f, 2, null, false);
        var time = Button("time", 1.5f, 2, null, false);
        var locks = new[] { Obj("survival_lock", -1.5f, 2, null, "Untagged", -1), Obj("time_lock", 1.5f, 2, null, "Untagged", -1) };
        // Mode_lock goes on all four mode buttons, and each one gets the same survival, time and
        // lock references.
        foreach (var b in new[] { survival, time, Button("war", -1.5f, 0), Button("legend", 1.5f, 0) })
        {
            var m = b.AddComponent<Mode_lock>();
            m.survival = survival; m.time = time; m.lock_image = locks;
        }
        Button("classic", 0, 4).AddComponent<ActionBtn>().levelName = "level_scene";
        Button("back_btn", 0, -6).AddComponent<Back_Button>().loading_screen = LoadingScreen();
    }

    static void LevelList()
    {
        // main_handler is enabled here as in the menu, so taps on tiles and arrows reach their
        // OnMouseDown_.
        Obj("main_handler", 0, 0, null, "main_handler").AddComponent<main_handler>();
        var slider = Obj("level_slider", 0, 0);
        var pages_slider = slider.AddComponent<level_slider>();
        Button("left", -2.5f, -4.5f, slider).AddComponent<left_or_right>();
        Button("right", 2.5f, -4.5f, slider).AddComponent<left_or_right>();
        var list = Obj("list", 0, 0, slider);
        var swipe = list.AddComponent<SwipeDetector>();
        swipe.minimum_position = -7.2f;
        swipe.maximum_position = 5f;
        var pages = Obj("pages", 0, 0, list);
        pages_slider.pages = pages.transform;
        // page_width 7 equals the 7-unit offset between tile pages below, so level_slider's target
        // x of -page*7 brings each page to where the first stood. page_count 3 holds 60 tiles at
        // 20 a page.
        pages_slider.page_width = 7;
        pages_slider.page_count = 3;
        for (int n = 1; n <= 60; n++)
        {
            // Each page is 4 columns by 5 rows, 1.5 apart. Level 1 gives page 0 and k 0, so it
            // sits at (-2.25, 4). Level 20 gives k 19 and sits at (2.25, -2). Level 21 starts page
            // 1 at (4.75, 4).
            int page = (n - 1) / 20, k = (n - 1) % 20;
            var tile = Button(n.ToString(), page * 7 - 2.25f + 1.5f * (k % 4), 4 - 1.5f * (k / 4), pages, false);
            tile.AddComponent<Star_instantiater>();
            // level_load is main_handler's method that stores number_level as the level and loads
            // scene number_level + 3.
            tile.AddComponent<ActionBtn1>().methodname = "level_load";
        }

        var lives = Obj("lives", 0, 6).AddComponent<For_Lives>();
        lives.time = new[] { Label("life_timer", -1, 6), Label("life_elapsed", -1, 5.6f) };
        lives.live_show = Label("lives_count", 1, 6);
        lives.live_show_on_popup = Label("lives_on_popup", 1, 5.6f);
        lives.image_heart_bear = new[] { Obj("heart_empty", 2, 6).AddComponent<SpriteRenderer>(), Obj("heart_full", 2, 6).AddComponent<SpriteRenderer>() };
        // This chained assignment sets all three flags to true.
        lives.check_time_text = lives.life_count_check = lives.image_change_check = true;
        Button("buy_lives_with_meat", 0, -6).AddComponent<More_lives_Task>().meat_count = Label("brains", 0, -6.6f);
        Button("back_btn", -2.5f, -6).AddComponent<Back_Button>().loading_screen = LoadingScreen();
    }

    static GameObject Wave(string name, params (Transform monster, float x)[] spawns)
    {
        var wave = Obj(name, 0, 5);
        // Spawners sit at y 5 and each gets its monster prefab in rock_as_child_ins.rock.
        foreach (var (monster, x) in spawns)
            Obj("spawner", x, 5, wave).AddComponent<rock_as_child_ins>().rock = monster;
        // The template is returned inactive; Wave_create_survival activates each copy it makes
        // with SetActive(true).
        return Inactive(wave);
    }

    /// <summary>Levels 1 to 60 and the two modes, told apart by the scene being built.</summary>
    static void Level()
    {
        // This reads the index of the scene being filled: 4 to 63 are levels, 64 is survival and
        // 65 is time.
        int scene = Application.loadedLevel;
        // It starts disabled; the play prefab's level_play_button enables it, and a round then
        // starts in OnEnable.
        Obj("main_handler", 0, 0, null, "main_handler").AddComponent<main_handler>().enabled = false;
        // main_handler.open_popup and meteor_power find this object by its android_achievement
        // tag.
        Achievements(Obj("achievements", 0, 0, null, "android_achievement"));
        Obj("monster_count", 3, 5).AddComponent<SpriteRenderer>().sprite = blank;
        var banner = Obj("final_wave", 0, 1, null, "final_wave");
        banner.AddComponent<SpriteRenderer>().enabled = false;
        banner.AddComponent<final_wave>().enabled = false;
        var sounds = Obj("Sounds_for_zombie", 0, 0);
        sounds.AddComponent<AudioSource>();
        sounds.AddComponent<Sounds>().audioclip_ = new[] { Clip("crack1"), Clip("crack2"), Clip("crack3"), Clip("villager") };
        foreach (var x in new[] { -1.5f, 1.5f }) Obj("empty_slot", x, 3, null, "empty_slots");
        Obj("play_button", 0, 0).AddComponent<Play_Button>();
        Button("back_btn", -2.5f, -6.5f).AddComponent<Back_Button>().loading_screen = LoadingScreen();

        // All three templates use the monster prefabs from Prefabs; wave_3 pairs a werewolf with
        // an untagged villager.
        var waves = new[]
        {
            Wave("wave_1", (zombie, -1.5f), (zombie, 1.5f)),
            Wave("wave_2", (skeleton_monster, -1f), (rock, 1f)),
            Wave("wave_3", (werewolf, -1f), (villager, 1.5f)),
        };
        var level = Obj("level", 0, 5);
        if (scene < 64)
        {
            // For a level below 64 only the classic wave script is added, and the method returns
            // before any mode objects are made.
            var classic = level.AddComponent<Waves_Create_Not_Instantiate>();
            classic.waves_prefab = waves;
            classic.enabled = false;
            return;
        }
        // Survival and time share the endless wave script, which picks a random template each time
        // a wave is cleared.
        var endless = level.AddComponent<Wave_create_survival>();
        endless.waves_prefab = waves;
        endless.enabled = false;
        if (scene == 64)
        {
            // Survival, scene 64, gets a score display built from two GUIText objects.
            var score = Obj("score", -2, 6).AddComponent<Score_survival>();
            score.points_score = Obj("points", -2, 6).AddComponent<GUIText>();
            score.level_name = Obj("level_label", 0, 6).AddComponent<GUIText>();
        }
        else
        {
            // Every other scene past 63, which is only time mode at 65, gets a one-minute clock on
            // a TextMesh label.
            var clock = Label("clock", 2, 6);
            var time = clock.gameObject.AddComponent<Time_for_time_mode>();
            time.minutes = 1;
            time.seconds = 0;
        }
    }
}
