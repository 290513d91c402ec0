/// <summary>Jobs 12 to 17, 23 and 24: modes, the level list, rounds, tapping and losing.</summary>
public class LevelTests
{
    /// <summary>
    /// Looked up on each use, so it always refers to the main_handler of the scene loaded last.
    /// </summary>
    static main_handler Handler => Game.Find("main_handler").GetComponent<main_handler>();

    [Fact]
    public void Job12_modes()
    {
        // The value is written in the before callback so it is in PlayerPrefs when scene 2 starts.
        // With 5, survival is open and unlocked, while time stays locked.
        Game.Load(2, () => PlayerPrefs.SetInt("last_level_complete", 5));
        Assert.True(Game.Find("survival").GetComponent<Collider2D>().enabled);
        Assert.Null(Game.Find("survival_lock"));
        Assert.False(Game.Find("time").GetComponent<Collider2D>().enabled);
        Assert.NotNull(Game.Find("time_lock"));
        // Tapping survival opens its popup. A later tap on war opens no war_mode, and
        // play_survival_mode loads the survival_mode scene.
        Game.Tap("survival");
        Assert.NotNull(GameObject.FindGameObjectWithTag("survival_popup"));
        Game.Tap("war");
        Assert.Null(GameObject.FindGameObjectWithTag("war_mode"));
        Game.Tap("play_survival_mode");
        Assert.Equal("survival_mode", Application.loadedLevelName);
    }

    [Fact]
    public void Modes_unlock_at_5_and_10_and_their_popups_do_not_stack()
    {
        // With 4 survival stays closed, and with 10 time opens as well. Two taps on time and one
        // on legend leave a single time_popup and no legend_mode.
        Game.Load(2, () => PlayerPrefs.SetInt("last_level_complete", 4));
        Assert.False(Game.Find("survival").GetComponent<Collider2D>().enabled);
        Game.Load(2, () => PlayerPrefs.SetInt("last_level_complete", 10));
        Assert.True(Game.Find("time").GetComponent<Collider2D>().enabled);
        Assert.Null(Game.Find("time_lock"));
        Game.Tap("time");
        Game.Tap("time");
        Game.Tap("legend");
        Assert.Single(GameObject.FindGameObjectsWithTag("time_popup"));
        Assert.Null(GameObject.FindGameObjectWithTag("legend_mode"));
    }

    /// <summary>
    /// A tile's stars are live objects named star whose grandparent is the tile, so they sit one
    /// holder below it.
    /// </summary>
    static GameObject[] Stars(string tile) =>
        Engine.Live().Where(g => g.name.StartsWith("star") && g.transform.parent.parent == Game.Find(tile).transform).ToArray();

