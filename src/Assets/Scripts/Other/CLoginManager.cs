/*
 * Sets up Google Play Games as the active social platform when this object wakes. It also exposes
 * a static instance through which other scripts start sign-in and get the outcome as a bool
 * callback.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System;

public class CLoginManager : MonoBehaviour
{
    public static CLoginManager s_oLoginManager;

    // Use this for initialization
    void Awake()
    {
        s_oLoginManager = GetComponent<CLoginManager>();
        _initGoogle();
    }

    private void _initGoogle()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().EnableSavedGames()
                                                                                        .RequestEmail()
                                                                                        .RequestServerAuthCode(true)
                                                                                        .Build();

        // InitializeInstance must come before Activate so the platform starts with this
        // configuration. Activate then sends Social calls, such as the one in access, to Google
        // Play Games.
        PlayGamesPlatform.InitializeInstance(config);
        // Activate the Google Play Games platform
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
    }

    public void access(Action<bool> myCallback)
    {
        Social.localUser.Authenticate(myCallback);
    }
}
