/*
 * Drives the options panel and the leaderboard and achievement managers through clicks and static
 * game state, and checks what they leave behind. The tests cover language cycling, Social login
 * and what it unlocks, Facebook sign-in, score totals per board and the rules for each
 * achievement. Printed captures whatever a click writes to the console by swapping Console.Out
 * around the click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class OptionsTests : GameTest
{
    /// <summary>
    /// Path prefix under the cloned config panel; every button and text lookup below is appended to
    /// it.
    /// </summary>
    private const string PANEL = "ConfigPanel(Clone)/general_panel/";

    private static void OpenOptions()
    {
        Click("Menu/but_options");
        Player.Wait(1);
    }

    private static bool Clickable(string szButton)
    {
        // A button counts as usable when its BoxCollider2D is enabled, whatever it looks like.
        return Find(PANEL + szButton).GetComponent<BoxCollider2D>().enabled;
    }

    // What a click prints (the Social stand-in's achievement and leaderboard lists).
    private static string Printed(string szPath)
    {
        TextWriter oOut = Console.Out;
        StringWriter oPrinted = new StringWriter();
        Console.SetOut(oPrinted);
        try
        {
            Click(szPath);
        }
        finally
        {
            // Restored in finally so that a failing click cannot leave the console redirected for
            // the tests that follow.
            Console.SetOut(oOut);
        }
        return oPrinted.ToString();
    }

    [Fact]
    public void LanguageArrowsCycleAllSevenLanguagesBothWaysAndExitCloses()
    {
        OpenOptions();
        int iLang = Array.IndexOf(CLang.s_aLanguages, CMain.s_szLang);
        Dictionary<string, string> aTitles = new Dictionary<string, string>();
        // Seven right steps, then seven left. With seven languages, each run of seven ends on the
        // language it started from.
        foreach (string szArrow in Enumerable.Repeat("r", 7).Concat(Enumerable.Repeat("l", 7)))
        {
            // The language icon's sprite name must match the current language at every step.
            Assert.Equal("but_" + CMain.s_szLang + "(Clone)", Find(PANEL + "Language_box/language_icon").GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal(CLang.TEXT_OPTIONS, TextAt(PANEL + "text_title/Text"));
            Assert.Equal(CLang.TEXT_LOGIN, TextAt(PANEL + "login_text/Text"));
            Assert.Equal(CLang.TEXT_SOCIAL, TextAt(PANEL + "social_text/Text"));
            // Keyed by language, so a count of 7 after the loop proves that every language was
            // shown once.
            aTitles[CMain.s_szLang] = TextAt(PANEL + "text_title/Text");

            Click(PANEL + "Language_box/arrow_" + szArrow);
            // Adding 6 mod 7 steps back one without a negative remainder: from 0, "l" gives
            // (0+6)%7 = 6, where (0-1)%7 would give -1 in C#.
            iLang = (iLang + (szArrow == "r" ? 1 : 6)) % 7;
            Assert.Equal(CLang.s_aLanguages[iLang], CMain.s_szLang);
        }
        Assert.Equal(7, aTitles.Count);
        Assert.Equal("OPZIONI", aTitles["italian"]);
        Assert.Equal("OPTIES", aTitles["dutch"]);

        Click(PANEL + "but_exit");
        Player.Wait(1);
        Assert.Null(Player.Find("ConfigPanel(Clone)"));
    }

    [Fact]
    public void LoginEnablesLeaderboardAndAchievementsReportsWelcomeAndLoadsTheSavedGame()
    {
        PlayerPrefs.SetInt("coins", 250);
        PlayerPrefs.SetInt("layout_pack_3", 1);
        OpenOptions();
        Assert.True(Clickable("but_login"));
        Assert.False(Clickable("but_leaderboard"));
        Assert.False(Clickable("but_achievements"));
        // While logged out, clicking the disabled buttons prints nothing.
        Assert.Equal("", Printed(PANEL + "but_achievements") + Printed(PANEL + "but_leaderboard"));

        Click(PANEL + "but_login");

        Assert.True(Social.localUser.authenticated);
        Assert.False(Clickable("but_login"));
        Assert.True(Clickable("but_leaderboard"));
        Assert.True(Clickable("but_achievements"));
        // Login grants the welcome achievement and loads the saved prefs: 250 coins, and
        // layout_pack_3 turns on index 3 next to index 0.
        Assert.Equal(new[] { "YOUR_ACHIEVEMENT_WELCOME_ID" }, CompletedAchievements());
        Assert.Contains("achievement YOUR_ACHIEVEMENT_WELCOME_ID: 100% completed", Printed(PANEL + "but_achievements"));
        Assert.Equal(250, CMain.s_iCoins);
        Assert.Equal(new[] { true, false, false, true, false }, CMain.s_aEnabledLayoutPack);
    }

    [Fact]
    public void FacebookSignsInDisablesItsButtonAndReadsTheProfile()
    {
        OpenOptions();
        Assert.True(Clickable("but_facebook"));

        Click(PANEL + "but_facebook");
        // The sign-in result is checked only after a short wait.
        Player.Wait(0.1f);

        Assert.True(FB.IsLoggedIn);
        Assert.False(Clickable("but_facebook"));
        Assert.Equal(FB.LocalTestProfile["name"], CFacebookManager.s_aFacebookUserInfo["name"]);
        Assert.Equal(FB.LocalTestProfile["email"], CFacebookManager.s_aFacebookUserInfo["email"]);
        // Reading the profile builds a WWW request, which is never sent, so only its URL can be
        // checked.
        Assert.StartsWith("https://", WWW.LastForTests.url);
    }

    [Fact]
    public void GameScoresAddUpOnTheLayoutsBoardAndTheDifficultysBoard()
    {
        Social.localUser.Authenticate(null);
        CMain.s_szLayoutSelected = "arena";
        CMain.s_iDifficultyMode = 2;
        CLeaderboardManager.s_oLeaderboardManager.sendScore(100);
        CLeaderboardManager.s_oLeaderboardManager.sendScore(50);
        CMain.s_iDifficultyMode = 0;
        CLeaderboardManager.s_oLeaderboardManager.sendScore(30);

        // The arena board gets all three scores: 100+50+30 = 180. Hard (mode 2) gets 100+50 = 150,
        // easy (mode 0) gets 30, and medium gets none.
        Assert.Equal(180, BoardScore("LEADERBOARD_ID_ARENA"));
        Assert.Equal(150, BoardScore("LEADERBOARD_ID_HARD"));
        Assert.Equal(30, BoardScore("LEADERBOARD_ID_EASY"));
        Assert.Equal(0, BoardScore("LEADERBOARD_ID_MEDIUM"));
    }

    [Fact]
    public void EachDifficultyAchievementOnlyForItsDifficultyAndMasterWhenAllThreeAreDone()
    {
        Social.localUser.Authenticate(null);
        string[] aDifficultyIds = { "YOUR_ACHIEVEMENT_BEGINNER_ID", "YOUR_ACHIEVEMENT_INTERMEDIATE_ID", "YOUR_ACHIEVEMENT_ADVANCED_ID" };
        List<string> aExpected = new List<string>();
        // Difficulties are played in the order 2, 0, 1, so master should appear only after the
        // third.
        foreach (int iDifficulty in new[] { 2, 0, 1 })
        {
            CMain.s_iDifficultyMode = iDifficulty;
            // All four ids are checked on every pass. Only the current difficulty's achievement,
            // plus master once all three are done, may complete.
            foreach (string szId in aDifficultyIds.Append("YOUR_ACHIEVEMENT_MASTER_ID"))
                CAchievementsManager.s_oAchievementsManager.checkAchievements(szId, new object[0]);

            aExpected.Add(aDifficultyIds[iDifficulty]);
            if (aExpected.Count == 3) aExpected.Add("YOUR_ACHIEVEMENT_MASTER_ID");
            Assert.Equal(aExpected.OrderBy(s => s), CompletedAchievements());
        }
    }

    [Fact]
    public void FastOnlyUnderSixHundredSeconds()
    {
        Social.localUser.Authenticate(null);
        // Exactly 600 seconds does not earn the achievement, while 599.5 does, so the limit is
        // strictly under 600.
        CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_FAST_ID", 600f);
        Assert.Empty(CompletedAchievements());
        CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_FAST_ID", 599.5f);
        Assert.Equal(new[] { "YOUR_ACHIEVEMENT_FAST_ID" }, CompletedAchievements());
    }
}
