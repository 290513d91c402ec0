/*
 * Builds the meteor and slow-time powers from Scenes objects inside a Game.Round, then advances
 * Engine time and checks tags, points, zombie states, Time.timeScale and cooldown fills. Cooldown
 * pairs a button with a Power_Canvas_anim whose Image fill tracks the wait. A cooldown starts only
 * after for_anim_meteor or for_anim_soul is called and the component is enabled. SlowTime builds
 * the power with its image, bar and time bar, and runs one frame before returning.
 */
using UnityEngine.UI;

/// <summary>Jobs 21 and 22: the meteor and slow time, built as a level holds them.</summary>
public class PowerTests
{
    static Power_Canvas_anim Cooldown(string name)
    {
        var button = Scenes.Button(name + "_button", 2.4f, -5, null, false);
        var canvas = Scenes.Obj(name + "_canvas", 2.4f, -5).AddComponent<Power_Canvas_anim>();
        canvas.object_anim_script = button;
        canvas.canvas_image = canvas.gameObject.AddComponent<Image>();
        return canvas;
    }

    [Fact]
    public void Job21_meteor()
    {
        Game.Round();
        var (target, meteor, canvas) = Game.Build(() =>
        {
            var rock = Scenes.Button("meteor", 8.5f, 8.5f, null, true, -9.69f);
            rock.AddComponent<meteor_power>();
            var point = Scenes.Obj("meteor_target", 0, 0);
            var flight = point.AddComponent<Splash_animation>();
            flight.splash = rock;
            flight.destination = point;
            point.SetActive(false);
            return (point, rock, Cooldown("meteor"));
        });
        Engine.Frame();
        target.SetActive(true);
        var zombie = Game.Spawn(Scenes.zombie, target.transform.position.x, target.transform.position.y);
        zombie.GetComponentInParent<skeleton_speed>().speed = 0;
        // The collider is disabled as a press would leave it, so the test can show the cooldown
        // turning it back on when the fill ends.
        canvas.object_anim_script.GetComponent<BoxCollider2D>().enabled = false;
        canvas.for_anim_meteor();
        canvas.enabled = true;
        // After 1.5 seconds the meteor is within 0.6 of the target, the motionless zombie's state
        // is -10 and 10 points are scored. The achievement is also reported and the fill is near
        // half. After 1.6 seconds more, the meteor is untagged and the cooldown ends with fill 0.
        Engine.Run(1.5f);
        Assert.Equal(10, main_handler.points_int);
        Assert.Equal(-10, zombie.GetComponent<sprite_player_cs>().chancter_state);
        Assert.True(Vector3.Distance(meteor.transform.position, target.transform.position) < 0.6f);
        Assert.Equal(1, PlayerPrefs.GetInt("meteor_achivement"));
        Assert.Contains(("YOUR_ACHIEVEMENT_ID_5", 100.0), Game.Reports);
        Assert.InRange(canvas.canvas_image.fillAmount, 0.4f, 0.6f);
        Assert.False(canvas.object_anim_script.GetComponent<BoxCollider2D>().enabled);
        Engine.Run(1.6f);
        Assert.Equal("Untagged", meteor.tag);
        Assert.True(canvas.object_anim_script.GetComponent<BoxCollider2D>().enabled);
        Assert.False(canvas.enabled);
        Assert.Equal(0f, canvas.canvas_image.fillAmount);
    }

    [Fact]
    public void The_meteor_strike_lasts_half_a_second_and_spares_villagers()
    {
        Game.Round();
        var meteor = Game.Build(() => Scenes.Button("meteor", 0, 0, null, true, -5).AddComponent<meteor_power>());
        var villager = Game.Spawn(Scenes.villager, 0, 0);
        villager.GetComponentInParent<skeleton_speed>().speed = 0;
        // OnMouseDown_ keeps the meteor tagged power1 for between 0.4 and 0.6 seconds. A villager
        // under it keeps state 1. A zombie spawned after the tag clears is untouched and scores
        // nothing.
        meteor.OnMouseDown_();
        Assert.Equal("power1", meteor.tag);
        Engine.Run(0.4f);
        Assert.Equal("power1", meteor.tag);
        Engine.Run(0.2f);
        Assert.Equal("Untagged", meteor.tag);
        Assert.Equal(1, villager.GetComponent<sprite_player_cs>().chancter_state);
        var zombie = Game.Spawn(Scenes.zombie, 0, 0);
        zombie.GetComponentInParent<skeleton_speed>().speed = 0;
        Engine.Run(0.5f);
        Assert.Equal(1, zombie.GetComponent<sprite_player_cs>().chancter_state);
        Assert.Equal(0, main_handler.points_int);
    }

