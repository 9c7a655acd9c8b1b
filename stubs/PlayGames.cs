// Stand-in for Google Play Games and Unity's Social API: sign-in succeeds, reported scores are kept
// in memory (the best per leaderboard), and the leaderboard UI prints that leaderboard.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>
        /// This stays null until Activate sets it, so localUser and ReportScore throw before then,
        /// while Unity's Social.Active falls back to a default platform.
        /// </summary>
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance { get; private set; } = new PlayGamesPlatform();
        readonly Dictionary<string, long> best = new Dictionary<string, long>();
        bool signedIn;

        /// <summary>
        /// The configuration is dropped here, while the plug-in's version keeps it for the platform
        /// it builds.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }

        public static PlayGamesPlatform Activate()
        {
            UnityEngine.Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (signedIn && (!best.TryGetValue(board, out var old) || score > old)) best[board] = score;
            callback(signedIn);
        }

        public void ShowLeaderboardUI(string board) =>
            Console.WriteLine("[leaderboard] " + board + ": " + (best.TryGetValue(board, out var s) ? "best " + s : "no scores"));

        internal static void Reset()
        {
            Instance = new PlayGamesPlatform();
            UnityEngine.Social.Active = null;
        }
    }
}
