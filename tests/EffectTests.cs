/// <summary>Job 25: the effects, and the smaller helpers of jobs 7 and 16.</summary>
public class EffectTests
{
    /// <summary>
    /// Builds the object inside Game.Build so it exists as a scene object would. The SpriteRenderer
    /// is added before the effect, so Alpha has a Renderer to read, and the effect component itself
    /// is returned.
    /// </summary>
    static T Effect<T>(string name, float x = 0, float y = 0) where T : MonoBehaviour =>
        Game.Build(() =>
        {
            var g = Scenes.Obj(name, x, y);
            g.AddComponent<SpriteRenderer>();
            return g.AddComponent<T>();
        });

    /// <summary>
    /// Reads the alpha of the renderer's material colour. This needs a live object, which is why
    /// destruction is checked with == null rather than through Alpha.
    /// </summary>
    static float Alpha(Component c) => c.GetComponent<Renderer>().material.color.a;

    [Fact]
    public void Job25_effects_fade_shrink_and_remove()
    {
        Game.Load(4);
        // Effects are built before the first frame, so every timing below counts from that frame.
        var fade = Effect<Transparency_Only>("banner");
        var late = Effect<tTransparency_and_delete>("drop");
        var shrink = Effect<Scale_big_Transparent>("burst");
        Effect<game_over_scripr_level>("over");
        var mover = Effect<player_movement>("player");
        // After a single frame, the object named level is gone and player_movement is no longer on
        // its object.
        Engine.Frame();
        Assert.Null(Game.Find("level"));
        Assert.Null(mover.gameObject.GetComponent<player_movement>());
        // At 0.4 s the banner is still fully opaque, while the burst has already shrunk below 0.9
        // and started to fade.
        Engine.Run(0.4f);
        Assert.Equal(1f, Alpha(fade));
        Assert.True(shrink.transform.localScale.x < 0.9f && Alpha(shrink) < 1f);
        Engine.Run(0.6f);
        // One second in, the banner is about half faded, with alpha between 0.4 and 0.6.
        Assert.InRange(Alpha(fade), 0.4f, 0.6f);
        // timeScale is halved before the next 0.6 s. Both effects must still be destroyed by then,
        // and timeScale must read 1 again afterwards.
        Time.timeScale = 0.5f;
        Engine.Run(0.6f);
        Assert.True(fade == null);
        Assert.True(shrink == null);
        Assert.Equal(1f, Time.timeScale);
        // Run time so far is 0.4 + 0.6 + 0.6 = 1.6 s and drop is still opaque. By 3.9 s it has
        // begun to fade, and by 4.4 s it is destroyed.
        Assert.Equal(1f, Alpha(late));
        Engine.Run(2.3f);
        Assert.True(Alpha(late) < 1f);
        Engine.Run(0.5f);
        Assert.True(late == null);
    }

    [Fact]
    public void Job25_effects_move_scale_play_and_introduce()
    {
        Game.Load(4);
        // The two effects differ only in x. After 1.1 s the one at the origin ends at scale 0.8,
        // while the one at x = 2 stays below 0.6.
        var centre = Effect<Scale_small_big>("centre", 0, 0);
        var side = Effect<Scale_small_big>("side", 2, 0);
        var drift = Effect<Instruction_Moving>("instruction", 0, 0);
        var slide = Effect<Skeleton_Lerp>("rising", 0, 0);
        // These fields are set after Build but before any frame runs, so the effect starts with
        // them.
        slide.endMarker = new Vector3(0, -2, 0);
        slide.speed = 2;
        slide.time_for_delete_this = 1;
        Engine.Run(1.1f);
        Assert.Equal(0.8f, centre.transform.localScale.x, 3);
        Assert.True(side.transform.localScale.x < 0.6f);
        Assert.InRange(drift.transform.position.y, 0.1f, 1f);
        // After 1.1 s the object is below -1.5 on its way to -2. Its Skeleton_Lerp is gone, but
        // the object remains.
        Assert.True(slide.transform.position.y < -1.5f);
        Assert.Null(Game.Find("rising").GetComponent<Skeleton_Lerp>());

        // Others(2) must leave "plays crack3" as the latest engine log line.
        Game.Find("Sounds_for_zombie").GetComponent<Sounds>().Others(2);
        Assert.Equal("plays crack3", Engine.log.Last());

        // Builds the intro at y = -8 with Animation_objects switched off. The asserts below expect
        // adding For_Level_Complete_Next_Monster to switch it on and to set level_10 to 1.
        GameObject Intro() => Game.Build(() =>
        {
            var g = Scenes.Obj("next_monster", 0, -8);
            var a = g.AddComponent<Animation_objects>();
            a.enabled = false;
            g.AddComponent<For_Level_Complete_Next_Monster>();
            return g;
        });
        var intro = Intro();
        Assert.True(intro.GetComponent<Animation_objects>().enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("level_10"));
        // The first intro rises from -8 to 0 within 1.1 s. A second intro, built after level_10
        // became 1, is destroyed within one frame.
        Engine.Run(1.1f);
        Assert.Equal(0f, intro.transform.position.y, 3);
        intro = Intro();
        Engine.Frame();
        Assert.True(intro == null);
    }

