/*
 * Covers start-up and the menus: boot to the main menu with the loading screen hidden, the loading
 * screen during a scene change, the mode menu's exit keeping a single Main, language choice with
 * an English fallback, the system language taken from the current UI culture, and the time and
 * colour helpers in ctl_utils.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void BootReachesTheMenuAndTheLoadingScreenClosesAfterASceneChange()
    {
        Assert.NotNull(Player.Find("Menu/but_play"));
        Assert.False(CMain.s_oMain.transform.Find("LoadingScreen").gameObject.activeSelf);

        Click("Menu/but_play");
        Player.Wait(0.5f);
        // The loading screen is shown while the mode menu loads and is gone once it has loaded.
        Assert.True(Player.Find("Main/LoadingScreen") != null);
        Player.Wait(2.5f);

        Assert.Null(Player.Find("Main/LoadingScreen"));
        Assert.Equal(CLang.TEXT_GAME_MODE, TextAt("ModeMenu/text_title/Text"));
    }

    [Fact]
    public void ModeMenuExitReturnsToTheMenuWithOneMain()
    {
        CMain oMain = CMain.s_oMain;
        GoTo("Menu/but_play", "ModeMenu/but_exit");

        Assert.NotNull(Player.Find("Menu/but_play"));
        Assert.Null(Player.Find("ModeMenu"));
        // Going back must reuse the same CMain rather than build a second Main root.
        Assert.Same(oMain, CMain.s_oMain);
        Assert.Single(UnityEngine.StandIn.Engine.roots, oRoot => oRoot.name == "Main");
    }

    [Fact]
    public void SetLanguagePicksAListedLanguageAndFallsBackToEnglish()
    {
        CLang.setLanguage("italian");
        Assert.Equal("italian", CMain.s_szLang);
        Assert.Equal("MODALITA' DI GIOCO", CLang.TEXT_GAME_MODE);

        CLang.setLanguage("klingon");
        Assert.Equal("english", CMain.s_szLang);
        Assert.Equal("GAME MODE", CLang.TEXT_GAME_MODE);
    }

    [Fact]
    public void SystemLanguageComesFromTheMachinesCulture()
    {
        CultureInfo oBefore = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            Assert.Equal(SystemLanguage.German, Application.systemLanguage);
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            Assert.Equal(SystemLanguage.Unknown, Application.systemLanguage);
        }
        finally
        {
            CultureInfo.CurrentUICulture = oBefore;
        }
    }

    [Fact]
    public void TimeFormatsAndColourParsing()
    {
        // formatTime takes milliseconds and drops the remainder, so 125999 is 125 s shown as 02:05
        // and 999 gives 00:00; formatTime2 truncates seconds to two digits, so 7.9 gives 07.
        Assert.Equal("02:05", ctl_utils.formatTime(125999));
        Assert.Equal("00:00", ctl_utils.formatTime(999));
        Assert.Equal("07", ctl_utils.formatTime2(7.9f));
        Assert.Equal("12", ctl_utils.formatTime2(12));

        // The string is read as RRGGBBAA, each pair divided by 255: FF gives 1, 00 gives 0.
        Color oColor = ctl_utils._hexToColor("FF6C0080");
        Assert.Equal(1f, oColor.r);
        Assert.Equal(0x6C / 255f, oColor.g);
        Assert.Equal(0f, oColor.b);
        Assert.Equal(0x80 / 255f, oColor.a);
    }
}
