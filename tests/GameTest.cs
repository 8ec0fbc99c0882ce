using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game anew, as a fresh start of the host would: an empty world, then the menu.
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Reset();
        // A fixed en-US culture keeps formatted numbers and texts the same on any machine.
        CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        CMain.s_oMain = null;
        CMain.s_iCoins = 0;
        CMain.s_bAudioActive = true;
        // A new array each time, since CMain shares this same array and an earlier test may have
        // changed its entries.
        settings.START_LAYOUT_PACK_ENABLED = new bool[] { true, false, false, false, false };
        CMain.s_aEnabledLayoutPack = settings.START_LAYOUT_PACK_ENABLED;
        CSoundManager.s_oSoundManager = null;
        CAdsManager.s_oAdsManager = null;
        CAdVideoManager.s_oAdVideoManager = null;
        // With Nothing, no ad load is answered unless a test sets another answer.
        GoogleMobileAds.Api.AdLoadTestHook.NextLoadsAnswer = GoogleMobileAds.Api.AdLoadAnswer.Nothing;
        PlayerPrefs.DeleteAll();
        Social.Active.ResetForTests();
        Facebook.Unity.FB.ResetForTests();
        CFacebookManager.s_aFacebookUserInfo.Clear();
        Player.Boot();
    }

    protected static GameObject Find(string szPath)
    {
        GameObject oFound = Player.Find(szPath);
        Assert.True(oFound != null, "no active object at " + szPath);
        return oFound;
    }

    protected static string TextAt(string szPath)
    {
        return Find(szPath).GetComponent<UnityEngine.UI.Text>().text;
    }

    protected static void Click(string szPath)
    {
        Assert.True(Player.Click(szPath), "no active, uncovered object at " + szPath);
    }

    // An open message box covers the panel beneath until it is clicked away.
    protected static void ClickAwayMessageBox(string szCovered)
    {
        // While the box is open, a click on the covered object must be refused. The waits give the
        // box time to appear and to go away.
        Assert.False(Player.Click(szCovered));
        Player.Wait(0.5f);
        Click("MessageBox(Clone)");
        Player.Wait(0.6f);
        Assert.Null(Player.Find("MessageBox(Clone)"));
    }

    protected static void GoTo(params string[] aButtons)
    {
        foreach (string szButton in aButtons)
        {
            Click(szButton);
            Player.Wait(3);
        }
    }

    protected static string[] CompletedAchievements()
    {
        string[] aIds = null;
        // This works because the local platform calls back at once. With the user signed out, the
        // list is empty.
        Social.LoadAchievements(aAchievements => aIds = aAchievements.Where(a => a.completed).Select(a => a.id).OrderBy(s => s).ToArray());
        return aIds;
    }

    protected static long BoardScore(string szBoard)
    {
        ILeaderboard oBoard = Social.CreateLeaderboard();
        oBoard.id = szBoard;
        oBoard.LoadScores(bOk => { });
        // A board with no kept score for the local user, or a signed-out user, reads 0.
        return oBoard.localUserScore == null ? 0 : oBoard.localUserScore.value;
    }
}