    static (Time_slow_power power, GameObject bar, GameObject time_bar, SpriteRenderer image) SlowTime()
    {
        Game.Round();
        var made = Game.Build(() =>
        {
            var power = Scenes.Button("slow_time", 2, -4).AddComponent<Time_slow_power>();
            power.time_slow_image = Scenes.Obj("time_slow_image", 2, -4).AddComponent<SpriteRenderer>();
            power.time_bar = Scenes.Obj("time_bar", 2.4f, -2.5f);
            power.bar = Scenes.Obj("bar", 2.4f, -2.5f);
            power.bar.SetActive(false);
            return (power, power.bar, power.time_bar, power.time_slow_image);
        });
        Engine.Frame();
        return made;
    }

    [Fact]
    public void Job22_slow_time()
    {
        var (power, bar, time_bar, image) = SlowTime();
        var text = Game.Build(() => Scenes.Button("power_text", -2, -4).AddComponent<Power_text_Size_Anim>());
        Engine.Frame();
        // power_text grows past 2.5 within 0.2 seconds and settles at 2 after another second.
        Game.Tap("power_text");
        Engine.Run(0.2f);
        Assert.True(text.transform.localScale.x > 2.5f);
        Engine.Run(1f);
        Assert.Equal(2f, text.transform.localScale.x);

        // With Upgrade_time at 1 the duration is between 2.8 and 3. The tap sets speed_state to 1,
        // shows bar and hides the image.
        PlayerPrefs.SetInt("Upgrade_time", 1);
        Game.Tap("slow_time");
        Assert.Equal(1, Time_slow_power.speed_state);
        Assert.InRange(power.time_slow_power, 2.8f, 3f);
        Assert.True(bar.activeSelf);
        Assert.False(image.GetComponent<Renderer>().enabled);
        // Midway, timeScale sits between 0.3 and 0.8 and the time bar has grown. Twelve seconds
        // later speed_state is 4, the power and bar are inactive, the bar scale is back to 1 and
        // time is near normal.
        Engine.Run(2f);
        Assert.InRange(Time.timeScale, 0.3f, 0.8f);
        Assert.True(time_bar.transform.localScale.y > 1.1f);
        Engine.Run(12f);
        Assert.Equal(4, Time_slow_power.speed_state);
        Assert.False(power.gameObject.activeSelf);
        Assert.False(bar.activeSelf);
        Assert.Equal(1f, time_bar.transform.localScale.y);
        Assert.True(Time.timeScale > 0.9f);
    }

    [Fact]
    public void A_lost_round_ends_slow_time_and_cooldowns_follow_their_upgrades()
    {
        var (power, _, _, _) = SlowTime();
        Game.Tap("slow_time");
        Engine.Run(1f);
        Assert.True(Time.timeScale < 1f);
        // A game_state of -10 ends the round. One frame restores timeScale to 1 and destroys the
        // power, which Unity's overloaded == then reports as null.
        main_handler.game_state = -10;
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(power == null);

        var canvas = Game.Build(() => Cooldown("soul"));
        // Upgrade_soul at 2 gives a soul cooldown longer than 4.4 seconds and no longer than 4.6.
        PlayerPrefs.SetInt("Upgrade_soul", 2);
        canvas.for_anim_soul();
        canvas.enabled = true;
        Engine.Run(4.4f);
        Assert.True(canvas.enabled);
        Engine.Run(0.2f);
        Assert.False(canvas.enabled);
    }
}
