/// <summary>Jobs 18 to 20: the golem, the necromancer and the spider boss, built as a level holds them.</summary>
public class BossTests
{
    static string Id(int index) => "YOUR_ACHIEVEMENT_ID_" + index;

    /// <summary>
    /// Builds the golem as a tappable body at (0, 2) with frame sets of 10, 4 and 16 sprites and
    /// state 1, nine hidden child stones each with a SpriteRenderer, a Rigidbody2D and
    /// golem_stones_force at time_stop 0.5, and four hidden eyes.
    /// </summary>
    static golem_script Golem()
    {
        Game.Round();
        return Game.Build(() =>
        {
            var body = Scenes.Button("golem", 0, 2);
            var golem = body.AddComponent<golem_script>();
            golem.walk = Scenes.Frames(10); golem.death_ = Scenes.Frames(4); golem.smash = Scenes.Frames(16);
            golem.chancter_state = 1; golem.sprite_speed = 0.05f;
            golem.Stones = Enumerable.Range(0, 9).Select(i =>
            {
                var stone = Scenes.Obj("stone" + i, 0, 2, body);
                stone.AddComponent<SpriteRenderer>();
                stone.AddComponent<Rigidbody2D>();
                stone.AddComponent<golem_stones_force>().time_stop = 0.5f;
                stone.SetActive(false);
                return stone;
            }).ToArray();
            golem.eyes_child = Enumerable.Range(0, 4).Select(i => { var eye = Scenes.Obj("eye" + i, 0, 2, body); eye.SetActive(false); return eye; }).ToArray();
            return golem;
        });
    }

    [Fact]
    public void Job18_golem_boss()
    {
        var golem = Golem();
        var stones = golem.Stones;
        Engine.Frame();
        // The first hit shows three stones; stone 0 has left the golem's hierarchy and is thrown
        // sideways at 0.8 in either direction, hence Math.Abs.
        Game.Tap("golem");
        Assert.Equal(3, stones.Count(s => s.activeSelf));
        Assert.True(stones[0].transform.parent == null);
        Vector2 thrown = stones[0].GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(0.8f, Math.Abs(thrown.x), 3);
        // 0.6 s is past the stones' time_stop of 0.5: the Rigidbody2D is gone and the stone holds
        // its height over the next 0.3 s.
        Engine.Run(0.6f);
        Assert.Null(stones[0].GetComponent<Rigidbody2D>());
        float y = stones[0].transform.position.y;
        Engine.Run(0.3f);
        Assert.Equal(y, stones[0].transform.position.y, 4);
        // Hits two and three, each followed by 0.5 s; three hits of three stones each reach the
        // ninth stone, index 8.
        Game.Tap("golem");
        Engine.Run(0.5f);
        Game.Tap("golem");
        Engine.Run(0.5f);
        Assert.True(stones[8].activeSelf);
        // The fourth hit kills it: 10 points, Golem_Boss counted once and achievement 15 reported;
        // two seconds later the golem and every stone compare equal to null.
        Game.Tap("golem");
        Engine.Run(0.5f);
        Assert.Equal(10, main_handler.points_int);
        Assert.Equal(1, PlayerPrefs.GetInt("Golem_Boss"));
        Assert.Contains((Id(15), 100.0), Game.Reports);
        Engine.Run(2f);
        Assert.True(golem == null);
        Assert.True(stones.All(s => s == null));
    }

    [Fact]
    public void Golem_hits_while_smashing_do_not_count()
    {
        // Both taps land in the same frame; the second comes while the golem is in state 2, so
        // still only three stones show, and after 0.5 s it is back in state 1 with just the first
        // eye shown.
        var golem = Golem();
        Engine.Frame();
        Game.Tap("golem");
        Game.Tap("golem");
        Assert.Equal(3, golem.Stones.Count(s => s.activeSelf));
        Assert.Equal(2, golem.chancter_state);
        Engine.Run(0.5f);
        Assert.Equal(1, golem.chancter_state);
        Assert.True(golem.eyes_child[0].activeSelf);
        Assert.False(golem.eyes_child[1].activeSelf);
    }

    /// <summary>
    /// Registers a tappable object named minion as a prefab; its clones are counted below by the
    /// name minion(Clone).
    /// </summary>
    static Transform Minion() => Engine.Prefab(Scenes.Button("minion", 0, 0)).transform;

    /// <summary>
    /// Builds a necromancer at (0, y) in state 1 whose four child_array slots all hold the same
    /// minion, which carries its own necromen_script.
    /// </summary>
    static necromancer Necromancer(string name, float y)
    {
        var body = Scenes.Button(name, 0, y);
        var boss = body.AddComponent<necromancer>();
        boss.walk = Scenes.Frames(4); boss.hurt = Scenes.Frames(4); boss.death_ = Scenes.Frames(4);
        boss.necromancer_attack_skull = Scenes.Frames(6); boss.necromancer_attack_skeleton = Scenes.Frames(8);
        boss.chancter_state = 1; boss.sprite_speed = 0.05f; boss.speed = 1; boss.rotation_speed = 1;
        var minion = Minion();
        var script = minion.gameObject.AddComponent<necromen_script>();
        script.walk_for_skeleton = Scenes.Frames(4); script.apper_ = Scenes.Frames(8); script.death_ = Scenes.Frames(4);
        script.sprite_speed = 0.05f; script.speed = 1;
        boss.child_array = new[] { minion, minion, minion, minion };
        return boss;
    }