    [Fact]
    public void The_meat_popup_slides_up_on_request_and_back_after_two_seconds()
    {
        Game.Load(1);
        var popup = Effect<Popup_Meat>("meat_popup", 0, -5.8f);
        // One frame runs before function_popup_anim so the popup starts from -5.8. It rises 1 unit
        // to -4.8 by 1.5 s and is back at -5.8 by 3 s.
        Engine.Frame();
        popup.function_popup_anim();
        Engine.Run(1.5f);
        Assert.Equal(-4.8f, popup.transform.position.y, 3);
        Engine.Run(1.5f);
        Assert.Equal(-5.8f, popup.transform.position.y, 3);
    }

    [Fact]
    public void Big_spiders_split_once_and_spawners_repeat()
    {
        Game.Round();
        var spider = Effect<Big_spider_Make_small>("big_spider", 0, 2);
        spider.child_create = new[] { Scenes.zombie };
        // While tagged wave_start, the spider spawns nothing in 0.2 s. Once untagged, it spawns
        // exactly one zombie_straight clone just below it, at y 1.5 to 1.7 against its own 2, and
        // loses its Big_spider_Make_small component.
        spider.gameObject.tag = "wave_start";
        Engine.Run(0.2f);
        Assert.DoesNotContain(Engine.Live(), g => g.name == "zombie_straight(Clone)");
        spider.gameObject.tag = "Untagged";
        Engine.Run(0.2f);
        var small = Engine.Live().Single(g => g.name == "zombie_straight(Clone)");
        Assert.InRange(small.transform.position.y, 1.5f, 1.7f);
        Assert.Null(Game.Find("big_spider").GetComponent<Big_spider_Make_small>());

        var spawner = Effect<enemy_intanstiater>("nest", 0, 4);
        spawner.enemy = new[] { Scenes.rock };
        // With maximum_wait 1, the nest has produced two rock clones after 2.1 s.
        spawner.maximum_wait = 1;
        Engine.Run(2.1f);
        Assert.Equal(2, Engine.Live().Count(g => g.name == "rock(Clone)"));
    }

    [Fact]
    public void About_one_kill_in_a_hundred_drops_a_brain_in_the_levels()
    {
        Game.Round(10);
        // Each of the 300 zombies is spawned and tapped on its own, so the Zombie counter reaches
        // exactly 300. At about one brain per hundred kills roughly three are expected, and the
        // range 1 to 9 leaves room for chance.
        for (int kill = 0; kill < 300; kill++)
        {
            var zombie = Game.Spawn(Scenes.zombie, 0, 2);
            Game.Tap(zombie.transform.position);
        }
        Assert.Equal(300, PlayerPrefs.GetInt("Zombie"));
        Assert.InRange(Engine.All().Count(g => g.name == "brain(Clone)"), 1, 9);
        // Scene 10 drops no soul, meteor or slow_time pickups from these kills.
        Assert.DoesNotContain(Engine.All(), g => g.name == "soul(Clone)" || g.name == "meteor(Clone)" || g.name == "slow_time(Clone)");
    }
}
