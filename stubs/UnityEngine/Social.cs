// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms: a local in-memory social
// platform (one local user, leaderboard scores and achievements kept in memory); not the real SDK.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine.SocialPlatforms
{
    public enum UserScope { Global, FriendsOnly }

    public interface IUserProfile
    {
        string id { get; }
        string userName { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        string leaderboardID { get; }
        string userID { get; }
        long value { get; }
    }

    public interface ILeaderboard
    {
        string id { get; set; }
        UserScope userScope { get; set; }
        IScore localUserScore { get; }
        void LoadScores(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; }
        double percentCompleted { get; }
        bool completed { get; }
        DateTime lastReportedDate { get; }
    }

    // The platform behind Social: everything is kept in memory for this process.
    // Scores: the best reported value per board and user. Achievements: the highest reported
    // percent (100 or more = completed). Reports and loads need the local user signed in.
    public class LocalSocialPlatform
    {
        public const string LocalUserId = "local-player";
        public const string LocalUserName = "Local Player";

        private readonly LocalUser _oUser = new LocalUser();
        private readonly Dictionary<string, Dictionary<string, long>> _aScores = new Dictionary<string, Dictionary<string, long>>();
        private readonly Dictionary<string, Achievement> _aAchievements = new Dictionary<string, Achievement>();

        public ILocalUser localUser { get { return _oUser; } }

        public ILeaderboard CreateLeaderboard() { return new Leaderboard(this); }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = _oUser.authenticated && !string.IsNullOrEmpty(board);
            if (ok)
            {
                Dictionary<string, long> byUser;
                if (!_aScores.TryGetValue(board, out byUser)) _aScores[board] = byUser = new Dictionary<string, long>();
                long prev;
                if (!byUser.TryGetValue(_oUser.id, out prev) || score > prev) byUser[_oUser.id] = score;
            }
            if (callback != null) callback(ok);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = _oUser.authenticated && !string.IsNullOrEmpty(achievementID);
            if (ok)
            {
                Achievement a;
                if (!_aAchievements.TryGetValue(achievementID, out a)) _aAchievements[achievementID] = a = new Achievement(achievementID);
                a.percentCompleted = Math.Max(a.percentCompleted, Math.Min(progress, 100.0));
                a.lastReportedDate = DateTime.Now;
            }
            if (callback != null) callback(ok);
        }

        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            IAchievement[] list = _oUser.authenticated
                ? _aAchievements.Values.Select(a => (IAchievement)a.Copy()).ToArray()
                : new IAchievement[0];
            if (callback != null) callback(list);
        }

        // Prints one line per kept score of the local user, e.g. "leaderboard LEADERBOARD_ID_EASY: 120".
        public void ShowLeaderboardUI()
        {
            // Nothing opens here: where Unity shows the platform's own leaderboard screen, this
            // stub only writes to the console, and ShowAchievementsUI does the same.
            int n = 0;
            foreach (KeyValuePair<string, Dictionary<string, long>> b in _aScores)
            {
                long v;
                if (!b.Value.TryGetValue(_oUser.id, out v)) continue;
                Console.WriteLine("leaderboard " + b.Key + ": " + v);
                n++;
            }
            if (n == 0) Console.WriteLine("leaderboard: no scores");
        }

        // Prints one line per kept achievement, e.g. "achievement YOUR_ACHIEVEMENT_WELCOME_ID: 100% completed".
        public void ShowAchievementsUI()
        {
            foreach (Achievement a in _aAchievements.Values)
                Console.WriteLine("achievement " + a.id + ": " + a.percentCompleted.ToString(CultureInfo.InvariantCulture) + "%"
                                  + (a.completed ? " completed" : ""));
            if (_aAchievements.Count == 0) Console.WriteLine("achievement: none");
        }

        // Test hook: forget every score and achievement and sign the local user out.
        public void ResetForTests()
        {
            _aScores.Clear();
            _aAchievements.Clear();
            _oUser.authenticated = false;
        }

        internal long? KeptScore(string board, string user)
        {
            Dictionary<string, long> byUser;
            long v;
            return board != null && _aScores.TryGetValue(board, out byUser) && byUser.TryGetValue(user, out v) ? v : (long?)null;
        }

        private class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            public string id { get { return authenticated ? LocalUserId : ""; } }
            public string userName { get { return authenticated ? LocalUserName : ""; } }

            /// <summary>
            /// Sign-in always succeeds at once and calls back with true, with no prompt and no
            /// network as a real platform would need. The same local user comes back after
            /// ResetForTests signs it out.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                if (callback != null) callback(true);
            }
        }

        private class Score : IScore
        {
            public string leaderboardID { get; set; }
            public string userID { get; set; }
            public long value { get; set; }
        }

        private class Leaderboard : ILeaderboard
        {
            private readonly LocalSocialPlatform _oPlatform;
            public Leaderboard(LocalSocialPlatform platform) { _oPlatform = platform; }

            public string id { get; set; }
            public UserScope userScope { get; set; }
            public IScore localUserScore { get; private set; }

            // A user with no score on the board has no local score entry, as on Play Games.
            public void LoadScores(Action<bool> callback)
            {
                string user = _oPlatform._oUser.id;
                long? kept = _oPlatform.KeptScore(id, user);
                localUserScore = kept == null ? null : new Score { leaderboardID = id, userID = user, value = kept.Value };
                if (callback != null) callback(_oPlatform._oUser.authenticated && !string.IsNullOrEmpty(id));
            }
        }

        private class Achievement : IAchievement
        {
            public Achievement(string id) { this.id = id; }
            public string id { get; private set; }
            public double percentCompleted { get; set; }
            public bool completed { get { return percentCompleted >= 100.0; } }
            public DateTime lastReportedDate { get; set; }
            public Achievement Copy() { return new Achievement(id) { percentCompleted = percentCompleted, lastReportedDate = lastReportedDate }; }
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        private static readonly LocalSocialPlatform s_oActive = new LocalSocialPlatform();

        /// <summary>
        /// One platform for the whole process: unlike Unity, where Social.Active can be set to
        /// another platform, this stub has no setter.
        /// </summary>
        public static LocalSocialPlatform Active { get { return s_oActive; } }
        public static ILocalUser localUser { get { return s_oActive.localUser; } }
        public static ILeaderboard CreateLeaderboard() { return s_oActive.CreateLeaderboard(); }
        public static void ReportScore(long score, string board, Action<bool> callback) { s_oActive.ReportScore(score, board, callback); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { s_oActive.ReportProgress(achievementID, progress, callback); }
        public static void LoadAchievements(Action<IAchievement[]> callback) { s_oActive.LoadAchievements(callback); }
        public static void ShowLeaderboardUI() { s_oActive.ShowLeaderboardUI(); }
        public static void ShowAchievementsUI() { s_oActive.ShowAchievementsUI(); }
    }
}
