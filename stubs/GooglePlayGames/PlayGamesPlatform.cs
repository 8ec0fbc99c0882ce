// Stand-in for the Google Play Games plug-in (PlayGamesPlatform, PlayGamesClientConfiguration):
// sign-in is the local in-memory platform behind UnityEngine.Social; not the real SDK.
using System;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public bool IsEnablingSavedGames { get; private set; }
        public bool IsRequestingEmail { get; private set; }
        public bool IsRequestingAuthCode { get; private set; }
        public bool IsForcingRefresh { get; private set; }

        public class Builder
        {
            private readonly PlayGamesClientConfiguration _oConfig = new PlayGamesClientConfiguration();

            public Builder EnableSavedGames() { _oConfig.IsEnablingSavedGames = true; return this; }
            public Builder RequestEmail() { _oConfig.IsRequestingEmail = true; return this; }

            public Builder RequestServerAuthCode(bool forceRefresh)
            {
                _oConfig.IsRequestingAuthCode = true;
                _oConfig.IsForcingRefresh = forceRefresh;
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration
                {
                    IsEnablingSavedGames = _oConfig.IsEnablingSavedGames,
                    IsRequestingEmail = _oConfig.IsRequestingEmail,
                    IsRequestingAuthCode = _oConfig.IsRequestingAuthCode,
                    IsForcingRefresh = _oConfig.IsForcingRefresh,
                };
            }
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform
    {
        private static PlayGamesPlatform s_oInstance;

        public static bool DebugLogEnabled { get; set; }

        // The platform; made with the default configuration if InitializeInstance was not called.
        public static PlayGamesPlatform Instance
        {
            get
            {
                if (s_oInstance == null) s_oInstance = new PlayGamesPlatform(new PlayGamesClientConfiguration());
                return s_oInstance;
            }
        }

        private PlayGamesPlatform(PlayGamesClientConfiguration config) { Configuration = config; }

        public PlayGamesClientConfiguration Configuration { get; private set; }
        public bool IsActivated { get; private set; }

        public static void InitializeInstance(PlayGamesClientConfiguration config)
        {
            s_oInstance = new PlayGamesPlatform(config ?? new PlayGamesClientConfiguration());
        }

        public static PlayGamesPlatform Activate()
        {
            Instance.IsActivated = true;
            if (DebugLogEnabled) Debug.Log("PlayGamesPlatform activated (local stand-in)");
            return Instance;
        }

        public bool IsAuthenticated() { return Social.localUser.authenticated; }
    }
}
