/*
 * Drives the splash, menu, shop, lives and ad scenes through the Game and Engine helpers, then
 * checks the results in PlayerPrefs, the loaded level, scene objects and the Engine log. Tests
 * load a scene by index, tap or press objects, advance frames or seconds, and then assert.
 * OpenPage is the shared entry for shop sub-pages. State carries through PlayerPrefs and static
 * fields such as main_handler.click_state, number_level and popup_state, and
 * Game_Center_Task.check_Authentication, so a test sets each value it relies on before the tap
 * that reads it.
 */
using UnityEngine.Advertisements;

/// <summary>Jobs 1 to 9 and 11: the splash, the menu, the shop and the ads.</summary>
public class MenuTests
{
    /// <summary>
    /// Loads the menu scene, taps the named button and runs one frame, so the page the tap opens
    /// exists before the caller looks for its objects.
    /// </summary>
    static void OpenPage(string button)
    {
        Game.Load(1);
        Game.Tap(button);
        Engine.Frame();
    }

    [Fact]
    public void Job01_splash_opens_the_menu()
    {
        Game.Load(0);
        // After 1.5 seconds the splash is still loaded and its renderer alpha has started to fall
        // below 1. After 0.6 more seconds (2.1 in all) playgame is loaded and the stored level is
        // 1.
        Engine.Run(1.5f);
        Assert.Equal("splash", Application.loadedLevelName);
        Assert.True(Game.Find("splash").GetComponent<Renderer>().material.color.a < 1);
        Engine.Run(0.6f);
        Assert.Equal("playgame", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void Job02_screen_fit_music_and_kept_objects()
    {
        Game.Load(1);
        Assert.Equal(0.5625f / 0.625f, Camera.main.projectionMatrix.m00, 3);
        Assert.Equal(new Vector3(2, 5, 0), Game.Find("Leader_Board").transform.position);
        var music = Game.Find("music").GetComponent<AudioSource>();
        Assert.True(music.enabled);
        // Setting the music pref to 1 silences the audio source within one frame, without
        // reloading the scene.
        PlayerPrefs.SetInt("music", 1);
        Engine.Frame();
        Assert.False(music.enabled);
        // After scene 2 loads, admob is still found and music is not, so only admob outlives the
        // scene change.
        Application.LoadLevel(2);
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotNull(Game.Find("admob"));
        Assert.Null(Game.Find("music"));
    }

    [Fact]
    public void Job03_a_button_shrinks_restores_plays_and_loads()
    {
        Game.Load(1);
        var play = Game.Find("play");
        // Pressing scales the button to 1/1.1, about 0.9091. Releasing restores 1, logs the click
        // sound and loads selcet_play_type, so the load happens on release and not on press.
        Engine.Press(play.transform.position);
        Engine.Frame();
        Assert.Equal(1 / 1.1f, play.transform.localScale.x, 4);
        Engine.Release();
        Engine.Frame();
        Assert.Equal(1f, play.transform.localScale.x, 4);
        Assert.Contains("plays button_click", Engine.log);
        Assert.Equal("selcet_play_type", Application.loadedLevelName);
    }

    [Fact]
    public void Buttons_swap_sprites_send_their_method_and_wait_for_click_state()
    {
        Game.Load(1);
        var (normal, actived) = (new Sprite(), new Sprite());
        var button = Game.Build(() => Scenes.Button("tile", 0, -3.5f).AddComponent<ActionBtn>());
        button.normal = normal; button.actived = actived; button.methodname = "level_load";
        Engine.Frame();
        // While click_state is 1 the tap is ignored and scene 1 stays loaded. An ActionBtn acts
        // only when click_state is 0.
        main_handler.click_state = 1;
        Game.Tap(button.transform.position);
        Assert.Equal(1, Application.loadedLevel);
        main_handler.click_state = 0;
        // With number_level at 2, the press shows the actived sprite and the release runs
        // level_load. That ends on scene 5 with the level pref stored as 2.
        main_handler.number_level = 2;
        Engine.Press(button.transform.position);
        Engine.Frame();
        Assert.Same(actived, button.GetComponent<SpriteRenderer>().sprite);
        Engine.Release();
        Engine.Frame();
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
    }

    [Fact]
    public void Job04_back_navigation()
    {
        Game.Load(1);
        // Escape on the menu swaps main_screen for exit_popup instead of leaving the scene.
        Engine.Key("escape");
        Engine.Frame();
        Assert.Null(Game.Find("main_screen"));
        Assert.NotNull(Game.Find("exit_popup"));

        // Each pair is a scene index and the scene its back_btn returns to; for example, 64 and 65
        // both go to 2, and 10 goes to 3. The loading screen renderer is already enabled on the
        // tap, and the target scene is loaded one frame later.
        foreach (var (from, to) in new[] { (2, 1), (3, 2), (64, 2), (65, 2), (10, 3) })
        {
            Game.Load(from);
            Game.Tap("back_btn");
            Assert.True(Game.Any("loading_screen").GetComponent<Renderer>().enabled);
            Engine.Frame();
            Assert.Equal(to, Application.loadedLevel);
        }
    }

    [Fact]
    public void Back_Button_Only_closes_sub_pages_then_the_shop_and_leaves_levels()
    {
        // The upgrade tap shows third_page and hides more_meat. The first back restores first_page
        // and more_meat, and the second back closes the shop to main_screen.
        OpenPage("upgrade");
        Assert.NotNull(Game.Find("third_page"));
        Assert.Null(Game.Find("more_meat"));
        Game.Tap("back");
        Assert.Null(Game.Find("third_page"));
        Assert.NotNull(Game.Find("first_page"));
        Assert.NotNull(Game.Find("more_meat"));
        Game.Tap("back");
        Assert.Null(Game.Find("shop"));
        Assert.NotNull(Game.Find("main_screen"));

        Game.Load(5);
        // In scene 5, a Back_Button_Only whose Main_screen is its own object leaves for scene 3
        // instead of closing a page.
        var back = Game.Build(() => Scenes.Button("close", 0, -4).AddComponent<Back_Button_Only>());
        back.Main_screen = back.gameObject;
        Engine.Frame();
        Game.Tap("close");
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Job05_buy_powers()
    {
        Game.Load(1);
        // The menu starts with 3 light and 10 brains. Buy_light costs 5, so light goes to 4 and
        // brains to 5, and both counter texts update on the same tap.
        Assert.Equal(3, PlayerPrefs.GetInt("light"));
        Assert.Equal("10", Game.Find("brain_count").GetComponent<TextMesh>().text);
        Game.Tap("Buy_light");
        Assert.Equal(4, PlayerPrefs.GetInt("light"));
        Assert.Equal(5, PlayerPrefs.GetInt("brain"));
        Assert.Equal("4", Game.Find("Buy_light_count").GetComponent<TextMesh>().text);
        Assert.Equal("5", Game.Find("brain_count").GetComponent<TextMesh>().text);
        // Brains stay at 5 after Buy_splash while splash reads 3, so no charge is taken at this
        // balance.
        Game.Tap("Buy_splash");
        Assert.Equal(3, PlayerPrefs.GetInt("splash"));
        Assert.Equal(5, PlayerPrefs.GetInt("brain"));
    }

    [Fact]
    public void Purchases_may_spend_to_zero_but_not_past_it_nor_past_36()
    {
        Game.Load(1);
        // 15 brains buy exactly one Buy_time, leaving 0 and slowtime at 4, so a purchase may empty
        // the balance. 9 brains are too few for Buy_splash. Light already at 36 blocks Buy_light
        // with no charge.
        PlayerPrefs.SetInt("brain", 15);
        Game.Tap("Buy_time");
        Assert.Equal(0, PlayerPrefs.GetInt("brain"));
        Assert.Equal(4, PlayerPrefs.GetInt("slowtime"));
        PlayerPrefs.SetInt("brain", 9);
        Game.Tap("Buy_splash");
        Assert.Equal(9, PlayerPrefs.GetInt("brain"));
        PlayerPrefs.SetInt("light", 36);
        Game.Tap("Buy_light");
        Assert.Equal(36, PlayerPrefs.GetInt("light"));
        Assert.Equal(9, PlayerPrefs.GetInt("brain"));
    }

    [Fact]
    public void Job06_upgrades()
    {
        OpenPage("upgrade");
        // At level 0, Upgrade_live costs 100 (1000 to 900). The next cost shown is 200, the first
        // pip lights but the second does not, and lives_calculator becomes 4.
        PlayerPrefs.SetInt("brain", 1000);
        Game.Tap("Upgrade_live");
        Assert.Equal(1, PlayerPrefs.GetInt("Upgrade_live"));
        Assert.Equal(900, PlayerPrefs.GetInt("brain"));
        Assert.Equal("200", Game.Find("Upgrade_live_cost").GetComponent<TextMesh>().text);
        Assert.True(Game.Find("Upgrade_live_pip0").GetComponent<SpriteRenderer>().enabled);
        Assert.False(Game.Find("Upgrade_live_pip1").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(4, PlayerPrefs.GetInt("lives_calculator"));
        // Upgrade_soul at level 0 also costs 100, taking 900 to 800.
        Game.Tap("Upgrade_soul");
        Assert.Equal(1, PlayerPrefs.GetInt("Upgrade_soul"));
        Assert.Equal(800, PlayerPrefs.GetInt("brain"));
    }

    [Fact]
    public void Upgrades_stop_at_level_six_with_Max_and_need_the_full_cost()
    {
        Game.Load(1);
        // Level 5 shows a cost of 600. 599 brains are refused, but 700 reach level 6. At level 6
        // the cost label reads Max, and both the Upgrade_power component and the cross object are
        // removed.
        PlayerPrefs.SetInt("Upgrade_time", 5);
        PlayerPrefs.SetInt("brain", 599);
        Game.Tap("upgrade");
        Engine.Frame();
        Assert.Equal("600", Game.Find("Upgrade_time_cost").GetComponent<TextMesh>().text);
        Game.Tap("Upgrade_time");
        Assert.Equal(5, PlayerPrefs.GetInt("Upgrade_time"));
        PlayerPrefs.SetInt("brain", 700);
        Game.Tap("Upgrade_time");
        Assert.Equal(6, PlayerPrefs.GetInt("Upgrade_time"));
        Assert.Equal("Max", Game.Find("Upgrade_time_cost").GetComponent<TextMesh>().text);
        Assert.Null(Game.Find("Upgrade_time").GetComponent<Upgrade_power>());
        Assert.Null(Game.Find("Upgrade_time_cross"));
        // With Upgrade_power gone, a tap at Max charges nothing and the balance stays at 100.
        Game.Tap("Upgrade_time");
        Assert.Equal(100, PlayerPrefs.GetInt("brain"));
    }

    [Fact]
    public void Job07_free_brains()
    {
        // check_Authentication is cleared first, so the following assertion proves that opening
        // more_meat sets it.
        Game_Center_Task.check_Authentication = false;
        OpenPage("more_meat");
        Assert.True(Game_Center_Task.check_Authentication);
        Assert.Null(Game.Find("gc"));
        Assert.NotNull(Game.Find("rate_popup"));
        // The fb reward adds 5 to the starting 10 only once. fb_claimed appears, and a second tap
        // leaves 15.
        Game.Tap("fb");
        Assert.Equal(15, PlayerPrefs.GetInt("brain"));
        Assert.Equal("15", Game.Find("meat_count").GetComponent<TextMesh>().text);
        Assert.NotNull(Game.Find("fb_claimed"));
        Game.Tap("fb");
        Assert.Equal(15, PlayerPrefs.GetInt("brain"));
        Game.Tap("buy meat");
        Assert.Null(Game.Find("free_meat_panel"));
        Assert.NotNull(Game.Find("buy_meat_panel"));
    }

    [Fact]
    public void The_video_reward_locks_for_an_hour()
    {
        OpenPage("more_meat");
        // TimeOnExit is seeded so the test can show that claiming the video leaves it untouched.
        var refill = DateTime.Now.AddMinutes(-12).ToShortTimeString();
        PlayerPrefs.SetString("TimeOnExit", refill);
        // Claiming sets wv to 1, disables the collider and starts a countdown shown as 5x:xx.
        Game.Tap("wv");
        Assert.Equal(1, PlayerPrefs.GetInt("wv"));
        Assert.Equal(refill, PlayerPrefs.GetString("TimeOnExit"));
        Assert.False(Game.Find("wv").GetComponent<BoxCollider2D>().enabled);
        Assert.Matches(@"^5\d:\d\d$", Game.Find("wv_timer").GetComponent<TextMesh>().text);
        // The short time string drops seconds, so 59 and 61 minutes keep clear of the hour
        // boundary. At 59 minutes wv stays 1. At 61 minutes two frames reset it to 0 and re-enable
        // the collider.
        var claimed = DateTime.Now.AddMinutes(-59);
        PlayerPrefs.SetString("Timeforvideo", claimed.ToShortTimeString());
        PlayerPrefs.SetString("Dateforvideo", claimed.ToShortDateString());
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("wv"));
        claimed = DateTime.Now.AddMinutes(-61);
        PlayerPrefs.SetString("Timeforvideo", claimed.ToShortTimeString());
        PlayerPrefs.SetString("Dateforvideo", claimed.ToShortDateString());
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("wv"));
        Assert.True(Game.Find("wv").GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void Without_a_connection_a_reward_opens_one_error_popup()
    {
        OpenPage("more_meat");
        // With no reachability, two fb taps leave exactly one connection_error object and no
        // reward, so popups are not stacked.
        Application.internetReachability = NetworkReachability.NotReachable;
        Game.Tap("fb");
        Game.Tap("fb");
        Assert.Single(GameObject.FindGameObjectsWithTag("connection_error"));
        Assert.Equal(10, PlayerPrefs.GetInt("brain"));
    }

    [Fact]
    public void Job08_lives()
    {
        Game.Load(1);
        // An exit 46 seconds ago with one life shows 00:4x as elapsed time after 1.1 seconds in
        // scene 3.
        var stamp = DateTime.Now.AddSeconds(-46);
        PlayerPrefs.SetString("TimeOnExit", stamp.ToLongTimeString());
        PlayerPrefs.SetString("DateOnExit", stamp.ToShortDateString());
        PlayerPrefs.SetInt("lives_calculator", 1);
        Application.LoadLevel(3);
        Engine.Run(1.1f);
        Assert.Matches(@"^00:4\d$", Game.Find("life_elapsed").GetComponent<TextMesh>().text);
        // Twelve minutes from one life gives two whole five-minute refills, so lives reach 3. The
        // timer to the next refill reads 03 or 04 minutes because the stored time has only minute
        // precision.
        stamp = DateTime.Now.AddMinutes(-12);
        PlayerPrefs.SetString("TimeOnExit", stamp.ToShortTimeString());
        PlayerPrefs.SetString("DateOnExit", stamp.ToShortDateString());
        PlayerPrefs.SetInt("Upgrade_live", 1);
        Application.LoadLevel(3);
        Engine.Run(0.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("lives_calculator"));
        Assert.Equal("3", Game.Find("lives_count").GetComponent<TextMesh>().text);
        Assert.Matches(@"^0[34]:\d\d$", Game.Find("life_timer").GetComponent<TextMesh>().text);
        // A life costs 3 of the 10 brains, taking lives to 4. At 4 lives the timer shows dashes,
        // and a second purchase leaves the balance at 7.
        Game.Tap("buy_lives_with_meat");
        Assert.Equal(4, PlayerPrefs.GetInt("lives_calculator"));
        Assert.Equal(7, PlayerPrefs.GetInt("brain"));
        Assert.Equal("7", Game.Find("brains").GetComponent<TextMesh>().text);
        Engine.Frame();
        Assert.Equal("-- : --", Game.Find("life_timer").GetComponent<TextMesh>().text);
        Game.Tap("buy_lives_with_meat");
        Assert.Equal(7, PlayerPrefs.GetInt("brain"));
    }

    [Fact]
    public void Lives_refill_by_whole_five_minute_steps_up_to_the_cap()
    {
        Game.Load(1);
        // Each row is minutes since exit, lives before and lives after. 4 minutes give no refill,
        // 9 give one, and 30 minutes from 0 stop at 3 rather than reaching 6.
        foreach (var (minutes, before, after) in new[] { (4, 1, 1), (9, 1, 2), (30, 0, 3) })
        {
            var stamp = DateTime.Now.AddMinutes(-minutes);
            PlayerPrefs.SetString("TimeOnExit", stamp.ToShortTimeString());
            PlayerPrefs.SetString("DateOnExit", stamp.ToShortDateString());
            PlayerPrefs.SetInt("lives_calculator", before);
            Application.LoadLevel(3);
            Engine.Frame();
            Engine.Frame();
            Assert.Equal(after, PlayerPrefs.GetInt("lives_calculator"));
        }
    }

    /// <summary>
    /// Loads the given scene, then builds a popup holding a For_Lives retry button with a two-entry
    /// time array and a loading object. PlayerPrefs set after the call are still read when the
    /// button is tapped.
    /// </summary>
    static For_Lives PopupButton(int scene)
    {
        Game.Load(scene);
        return Game.Build(() =>
        {
            var popup = Scenes.Obj("popup", 0, 0);
            var lives = Scenes.Button("retry", 0, -4, popup).AddComponent<For_Lives>();
            lives.time = new TextMesh[2];
            lives.parent_ = popup;
            lives.loading_screen = Scenes.Obj("loading", 0, 0);
            return lives;
        });
    }

    [Fact]
    public void Lives_popup_buttons_route_by_scene_and_lives()
    {
        // In scene 3 with no lives, the popup closes and the scene stays 3. In scene 8 with no
        // lives, the tap loads 3. In scene 64 with 2 lives, the popup is replaced by game_end. In
        // scene 65, the tap loads 2.
        PlayerPrefs.SetInt("lives_calculator", 0);
        PopupButton(3);
        Game.Tap("retry");
        Assert.Null(Game.Find("popup"));
        Assert.Equal(3, Application.loadedLevel);

        PopupButton(8);
        PlayerPrefs.SetInt("lives_calculator", 0);
        Game.Tap("retry");
        Assert.Equal(3, Application.loadedLevel);

        PopupButton(64);
        PlayerPrefs.SetInt("lives_calculator", 2);
        Game.Tap("retry");
        Assert.Null(Game.Find("popup"));
        Assert.NotNull(Game.Find("game_end(Clone)"));

        PopupButton(65);
        Game.Tap("retry");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void The_watch_video_boxes_follow_brains_and_lives()
    {
        // buy_power_box is set inactive inside the builder yet is active once built with 2 brains.
        // After a frame Box shows, then it hides at 2 lives and shows again at 3.
        Game.Load(3);
        PlayerPrefs.SetInt("brain", 2);
        var (box, buy) = Game.Build(() =>
        {
            var popup = Scenes.Button("watch", 0, -3);
            var w = popup.AddComponent<Watch_video_One_Time_Event>();
            w.Box = Scenes.Obj("box", 0, 0);
            w.buy_power_box = Scenes.Obj("buy_power_box", 0, 0);
            w.buy_power_box.SetActive(false);
            return (w.Box, w.buy_power_box);
        });
        Assert.True(buy.activeSelf);
        Engine.Frame();
        Assert.True(box.activeSelf);
        box.SetActive(false);
        PlayerPrefs.SetInt("lives_calculator", 2);
        Engine.Frame();
        Assert.False(box.activeSelf);
        PlayerPrefs.SetInt("lives_calculator", 3);
        Engine.Frame();
        Assert.True(box.activeSelf);
    }

    [Fact]
    public void Job09_ads()
    {
        Game.Load(1);
        // HasVideoAdsAchievement is already true on a fresh menu load.
        var ads = Game.Find("admob").GetComponent<GoogleMobileAdsDemoScript>();
        Assert.True(ads.HasVideoAdsAchievement());
        // The first menu call logs a Chartboost startup interstitial and the second a Unity Ads
        // main-menu ad.
        ads.ShowAdsMainMenu();
        ads.ShowAdsMainMenu();
        Assert.Equal(new[] { "Chartboost shows interstitial at Startup", "Unity Ads shows mainmenu" }, Engine.log.TakeLast(2));
        // The first rewarded call leaves brains at 10. The second adds one and logs a Unity
        // rewarded ad.
        ads.ShowVideoAdsAchievement();
        Assert.Equal(10, PlayerPrefs.GetInt("brain"));
        ads.ShowVideoAdsAchievement();
        Assert.Equal(11, PlayerPrefs.GetInt("brain"));
        Assert.Equal("Unity Ads shows rewarded", Engine.log.Last());
        ads.Show_More_Apps();
        ads.Show_More_Apps();
        Assert.Equal(new[] { "Chartboost shows more apps at Default", "Chartboost shows interstitial at MainMenu" }, Engine.log.TakeLast(2));

        // Spawning the game_over prefab shows one GameOver interstitial within 2 seconds and
        // brings the panel to y 0.
        Object.Instantiate(Resources.Load("prefab_of_every_stage/game_over"));
        Engine.Run(2);
        Assert.Equal(1, Game.Count("Chartboost shows interstitial at GameOver"));
        Assert.Equal(0f, Game.Find("game_over(Clone)").transform.position.y, 3);
        // After Advertisement.Reset, ShowAdsGameOver logs an AdMob interstitial instead.
        Advertisement.Reset();
        ads.ShowAdsGameOver();
        Assert.Equal(1, Game.Count("AdMob shows an interstitial"));
    }

    [Fact]
    public void Job11_rate_popup()
    {
        OpenPage("more_meat");
        // 5star sets rate_us and popup_state to 1, leaves a level_complete tagged object and
        // removes rate_popup. remindlater instead clears rate_us and sets popup_state to 5.
        Game.Tap("5star");
        Assert.Equal(1, PlayerPrefs.GetInt("rate_us"));
        Assert.Equal(1, main_handler.popup_state);
        Assert.NotNull(GameObject.FindGameObjectWithTag("level_complete"));
        Assert.Null(Game.Find("rate_popup"));

        OpenPage("more_meat");
        PlayerPrefs.SetInt("rate_us", 1);
        Game.Tap("remindlater");
        Assert.Equal(0, PlayerPrefs.GetInt("rate_us"));
        Assert.Equal(5, main_handler.popup_state);
        Assert.NotNull(GameObject.FindGameObjectWithTag("level_complete"));
        Assert.Null(Game.Find("rate_popup"));
    }
}