    [Fact]
    public void Job13_level_select()
    {
        // Star keys are the level number followed by the slot. Here "10", "11" and "12" give level
        // 1 three stars and "20" gives level 2 one; last_level_complete 2 makes level 3 the next
        // one.
        Game.Load(3, () =>
        {
            PlayerPrefs.SetInt("last_level_complete", 2);
            foreach (var key in new[] { "10", "11", "12", "20" }) PlayerPrefs.SetInt(key, 1);
        });
        // The extra frame lets the tiles finish placing their stars and locks before the checks.
        Engine.Frame();
        Assert.Equal(3, Stars("1").Length);
        Assert.Single(Stars("2"));
        // Level 3, the next after the last completed, is labelled, blinking and tappable. Level 4
        // has its collider off and a lock_image child.
        Assert.Equal("3", Game.Find("3").GetComponentInChildren<TextMesh>().text);
        Assert.NotNull(Game.Find("3").GetComponent<New_Level_Unlocke_Blinking>());
        Assert.True(Game.Find("3").GetComponent<BoxCollider2D>().enabled);
        Assert.False(Game.Find("4").GetComponent<BoxCollider2D>().enabled);
        Assert.NotNull(Engine.Live().FirstOrDefault(g => g.name == "lock_image(Clone)" && g.transform.parent == Game.Find("4").transform));

        // Three drags on the list. Dragging up 1 leaves it at y 1 through and after release. A
        // 0.25 drag up ends at 4.45 after 1.2 s, so the list keeps moving after release. Dragging
        // down 1 ends at -7.225106.
        var list = Game.Find("list").transform;
        Engine.Press(new Vector2(0, -3.5f));
        Engine.Frame();
        Engine.Move(new Vector2(0, -2.5f));
        Engine.Frame();
        Assert.Equal(1f, list.position.y, 3);
        Engine.Run(0.5f);
        Engine.Release();
        Engine.Run(0.5f);
        Assert.Equal(1f, list.position.y, 3);
        Engine.Press(new Vector2(0, -2));
        Engine.Frame();
        Engine.Move(new Vector2(0, -1.75f));
        Engine.Frame();
        Engine.Release();
        Engine.Run(1.2f);
        Assert.Equal(4.45f, list.position.y, 3);
        Engine.Press(new Vector2(0, 0));
        Engine.Frame();
        Engine.Move(new Vector2(0, -1));
        Engine.Frame();
        Engine.Release();
        Engine.Run(0.5f);
        Assert.Equal(-7.225106f, list.position.y, 3);

        // Each right or left tap shifts pages by 7 in local x, and the move finishes within 1.1 s.
        Game.Tap("right");
        Engine.Run(1.1f);
        Assert.Equal(-7f, Game.Find("pages").transform.localPosition.x, 3);
        Game.Tap("left");
        Engine.Run(1.1f);
        Assert.Equal(0f, Game.Find("pages").transform.localPosition.x, 3);

        // Tapping open tile 3 loads level_3 and stores 3 under the level key.
        Game.Tap("3");
        Assert.Equal("level_3", Application.loadedLevelName);
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void Level_tiles_lock_pulse_and_fill_stars_from_the_front()
    {
        // Only slot key "21" is set, yet tile 2 shows star0, so shown stars fill from the first
        // slot. Tile 1, the next level with nothing completed, pulses in scale within 0.3 s, and
        // tile 2 does not blink.
        Game.Load(3, () => PlayerPrefs.SetInt("21", 1));
        Engine.Frame();
        Assert.Equal(new[] { "star0" }, Stars("2").Select(g => g.name));
        Assert.True(Game.Find("2").GetComponent<BoxCollider2D>().enabled);
        var next = Game.Find("1").transform;
        float before = next.localScale.x;
        Engine.Run(0.3f);
        Assert.NotEqual(before, next.localScale.x);
        Assert.Null(Game.Find("2").GetComponent<New_Level_Unlocke_Blinking>());
    }

    [Fact]
    public void Without_lives_a_tile_opens_one_no_more_lives_popup()
    {
        Game.Load(3);
        // Lives are zeroed after the load, so the scene starts normally. Two taps on tile 1 keep
        // scene 3, open only one no_more_live popup, and close removes it.
        PlayerPrefs.SetInt("lives_calculator", 0);
        Game.Tap("1");
        Game.Tap("1");
        Engine.Frame();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Single(GameObject.FindGameObjectsWithTag("no_more_live"));
        Game.Tap("close");
        Assert.Null(GameObject.FindGameObjectWithTag("no_more_live"));
    }

    [Fact]
    public void The_pages_stop_at_the_first_and_the_last()
    {
        Game.Load(3);
        // Left on the first page does nothing. Four rights stop at -14, two steps of 7, so there
        // are three pages.
        Game.Tap("left");
        Engine.Run(1.1f);
        Assert.Equal(0f, Game.Find("pages").transform.localPosition.x, 3);
        for (int i = 0; i < 4; i++) Game.Tap("right");
        Engine.Run(1.1f);
        Assert.Equal(-14f, Game.Find("pages").transform.localPosition.x, 3);
    }

    [Fact]
    public void level_decide_loads_the_named_level()
    {
        Game.Load(3);
        // Calling level_select directly with tile 5 loads level_5 and stores 5, with no tap
        // needed.
        new GameObject("chooser").AddComponent<level_decide>().level_select(Game.Find("5"));
        Engine.Frame();
        Assert.Equal("level_5", Application.loadedLevelName);
        Assert.Equal(5, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void Job14_starting_a_level()
    {
        Game.Load(4);
        var play = Game.Find("play(Clone)");
        // The loading object is the play button's child. Its renderer shows at once on the tap,
        // and 0.3 s later the handler and wave creator run, the button is gone and a background
        // exists.
        var loading = Engine.Live().First(g => g.transform.parent == play.transform);
        Assert.False(Handler.enabled);
        Game.Tap("play(Clone)");
        Assert.True(loading.GetComponent<Renderer>().enabled);
        Engine.Run(0.3f);
        Assert.True(Handler.enabled);
        Assert.True(Game.Find("level").GetComponent<Waves_Create_Not_Instantiate>().enabled);
        Assert.Null(Game.Find("play(Clone)"));
        Assert.NotNull(Game.Find("back_ground1(Clone)"));
    }

    [Fact]
    public void Job15_waves_and_level_complete()
    {
        Game.Play(4);
        // level is set to 1 after Play, and the completion writes then land on last_level_complete
        // 1 and the keys "10" to "12".
        PlayerPrefs.SetInt("level", 1);
        var waves = Game.Find("level").GetComponent<Waves_Create_Not_Instantiate>();
        // Keeps the final wave object now, because the first two wave entries are null by the end.
        var final = waves.waves_prefab[2];
        bool banner_before_final = false;
        Game.Hunt(() =>
        {
            // Records whether an enabled final_wave banner appeared while the final wave was still
            // inactive. The hunt stops once level_complete exists.
            if (!final.activeSelf && GameObject.FindWithTag("final_wave")?.GetComponent<final_wave>().enabled == true) banner_before_final = true;
            return GameObject.FindWithTag("level_complete") != null;
        });
        // Two more seconds check that the popup is not duplicated and that click_state returns to
        // 0.
        Engine.Run(2f);
        Assert.Single(GameObject.FindGameObjectsWithTag("level_complete"));
        Assert.True(banner_before_final);
        Assert.Null(waves.waves_prefab[0]);
        Assert.Null(waves.waves_prefab[1]);
        Assert.True(final.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("last_level_complete"));
        Assert.Equal(3, new[] { "10", "11", "12" }.Count(k => PlayerPrefs.GetInt(k) == 1));
        Assert.Equal(0, main_handler.click_state);
    }

    [Fact]
    public void Pausing_opens_one_pause_menu_only_mid_round()
    {
        Game.Load(1);
        // Level 4 is reached through LoadLevel from scene 1. Pausing before play opens no menu,
        // while pausing mid-round sets timeScale 0 and makes exactly one pause(Clone).
        Application.LoadLevel(4);
        Engine.Run(0.1f);
        Engine.Pause();
        Engine.Frame();
        Assert.Null(Game.Find("pause(Clone)"));
        Game.Tap("play(Clone)");
        Engine.Run(0.3f);
        Engine.Pause();
        Engine.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.Single(Engine.Live(), g => g.name == "pause(Clone)");
    }

    [Fact]
    public void Job16_tap_to_kill()
    {
        Game.Round();
        // Zombie starts at 39, so this first kill makes 40 and must report YOUR_ACHIEVEMENT_ID_2
        // at 100.
        PlayerPrefs.SetInt("Zombie", 39);
        var zombies = new[] { -1.5f, 0f, 1.5f }.Select(x => Game.Spawn(Scenes.zombie, x, 3)).ToArray();
        Game.Tap(zombies[0].transform.position);
        Assert.Equal(10, main_handler.points_int);
        Assert.Equal(40, PlayerPrefs.GetInt("Zombie"));
        Assert.Contains(("YOUR_ACHIEVEMENT_ID_2", 100.0), Game.Reports);
        // Three quick kills score 10, 20 and 30, each 10 more than the last. The combo label reads
        // x1, and after 1.5 s the zombies are gone and combo_points is 0.
        Game.Tap(zombies[1].transform.position);
        Game.Tap(zombies[2].transform.position);
        Assert.Equal(10 + 20 + 30, main_handler.points_int);
        var combo = Engine.Live().Single(g => g.name == "combo_points(Clone)");
        Assert.Equal("x1", combo.GetComponent<TextMesh>().text);
        Engine.Run(1.5f);
        Assert.True(zombies.All(z => z == null));
        Assert.Equal(0, main_handler.combo_points);
    }

    [Fact]
    public void A_kill_after_a_second_starts_a_new_streak()
    {
        Game.Round();
        var a = Game.Spawn(Scenes.zombie, -1.5f, 3);
        var b = Game.Spawn(Scenes.zombie, 1.5f, 3);
        Game.Tap(a.transform.position);
        // A kill 1.1 s after the previous one scores 10 again, for a total of 20 with combo_points
        // 0.
        Engine.Run(1.1f);
        Game.Tap(b.transform.position);
        Assert.Equal(20, main_handler.points_int);
        Assert.Equal(0, main_handler.combo_points);
    }

    [Fact]
    public void Skeletons_hide_and_come_back_at_an_empty_slot()
    {
        Game.Round();
        var bones = Game.Spawn(Scenes.skeleton_monster, 0, 3.5f);
        var script = bones.GetComponent<skeleton>();
        // The first tap scores nothing. By 3.2 s one empty_slots object remains and the skeleton
        // stands at x ±1.5. A second later it is in state 1, and a tap then scores 10 and counts
        // one skeleton.
        Game.Tap(bones.transform.position);
        Assert.Equal(0, main_handler.points_int);
        Engine.Run(3.2f);
        Assert.Single(GameObject.FindGameObjectsWithTag("empty_slots"));
        Assert.Equal(1.5f, Math.Abs(bones.transform.position.x), 3);
        Engine.Run(1f);
        Assert.Equal(1, script.chancter_state);
        Game.Tap(bones.transform.position);
        Assert.Equal(10, main_handler.points_int);
        Assert.Equal(1, PlayerPrefs.GetInt("skeleton"));
    }

    [Fact]
    public void Werewolves_turn_and_dash()
    {
        Game.Round();
        var wolf = Game.Spawn(Scenes.werewolf, 0, 0.2f);
        var script = wolf.GetComponent<wolf_villeger>();
        var mover = wolf.GetComponentInParent<werewolf_speed>();
        // At 0.5 s the werewolf is in state 2 and the werewolf_speed on its parent is off. By 1.5
        // s it is in state 3 with the mover on, and a tap then scores 10.
        Engine.Run(0.5f);
        Assert.Equal(2, script.chancter_state);
        Assert.False(mover.enabled);
        Engine.Run(1f);
        Assert.Equal(3, script.chancter_state);
        Assert.True(mover.enabled);
        Game.Tap(wolf.transform.position);
        Assert.Equal(10, main_handler.points_int);
        Assert.Equal(1, PlayerPrefs.GetInt("werewolf"));
    }

    [Fact]
    public void Rocks_die_at_a_tap_with_their_sound()
    {
        Game.Round();
        var stone = Game.Spawn(Scenes.rock, 0, 3);
        // After 0.7 s the rock is in state 1. A tap scores 10, counts a rock, logs a crack sound,
        // and the rock is destroyed within 0.5 s.
        Engine.Run(0.7f);
        Assert.Equal(1, stone.GetComponent<rock_script>().chancter_state);
        Game.Tap(stone.transform.position);
        Assert.Equal(10, main_handler.points_int);
        Assert.Equal(1, PlayerPrefs.GetInt("rocks"));
        Assert.Contains(Engine.log, l => l.StartsWith("plays crack"));
        Engine.Run(0.5f);
        Assert.True(stone == null);

        var closing = Game.Spawn(Scenes.rock, 0, 3.2f);
        // A rock forced into state 3 moves below y 0 within 3.5 s and can still be tapped for a
        // second rock count.
        closing.GetComponent<rock_script>().chancter_state = 3;
        Engine.Run(3.5f);
        Assert.True(closing.transform.position.y < 0);
        Game.Tap(closing.transform.position);
        Assert.Equal(2, PlayerPrefs.GetInt("rocks"));
    }

    [Fact]
    public void Job17_losing()
    {
        Game.Round();
        // Three zombies placed at -5.3 are let through and end the round within 0.5 s. That lowers
        // lives_calculator from 3 to 2 and sets click_state 1.
        Assert.Equal(3, PlayerPrefs.GetInt("lives_calculator"));
        var walker = Game.Spawn(Scenes.zombie, 0, 2);
        foreach (var x in new[] { -1.5f, 1.5f, 2.5f }) Game.Spawn(Scenes.zombie, x, -5.3f);
        Engine.Run(0.5f);
        Assert.Equal(-10, main_handler.game_state);
        Assert.Equal(2, PlayerPrefs.GetInt("lives_calculator"));
        Assert.Equal(1, main_handler.click_state);
        // After the loss the walker moves up instead of down. A second later the game_over popup
        // is up with popup_state 2, and click_state is back to 0.
        float y = walker.transform.position.y;
        Engine.Run(1f);
        Assert.True(walker.transform.position.y > y);
        Assert.NotNull(Game.Find("game_over(Clone)"));
        Assert.Equal(2, main_handler.popup_state);
        Assert.Equal(0, main_handler.click_state);
    }

    [Fact]
    public void A_round_is_lost_once_and_upgrades_add_lives()
    {
        Game.Round(4);
        // main_handler.lives counts monsters let through. Without the upgrade three end the round,
        // but with Upgrade_live 1 three leave lives at 3 and the round going, and three more end
        // it with one game_over.
        PlayerPrefs.SetInt("Upgrade_live", 1);
        foreach (var x in new[] { -1.5f, 0f, 1.5f }) Game.Spawn(Scenes.zombie, x, -5.3f);
        Engine.Run(0.5f);
        Assert.Equal(3, main_handler.lives);
        Assert.NotEqual(-10, main_handler.game_state);
        foreach (var x in new[] { -1.5f, 0f, 1.5f }) Game.Spawn(Scenes.zombie, x, -5.3f);
        Engine.Run(2f);
        Assert.Equal(-10, main_handler.game_state);
        Assert.Equal(2, PlayerPrefs.GetInt("lives_calculator"));
        Assert.Single(GameObject.FindGameObjectsWithTag("game_over"));
    }

    [Fact]
    public void A_tapped_villager_ends_the_round_even_before_a_werewolf_turns()
    {
        foreach (var prefab in new[] { Scenes.villager, Scenes.werewolf })
        {
            // Each prefab gets a fresh round. A werewolf tapped right after spawning counts as a
            // villager: no points, a lost life and a game_over within 1.1 s.
            Game.Round();
            var villager = Game.Spawn(prefab, 0, 2);
            Game.Tap(villager.transform.position);
            Assert.Equal(-10, main_handler.game_state);
            Assert.Equal(0, main_handler.points_int);
            Assert.Equal(2, PlayerPrefs.GetInt("lives_calculator"));
            Engine.Run(1.1f);
            Assert.NotNull(Game.Find("game_over(Clone)"));
        }
    }

    [Fact]
    public void Stars_follow_the_monsters_let_through()
    {
        foreach (var (through, stars) in new[] { (0, 3), (1, 2), (2, 1) })
        {
            Game.Round(6);
            PlayerPrefs.SetInt("level", 3);
            // lives stands for monsters let through: 0 gives three star keys "30" to "32", 1 gives
            // two and 2 gives one. Every case also writes last_level_complete 3 and opens
            // level_complete.
            main_handler.lives = through;
            main_handler.popup_state = 1;
            Handler.time_for_opening_popup();
            Engine.Run(1.1f);
            Assert.Equal(stars, Enumerable.Range(0, 3).Count(slot => PlayerPrefs.GetInt("3" + slot) == 1));
            Assert.Equal(3, PlayerPrefs.GetInt("last_level_complete"));
            Assert.NotNull(Game.Find("level_complete(Clone)"));
        }
    }

    [Fact]
    public void The_popup_follows_popup_state()
    {
        foreach (var (state, popup) in new[] { (1, "level_complete(Clone)"), (2, "game_over(Clone)"), (3, "time_over(Clone)"), (5, "level_complete(Clone)") })
        {
            Game.Round();
            // popup_state 5 also opens level_complete. The Single check shows create_popup adds
            // exactly one root clone besides play and background.
            main_handler.popup_state = state;
            Handler.create_popup();
            Assert.NotNull(Game.Find(popup));
            Assert.Single(Engine.Live(), g => g.name.EndsWith("(Clone)") && g.transform.parent == null && g.name != "play(Clone)" && g.name != "back_ground1(Clone)");
        }
    }

    [Fact]
    public void Job23_survival()
    {
        Game.Play(64);
        int made = 0;
        // Survival hunts until four wave clones exist, for at most 60 s. Three of the survival
        // creator's wave prefabs are then kept inactive.
        Game.Hunt(() => (made = Engine.Live().Count(g => g.name.StartsWith("wave_") && g.name.EndsWith("(Clone)"))) >= 4, 60);
        Assert.True(made >= 4);
        Assert.Equal(3, Game.Find("level").GetComponent<Wave_create_survival>().waves_prefab.Count(w => w != null && !w.activeSelf));

        // A loss at 1200 points stores highscore1, reports the survival leaderboard and
        // achievement 12, and sets rotation_state_of_Wave to -10. Three more seconds then create
        // no new wave clone.
        main_handler.points_int = 1200;
        foreach (var x in new[] { -2.5f, 0f, 2.5f }) Game.Spawn(Scenes.zombie, x, -5.3f);
        Engine.Run(1.5f);
        Assert.Equal(1200, PlayerPrefs.GetInt("highscore1"));
        Assert.Contains(("YOUR_SURVIVAL_LEADERBOARD_ID", 1200.0), Game.Reports);
        Assert.Contains(("YOUR_ACHIEVEMENT_ID_12", 100.0), Game.Reports);
        Assert.Equal(-10, Wave_create_survival.rotation_state_of_Wave);
        Game.Hunt(() => false, 3);
        Assert.Equal(made, Engine.Live().Count(g => g.name.StartsWith("wave_") && g.name.EndsWith("(Clone)")));
    }

    [Fact]
    public void Survival_levels_rise_at_300_650_and_1100_points_between_waves()
    {
        Game.Round(64);
        var label = Game.Find("level_label").GetComponent<GUIText>();
        // The label is empty below 300 and shows Level 2 from 300, Level 3 from 650 and Level 4
        // from 1100. With a zombie on screen, 2000 points still show Level 4.
        foreach (var (points, level) in new[] { (299, ""), (300, "Level 2"), (649, "Level 2"), (650, "Level 3"), (1100, "Level 4") })
        {
            main_handler.points_int = points;
            Engine.Frame();
            Assert.Equal(level, label.text);
        }
        Assert.NotNull(GameObject.FindGameObjectWithTag("level_name_survival"));
        Game.Spawn(Scenes.zombie, 0, 3);
        main_handler.points_int = 2000;
        Engine.Frame();
        Assert.Equal("Level 4", label.text);
    }

    [Fact]
    public void Highscores_keep_the_larger_score()
    {
        Game.Round(64);
        // After live_one_down, highscore1 keeps the larger 500 over 200, while bestScore rises
        // from 100 to 200.
        PlayerPrefs.SetInt("highscore1", 500);
        PlayerPrefs.SetInt("bestScore", 100);
        main_handler.points_int = 200;
        main_handler.lives = 3;
        Handler.live_one_down();
        Engine.Run(1.1f);
        Assert.Equal(500, PlayerPrefs.GetInt("highscore1"));
        Assert.Equal(200, PlayerPrefs.GetInt("bestScore"));
    }

    [Fact]
    public void Job24_time_mode()
    {
        Game.Load(65);
        var clock = Game.Find("clock");
        // The clock shows 01:00 before play even after 1.5 s. Once play is tapped it reads 00:59
        // at 1.2 s.
        Engine.Run(1.5f);
        Assert.Equal("01:00", clock.GetComponent<TextMesh>().text);
        Game.Tap("play(Clone)");
        // A skeleton in state 1 that does not hide is placed low at -5.3, and lives still reads 0
        // afterwards.
        var bones = Game.Spawn(Scenes.skeleton_monster, 0, -5.3f).GetComponent<skeleton>();
        bones.check_random_position_for_hide = false;
        bones.chancter_state = 1;
        Engine.Run(1.2f);
        Assert.Equal("00:59", clock.GetComponent<TextMesh>().text);
        Assert.Equal(0, main_handler.lives);
        var time = clock.GetComponent<Time_for_time_mode>();
        // Setting seconds to 2 ends the time within 2.1 s. The clock then shows dashes and
        // popup_state is 3, and a second later time_over is up, highscore2 holds 1500 and both
        // reports are sent.
        time.seconds = 2;
        main_handler.points_int = 1500;
        Engine.Run(2.1f);
        Assert.Equal("-- : --", clock.GetComponent<TextMesh>().text);
        Assert.Equal(3, main_handler.popup_state);
        Engine.Run(1.1f);
        Assert.NotNull(Game.Find("time_over(Clone)"));
        Assert.Equal(1500, PlayerPrefs.GetInt("highscore2"));
        Assert.Contains(("YOUR_TIME_LEADERBOARD_ID", 1500.0), Game.Reports);
        Assert.Contains(("YOUR_ACHIEVEMENT_ID_13", 100.0), Game.Reports);
        Assert.Equal(-10, Wave_create_survival.rotation_state_of_Wave);
    }
}
