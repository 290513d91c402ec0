/// <summary>Job 10: leaderboards and achievements.</summary>
public class AchievementTests
{
    /// <summary>
    /// Builds the achievement id string for an index, so the assertions compare against the same
    /// ids the menu reports.
    /// </summary>
    static string Id(int index) => "YOUR_ACHIEVEMENT_ID_" + index;

    /// <summary>
    /// Loads scene 1 and empties Game.Reports, so reports made while loading do not count, then
    /// returns the for_Android_Achievement on the object named achievements.
    /// </summary>
    static for_Android_Achievement Menu()
    {
        Game.Load(1);
        Game.Reports.Clear();
        return Game.Find("achievements").GetComponent<for_Android_Achievement>();
    }

    [Fact]
    public void Job10_leaderboards_and_achievements()
    {
        var achievements = Menu();
        // A stored best score of 700 alone must produce no report over a whole frame; nothing is
        // sent until the leaderboard button is tapped.
        PlayerPrefs.SetInt("bestScore", 700);
        Engine.Frame();
        Assert.Empty(Game.Reports);
        // The tap opens the leaderboard UI at once, but the report of 700 only appears after the
        // following frame, and by then no object named best_score can be found.
        Game.Tap("Leader_Board");
        Assert.Equal("leaderboards open", Engine.log.Last());
        Engine.Frame();
        Assert.Equal(new[] { ("LEADERBOARD_ID_BEST_SCORE", 700.0) }, Game.Reports);
        Assert.Null(Game.Find("best_score"));
        Game.Tap("achievements");
        Assert.Equal("achievements open", Engine.log.Last());

        // A goblin count of 40 is enough for the achievement with index 1, reported at full
        // progress (100).
        PlayerPrefs.SetInt("goblin", 40);
        achievements.function_for_achivemnet_goblin();
        Assert.Equal((Id(1), 100.0), Game.Reports.Last());

        // The board is turned off before google_play_init is added and its achivement field set,
        // then turned back on with the field already filled; that must report achievement 0 and
        // highscore1 (900) and leave the board inactive.
        PlayerPrefs.SetInt("highscore1", 900);
        var board = Game.Build(() => Scenes.Obj("google_play", 0, 0));
        board.SetActive(false);
        board.AddComponent<google_play_init>().achivement = achievements.gameObject;
        board.SetActive(true);
        Assert.Contains((Id(0), 100.0), Game.Reports);
        Assert.Contains(("LEADERBOARD_ID_HIGHSCORE1", 900.0), Game.Reports);
        Assert.False(board.activeSelf);

        // Second path: a fresh menu and a board left active when the component is added; after one
        // frame highscore2 (300) is reported and the board has turned itself off.
        Menu();
        PlayerPrefs.SetInt("highscore2", 300);
        board = Game.Build(() => Scenes.Obj("google_play", 0, 0));
        board.AddComponent<google_play_init>().achivement = Game.Find("achievements");
        Engine.Frame();
        Assert.Contains(("LEADERBOARD_ID_HIGHSCORE2", 300.0), Game.Reports);
        Assert.False(board.activeSelf);
    }

    [Fact]
    public void Milestones_report_exact_counts_and_update_all_sends_every_reached_tier()
    {
        // Counts below their first tier, rocks 41 and Golem_Boss 2, must report nothing.
        var achievements = Menu();
        PlayerPrefs.SetInt("rocks", 41);
        achievements.function_for_achivemnet_rock();
        PlayerPrefs.SetInt("Golem_Boss", 2);
        achievements.function_for_achivemnet_golem();
        Assert.Empty(Game.Reports);
        // Raising rocks to 200 and skeleton to 5000 must add exactly one id each, 9 and 51, in
        // call order.
        PlayerPrefs.SetInt("rocks", 200);
        achievements.function_for_achivemnet_rock();
        PlayerPrefs.SetInt("skeleton", 5000);
        achievements.function_for_achivemnet_skeleton();
        Assert.Equal(new[] { Id(9), Id(51) }, Game.Reports.Select(r => r.id));

        Game.Reports.Clear();
        // DeleteAll drops the rocks and skeleton counts set above, so update_all_achivement sees
        // only these four keys; the expected ids are compared in the exact order they were
        // reported.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("goblin", 600);
        PlayerPrefs.SetInt("meteor_achivement", 10);
        PlayerPrefs.SetInt("Spider_boss", 3);
        PlayerPrefs.SetInt("highscore2", 1000);
        achievements.update_all_achivement();
        Assert.Equal(new[] { 0, 1, 3, 7, 60, 5, 21, 13 }.Select(Id), Game.Reports.Select(r => r.id));
    }