    [Fact]
    public void Job19_necromancer_boss()
    {
        // Starting at y 6.3 with both summon flags set, after 0.2 s the boss is still in state 1
        // and lower down; after 1.5 s more both flags are cleared and two minions exist.
        Game.Round();
        var boss = Game.Build(() => Necromancer("necromancer", 6.3f));
        boss.skull_creation = true;
        boss.skeleton_creation = true;
        boss.create_skeleton = boss.child_array[0];
        Engine.Run(0.2f);
        Assert.Equal(1, boss.chancter_state);
        Assert.True(boss.transform.position.y < 6.3f);
        Engine.Run(1.5f);
        Assert.False(boss.skeleton_creation);
        Assert.False(boss.skull_creation);
        var minions = Engine.Live().Where(g => g.name == "minion(Clone)").ToArray();
        Assert.Equal(2, minions.Length);
        // The boss is stopped and moved to (2.5, 6); half a second later the first minion is in
        // state 1, and a tap on it sets -10.
        boss.speed = 0;
        boss.transform.position = new Vector3(2.5f, 6, 0);
        Engine.Run(0.5f);
        Assert.Equal(1, minions[0].GetComponent<necromen_script>().chancter_state);
        Game.Tap(minions[0].transform.position);
        Assert.Equal(-10, minions[0].GetComponent<necromen_script>().chancter_state);

        // Waypoint i sits at x = -2 + 0.1i, y 3, so the 28 run from -2 to 0.7; in state 2 one
        // second must bring the boss closer to the first one, (-2, 3).
        boss.follow_on = Enumerable.Range(0, 28).Select(i => Game.Build(() => Scenes.Obj("waypoint" + i, -2 + i * 0.1f, 3))).ToArray();
        boss.chancter_state = 2;
        Vector3 start = boss.transform.position;
        Engine.Run(1f);
        Assert.True(Vector3.Distance(boss.transform.position, new Vector3(-2, 3, start.z)) < Vector3.Distance(start, new Vector3(-2, 3, start.z)));

        // Back in state 1 a single tap kills the boss: state -10, 10 points and achievement 27;
        // after 2.5 s it is gone and three minions are alive.
        boss.chancter_state = 1;
        Game.Tap(boss.transform.position);
        Assert.Equal(-10, boss.chancter_state);
        Assert.Equal(10, main_handler.points_int);
        Assert.Contains((Id(27), 100.0), Game.Reports);
        Engine.Run(2.5f);
        Assert.True(boss == null);
        Assert.Equal(3, Engine.Live().Count(g => g.name == "minion(Clone)"));

        // A second necromancer with only the skeleton summon set, tapped after one frame, must be
        // in state -10 a frame later.
        var summoner = Game.Build(() => Necromancer("summoner", 5));
        summoner.skeleton_creation = true;
        summoner.create_skeleton = summoner.child_array[0];
        Engine.Frame();
        Game.Tap(summoner.transform.position);
        Engine.Frame();
        Assert.Equal(-10, summoner.chancter_state);
    }

    [Fact]
    public void Necromancer_partners_wake_on_a_partner_death_and_resist_taps_while_waiting()
    {
        Game.Round();
        var (waiting, partner) = Game.Build(() => (Necromancer("waiting", 5), Necromancer("partner", 3)));
        // In state 8 with check_necromancer1 set, a tap on the waiting boss leaves it in state 8.
        waiting.chancter_state = 8;
        waiting.check_necromancer1 = true;
        waiting.necromancer_ = new[] { partner.gameObject };
        Engine.Frame();
        Game.Tap(waiting.transform.position);
        Assert.Equal(8, waiting.chancter_state);
        // With death_false set the partner survives a tap in state 1; once cleared, the next tap
        // sets -10, and one frame later the waiting boss is in state 6.
        partner.death_false = true;
        Game.Tap(partner.transform.position);
        Assert.Equal(1, partner.chancter_state);
        partner.death_false = false;
        Game.Tap(partner.transform.position);
        Assert.Equal(-10, partner.chancter_state);
        Engine.Frame();
        Assert.Equal(6, waiting.chancter_state);

        // A partner destroyed before any frame also moves the waiting boss to state 6 within 0.1
        // s.
        var (late, gone) = Game.Build(() => (Necromancer("late", 5), Necromancer("gone", 3)));
        late.chancter_state = 8;
        late.check_necromancer1 = true;
        late.necromancer_ = new[] { gone.gameObject };
        Object.Destroy(gone.gameObject);
        Engine.Run(0.1f);
        Assert.Equal(6, late.chancter_state);
        // With main_handler.game_state at -10, the first waiting boss moves upward over 0.5 s.
        main_handler.game_state = -10;
        float y = waiting.transform.position.y;
        Engine.Run(0.5f);
        Assert.True(waiting.transform.position.y > y);
    }

