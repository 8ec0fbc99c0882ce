// Stand-in for the Google Play Games plug-in (PlayGamesPlatform, PlayGamesClientConfiguration):
// sign-in is the local in-memory platform behind UnityEngine.Social; not the real SDK.
using System;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    // The local platform asks for nothing: saved games, e-mail and the auth code change no answer.
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public Builder EnableSavedGames() { return this; }
            public Builder RequestEmail() { return this; }
            public Builder RequestServerAuthCode(bool forceRefresh) { return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        public static bool DebugLogEnabled { get; set; }

        public static void InitializeInstance(PlayGamesClientConfiguration config) { }

        public static PlayGamesPlatform Activate()
        {
            if (DebugLogEnabled) Debug.Log("PlayGamesPlatform activated (local stand-in)");
            return Instance;
        }

        public bool IsAuthenticated() { return Social.localUser.authenticated; }
    }
}