    [Fact]
    public void Score_tiers_are_reported_once_each()
    {
        var achievements = Menu();
        // Each check runs twice: highscore1 30000 gives ids 12 and 61, highscore2 1200 gives id
        // 13, and the repeat calls add nothing, leaving three reports.
        PlayerPrefs.SetInt("highscore1", 30000);
        achievements.function_for_achievement_survival_mode();
        achievements.function_for_achievement_survival_mode();
        PlayerPrefs.SetInt("highscore2", 1200);
        achievements.function_for_achievement_time_mode();
        achievements.function_for_achievement_time_mode();
        Assert.Equal(new[] { Id(12), Id(61), Id(13) }, Game.Reports.Select(r => r.id));
        // The survival leaderboard receives the raw highscore1 value, 30000.
        achievements.survial_score_gamecenter();
        Assert.Equal(("YOUR_SURVIVAL_LEADERBOARD_ID", 30000.0), Game.Reports.Last());
    }

    /// <summary>
    /// Builds one achievement row: a locked image, a trophy image that starts hidden and carries a
    /// SpriteRenderer, and title and goal labels; key and count become the row's player_pref_name
    /// and achivement_count.
    /// </summary>
    static (GameObject before, GameObject after, TextMesh[] texts) Entry(string key, int count)
    {
        return Game.Build(() =>
        {
            var task = Scenes.Obj("entry", 0, 0).AddComponent<Achive_Task>();
            task.before_acheivement_image = Scenes.Obj("locked", 0, 0);
            task.after_acheivement_image = Scenes.Obj("trophy", 0, 0);
            task.after_acheivement_image.AddComponent<SpriteRenderer>();
            task.after_acheivement_image.SetActive(false);
            var texts = new[] { Scenes.Label("title", 0, 0), Scenes.Label("goal", 0, 0) };
            task.text = texts.Select(t => t.gameObject).ToArray();
            task.player_pref_name = key;
            task.achivement_count = count;
            return (task.before_acheivement_image, task.after_acheivement_image, texts);
        });
    }

    [Fact]
    public void Earned_entries_turn_white_with_the_trophy_and_the_list_moves_one_swipe_per_touch()
    {
        Game.Load(1);
        // With goblin at 40, the row whose count is 40 is earned and the row whose count is 200 is
        // not.
        PlayerPrefs.SetInt("goblin", 40);
        var earned = Entry("goblin", 40);
        var open = Entry("goblin", 200);
        Engine.Frame();
        // Earned row: trophy shown with the sprite named trophy, lock hidden, goal label's blue at
        // 1; the open row keeps its trophy hidden and its title's blue near 0.07, checked to 3
        // places.
        Assert.True(earned.after.activeSelf);
        Assert.False(earned.before.activeSelf);
        Assert.Equal("trophy", earned.after.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal(1f, earned.texts[1].color.b);
        Assert.False(open.after.activeSelf);
        Assert.Equal(0.07f, open.texts[0].color.b, 3);

        // One touch: press at the origin, drag to y -1, then to y 3; after 1.1 s the list sits at
        // y 1, checked to 3 places.
        var list = Game.Build(() => Scenes.Obj("achievement_list", 0, 0)).AddComponent<Scrolling_achievement>();
        Engine.Press(new Vector2(0, 0));
        Engine.Frame();
        Engine.Move(new Vector2(0, -1));
        Engine.Frame();
        Engine.Move(new Vector2(0, 3));
        Engine.Run(1.1f);
        Assert.Equal(1f, list.transform.position.y, 3);
        // After release, a second touch dragging from 0 up to 1 leaves the list at y -1.
        Engine.Release();
        Engine.Frame();
        Engine.Press(new Vector2(0, 0));
        Engine.Frame();
        Engine.Move(new Vector2(0, 1));
        Engine.Run(1.1f);
        Assert.Equal(-1f, list.transform.position.y, 3);
    }
}