    /// <summary>
    /// Builds the spider: a body at (0, 2.4) with a 5 by 3 collider in state 1, six tappable eyes
    /// at y 3.4 with x = -2.5 + i, so -2.5 to 2.5, and a core at y 1.9 whose renderer starts off;
    /// Spider_controller and Spider_Boss share the same eyes and core, and the wave is
    /// Scenes.zombie.
    /// </summary>
    static (Spider_Boss boss, GameObject[] eyes, GameObject core) Spider()
    {
        Game.Round();
        return Game.Build(() =>
        {
            var body = Scenes.Button("spider", 0, 2.4f);
            body.GetComponent<BoxCollider2D>().size = new Vector2(5, 3);
            var boss = body.AddComponent<Spider_Boss>();
            boss.walk = Scenes.Frames(4); boss.death = Scenes.Frames(12); boss.pain = Scenes.Frames(4); boss.create_child = Scenes.Frames(4);
            boss.sprite_speed = 0.05f; boss.speed_down = 1; boss.character_state = 1;
            boss.create_wave_lots_of_spider = Scenes.zombie;
            var eyes = Enumerable.Range(0, 6).Select(i =>
            {
                var eye = Scenes.Button("eye" + i, -2.5f + i, 3.4f, body, true, -1);
                var script = eye.AddComponent<spider_eyes>();
                script.eye = Scenes.Frames(3);
                script.sprite_speed = 0.1f;
                return eye;
            }).ToArray();
            var core = Scenes.Button("core", 0, 1.9f, body, false, -2);
            core.GetComponent<Renderer>().enabled = false;
            var heart = core.AddComponent<Spider_Boos_Core>();
            heart.core = Scenes.Frames(4);
            heart.sprite_speed = 0.1f;
            var controller = body.AddComponent<Spider_controller>();
            controller.eyes = eyes;
            controller.core = core;
            boss.core = core;
            boss.eyes_ = eyes;
            return (boss, eyes, core);
        });
    }

    [Fact]
    public void Job20_spider_boss()
    {
        // After one second the spider must be in state 4.
        var (boss, eyes, core) = Spider();
        Engine.Run(1f);
        Assert.Equal(4, boss.character_state);
        // Five eye taps hide eye 0 but leave the core hidden; the sixth shows the core and enables
        // its collider.
        foreach (var eye in eyes.Take(5)) Game.Tap(eye.transform.position);
        Assert.False(eyes[0].GetComponent<Renderer>().enabled);
        Assert.False(core.GetComponent<Renderer>().enabled);
        Game.Tap(eyes[5].transform.position);
        Assert.True(core.GetComponent<Renderer>().enabled);
        Assert.True(core.GetComponent<Collider2D>().enabled);
        // Tapping the shown core kills the boss: state -10, Spider_boss 1 and achievement 60; 0.6
        // s later the core is inactive and exactly one zombie_straight clone exists, and two
        // seconds after that the boss is gone.
        Game.Tap(core.transform.position);
        Assert.Equal(-10, boss.character_state);
        Assert.Equal(1, PlayerPrefs.GetInt("Spider_boss"));
        Assert.Contains((Id(60), 100.0), Game.Reports);
        Engine.Run(0.6f);
        Assert.False(core.activeSelf);
        Assert.Single(Engine.Live(), g => g.name == "zombie_straight(Clone)");
        Engine.Run(2f);
        Assert.True(boss == null);
    }

    [Fact]
    public void A_body_hit_resets_the_eyes_and_hides_the_core()
    {
        var (boss, eyes, core) = Spider();
        Engine.Run(1.2f);
        // Three eye hits raise the static Spider_controller.demage_eye to 3.
        foreach (var eye in eyes.Take(3)) Game.Tap(eye.transform.position);
        Assert.Equal(3, Spider_controller.demage_eye);
        // A tap one unit below the body's centre resets that counter to 0, puts the boss in state
        // 2, keeps the core hidden and sets eye 4 back to the sprite named frame0.
        Game.Tap(boss.transform.position + new Vector3(0, -1, 0));
        Assert.Equal(0, Spider_controller.demage_eye);
        Assert.Equal(2, boss.character_state);
        Assert.False(core.GetComponent<Renderer>().enabled);
        Assert.Equal("frame0", eyes[4].GetComponent<SpriteRenderer>().sprite.name);
        // After one second every eye is visible and tappable again, and hitting all six shows the
        // core.
        Engine.Run(1f);
        Assert.True(eyes.All(e => e.GetComponent<Renderer>().enabled && e.GetComponent<Collider2D>().enabled));
        foreach (var eye in eyes) Game.Tap(eye.transform.position);
        Assert.True(core.GetComponent<Renderer>().enabled);
    }
}
