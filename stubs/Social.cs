// Stand-in for the sign-in and leaderboard service behind the engine's Social API. Nothing is
// fetched or shown: signing in succeeds, reports are kept (id and value) so they can be listed, a
// leaderboard loads the scores reported to its id, and opening a UI prints that it opened.
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new Local();
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
        public static ILeaderboard CreateLeaderboard() => Active.CreateLeaderboard();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        string leaderboardID { get; }
        long value { get; }
    }

    public interface ILeaderboard
    {
        string id { get; set; }
        IScore[] scores { get; }
        void LoadScores(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
        ILeaderboard CreateLeaderboard();
    }

    /// <summary>The local platform: one player, reports kept for the run.</summary>
    public class Local : ISocialPlatform, ILocalUser
    {
        class Score : IScore
        {
            public string leaderboardID { get; set; }
            public long value { get; set; }
            public override string ToString() => leaderboardID + ": " + value;
        }

        class Board : ILeaderboard
        {
            public string id { get; set; }
            public IScore[] scores { get; private set; } = new IScore[0];
            public void LoadScores(Action<bool> callback)
            {
                scores = reports.Where(r => r.id == id).Select(r => (IScore)new Score { leaderboardID = id, value = (long)r.value }).ToArray();
                callback(true);
            }
        }

        static bool signed_in;
        /// <summary>Every score and achievement progress reported, in order.</summary>
        public static readonly List<(string id, double value)> reports = new List<(string, double)>();

        public ILocalUser localUser => this;
        public bool authenticated => signed_in;
        public void Authenticate(Action<bool> callback)
        {
            signed_in = true;
            callback?.Invoke(true);
        }
        /// <summary>
        /// Kept even before Authenticate is called; Unity's local platform rejects reports until
        /// the user is signed in.
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            reports.Add((board, score));
            callback?.Invoke(true);
        }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reports.Add((achievementID, progress));
            callback?.Invoke(true);
        }
        public void ShowAchievementsUI() => Engine.Print("achievements open");
        public void ShowLeaderboardUI() => Engine.Print("leaderboards open");
        public ILeaderboard CreateLeaderboard() => new Board();

        internal static void Reset()
        {
            signed_in = false;
            reports.Clear();
            Social.Active = new Local();
        }
    }
}
