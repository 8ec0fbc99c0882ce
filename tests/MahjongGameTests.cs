/*
 * Plays the mahjong mode end to end through the tile objects on the board. Helpers read tiles off
 * the board and work out which tiles are free from CLayoutSettings' static block lists. They can
 * also re-deal faces with CTile.activate, so that the board clears in a known order or is left
 * with no move after one couple. Tests cover the deal, layout on another screen size, selection,
 * scoring, hints, pan and zoom, audio, exit, winning, losing, restart, shuffle and the end-panel
 * extras.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MahjongGameTests : GameTest
{
    private const string BOARD = "Game/BoardContainer/Board";
    private const string UI = "Game/Interface/";
    private const string END = "EndPanel/general_panel/";

    // Menu → play → mahjong → a layout of the first page (0 scorpion MEDIUM, 1 tiger EASY).
    private static void StartLayout(int iButton)
    {
        GoTo("Menu/but_play", "ModeMenu/but_mahjong", "LevelMenu/LayoutButtonContainer/layout_new/but_" + iButton);
    }

    private static CTile[] Tiles()
    {
        // includeInactive is not passed, so tiles played off the board drop out of the result.
        return Find(BOARD).GetComponentsInChildren<CTile>();
    }

    /// <summary>
    /// Returns the first two selectable tiles of equal face, or null when no free couple exists; a
    /// tile is never paired with itself.
    /// </summary>
    private static CTile[] FreeCouple()
    {
        CTile[] aFree = Tiles().Where(oTile => oTile.isSelectable()).ToArray();
        foreach (CTile oTile in aFree)
        {
            CTile oOther = aFree.FirstOrDefault(o => o != oTile && o.getValue() == oTile.getValue());
            if (oOther != null) return new[] { oTile, oOther };
        }
        return null;
    }

    private static void ClickTile(CTile oTile)
    {
        Click(BOARD + "/" + oTile.name);
    }

    /// <summary>
    /// True only when the highlight child exists and shows the named sprite, which tells a selected
    /// tile from a hinted one.
    /// </summary>
    private static bool Highlighted(CTile oTile, string szSprite)
    {
        GameObject oHighlight = Player.Find(BOARD + "/" + oTile.name + "/highlight");
        return oHighlight != null && oHighlight.GetComponent<SpriteRenderer>().sprite.name == szSprite;
    }

    private static int Score()
    {
        return int.Parse(TextAt(UI + "Score/Text"));
    }

    // Tile i is free once every tile on it, and every tile on one of its sides, is gone.
    private static bool FreeAfter(int i, ICollection<int> aRemoved)
    {
        // An empty block list passes All, so a tile with nothing above and nothing on one side is
        // free from the start.
        return CLayoutSettings.s_aUpBlocks[i].All(aRemoved.Contains)
            && (CLayoutSettings.s_aLeftBlocks[i].All(aRemoved.Contains) || CLayoutSettings.s_aRightBlocks[i].All(aRemoved.Contains));
    }

    /// <summary>
    /// Re-activates a tile with its own block lists and a chosen face, so tests fix the faces
    /// without changing the layout.
    /// </summary>
    private static void Deal(CTile oTile, string szValue)
    {
        int i = oTile.getIndex();
        oTile.activate(CLayoutSettings.s_aBlockingList[i], CLayoutSettings.s_aLeftBlocks[i], CLayoutSettings.s_aRightBlocks[i], CLayoutSettings.s_aUpBlocks[i], szValue);
    }

    // Deals the board again so that it clears in the returned order of couples.
    private static List<int[]> DealSolvable()
    {
        // The fixed seed makes the search, and so the deal, the same on every run.
        System.Random oRandom = new System.Random(7);
        while (true)
        {
            List<int> aRemoved = new List<int>();
            List<int[]> aCouples = new List<int[]>();
            while (aRemoved.Count < 144)
            {
                // Removing two random free tiles simulates one move; if fewer than two are free,
                // this attempt is dropped and a new one starts with the next random numbers.
                int[] aFree = Enumerable.Range(0, 144).Where(i => !aRemoved.Contains(i) && FreeAfter(i, aRemoved)).OrderBy(i => oRandom.Next()).ToArray();
                if (aFree.Length < 2) break;
                aCouples.Add(new[] { aFree[0], aFree[1] });
                aRemoved.AddRange(aCouples.Last());
            }
            if (aRemoved.Count < 144) continue;
            CTile[] aTiles = Tiles().OrderBy(oTile => oTile.getIndex()).ToArray();
            for (int k = 0; k < aCouples.Count; k++)
            {
                // Couple k gets circle1 to circle9 by k mod 9, so couples 0 and 9 both get
                // circle1; the returned order still clears the board because each couple was free
                // when it was chosen.
                foreach (int i in aCouples[k]) Deal(aTiles[i], "circle" + (1 + k % 9));
            }
            return aCouples;
        }
    }

    /// <summary>
    /// The 0.4 s wait lets the couple leave the board before the caller checks it or clicks again.
    /// </summary>
    private static void PlayCouple(CTile oFirst, CTile oSecond)
    {
        ClickTile(oFirst);
        ClickTile(oSecond);
        Player.Wait(0.4f);
    }

    // Deals so that after the first free couple goes no free couple is left, and plays it.
    private static void LoseAfterOneCouple()
    {
        CTile[] aTiles = Tiles().OrderBy(oTile => oTile.getIndex()).ToArray();
        CTile[] aCouple = FreeCouple();
        int[] aRemoved = { aCouple[0].getIndex(), aCouple[1].getIndex() };
        string[] aFaces = { "circle", "bamboo", "characters" };
        int iNext = 0;
        foreach (CTile oTile in aTiles.Where(oTile => !aRemoved.Contains(oTile.getIndex())))
        {
            // Faces cycle circle, bamboo, characters with numbers 1 to 9, giving 27 distinct
            // faces; from iNext 27 on, "x" plus the counter is appended, so no two dealt tiles
            // match. Example: iNext 4 gives bamboo2 and iNext 30 gives circle2x30.
            Deal(oTile, aFaces[iNext % 3] + (1 + iNext / 3 % 9) + (iNext >= 27 ? "x" + iNext : ""));
            iNext++;
        }
        PlayCouple(aCouple[0], aCouple[1]);
        // The long wait lets the end panel appear before the caller checks it.
        Player.Wait(2);
    }

    [Fact]
    public void ALayoutOpensWithItsTilesDealtAndTheClocksRunning()
    {
        StartLayout(1);

        CTile[] aTiles = Tiles();
        Assert.Equal(144, aTiles.Length);
        Assert.Equal(36, aTiles.GroupBy(oTile => oTile.getValue()).Count());
        Assert.All(aTiles.GroupBy(oTile => oTile.getValue()), oGroup => Assert.Equal(4, oGroup.Count()));
        CTile oTop = aTiles.OrderByDescending(oTile => CLayoutSettings.s_aHeightTile[oTile.getIndex()]).First();
        // The highest tile must sit at z equal to minus its height, so stacking shows up as depth.
        Assert.Equal(-CLayoutSettings.s_aHeightTile[oTop.getIndex()], oTop.transform.localPosition.z);
        Assert.NotNull(Find("Game/BG").GetComponent<SpriteRenderer>().sprite);
        Assert.Equal(0, Score());
        int iCouples = int.Parse(TextAt(UI + "Couples/Text"));
        Assert.True(iCouples > 0);

        string szBonus = TextAt(UI + "Bonus_Time/Text");
        Player.Wait(2);
        // Two seconds later the bonus counter must be lower and the elapsed time between 2 and 4
        // seconds.
        Assert.True(int.Parse(TextAt(UI + "Bonus_Time/Text")) < int.Parse(szBonus));
        Assert.Matches("^00:0[2-4]$", TextAt(UI + "Time/Text"));
    }

    [Fact]
    public void TheBoardIsLaidOutTheSameOnAScreenOfAnotherSize()
    {
        StartLayout(1);
        Vector3[] aDesigned = Tiles().Select(oTile => oTile.transform.localPosition).ToArray();
        // Local positions are compared, so a 1920x1080 screen must not move tiles within the
        // board; finally puts back 1280x720 so that later tests are not affected.
        Screen.width = 1920;
        Screen.height = 1080;
        try
        {
            CMain.s_oMain.gotoGame("tiger", 1);
            Player.Wait(2.2f);
            Assert.Equal(aDesigned, Tiles().Select(oTile => oTile.transform.localPosition).ToArray());
        }
        finally
        {
            Screen.width = 1280;
            Screen.height = 720;
        }
    }

    [Fact]
    public void EveryLayoutOfTheLevelMenuDealsAllItsTiles()
    {
        string[] aLayouts = { "scorpion", "tiger", "dog", "classic", "monument", "pyramids", "arena", "four", "the_wall", "fortress", "spider",
            "circle", "ship", "heart", "ruins", "arrow", "temple", "west", "hourglass", "letters", "fighter", "artemis_temple", "zeus",
            "hanging_gardens", "lighthouse", "colossus", "mausoleum", "great_pyramid", "snowflake", "snowman", "umbrella", "ice_skate",
            "hot_chocolate", "fir_tree" };
        foreach (string szLayout in aLayouts)
        {
            CMain.s_oMain.gotoGame(szLayout, 1);
            Player.Wait(2.2f);
            CTile[] aTiles = Tiles();
            Assert.Equal(144, aTiles.Length);
            // Distinct position strings count the tile spots; 144 means no two tiles of a layout
            // share a position.
            Assert.Equal(144, aTiles.Select(oTile => oTile.transform.localPosition.ToString()).Distinct().Count());
        }
    }

    // Pyramids starts with 16 free tiles: about one deal in twelve has no free couple and is dealt again.
    [Fact]
    public void ADealWithNoFreeCoupleIsReplacedNotLaidOver()
    {
        for (int i = 0; i < 100; i++)
        {
            CMain.s_oMain.gotoGame("pyramids", 1);
            Player.Wait(2.2f);
            // A redeal laid over the old tiles would leave more than 144 on the board.
            Assert.Equal(144, Tiles().Length);
        }
    }

    [Fact]
    public void FreeTilesSelectAndDeselectBlockedOnesDoNot()
    {
        StartLayout(1);
        CTile oBlocked = Tiles().First(oTile => !oTile.isSelectable());
        ClickTile(oBlocked);
        Assert.False(Highlighted(oBlocked, "selected"));

        CTile[] aFree = Tiles().Where(oTile => oTile.isSelectable()).ToArray();
        ClickTile(aFree[0]);
        Assert.True(Highlighted(aFree[0], "selected"));
        ClickTile(aFree[0]);
        Assert.False(Highlighted(aFree[0], "selected"));

        CTile oOther = aFree.First(oTile => oTile.getValue() != aFree[0].getValue());
        // Choosing a different face after a selected tile clears both selections and removes
        // nothing.
        ClickTile(aFree[0]);
        ClickTile(oOther);
        Assert.False(Highlighted(aFree[0], "selected") || Highlighted(oOther, "selected"));
        Assert.Equal(144, Tiles().Length);
    }

    [Fact]
    public void AFreeCoupleFadesOutUnblocksItsNeighboursAndScoresTheBonusTimesTheMultiplier()
    {
        StartLayout(0);
        CTile[] aCouple = FreeCouple();
        int[] aRemoved = { aCouple[0].getIndex(), aCouple[1].getIndex() };
        Player.Wait(1);
        int iBonusCeil = int.Parse(TextAt(UI + "Bonus_Time/Text"));
        PlayCouple(aCouple[0], aCouple[1]);

        CTile[] aLeft = Tiles();
        Assert.Equal(142, aLeft.Length);
        // After the couple goes, each remaining tile must be selectable exactly when FreeAfter
        // says so from the static lists.
        Assert.All(aLeft, oTile => Assert.Equal(FreeAfter(oTile.getIndex(), aRemoved), oTile.isSelectable()));
        // Each face group of n free tiles gives n(n-1)/2 couples, so three free tiles of one face
        // count as 3.
        int iCouples = aLeft.Where(o => o.isSelectable()).GroupBy(o => o.getValue()).Sum(g => g.Count() * (g.Count() - 1) / 2);
        Assert.Equal(iCouples.ToString(), TextAt(UI + "Couples/Text"));

        Find("Game/Interface/bonus_score(Clone)");
        Player.Wait(2);
        Assert.Null(Player.Find("Game/Interface/bonus_score(Clone)"));
        // The score is expected to be 2 × 10 × the bonus when the couple was played, and the bonus
        // may drop by up to 2 after it was read, so bonus 40 allows 760 to 800.
        Assert.InRange(Score(), 2 * 10 * (iBonusCeil - 2), 2 * 10 * iBonusCeil);
        Assert.Equal(0, Score() % 2);
    }

    [Fact]
    public void HintShowsAFreeCoupleCostsTenPointsAndAClickClearsIt()
    {
        StartLayout(1);
        Click(UI + "hint_but");
        // A hint at score 0 leaves the score at 0, while at 25 it takes 10 and shows a -10 popup.
        Assert.Equal(0, Score());
        CTile[] aHinted = Tiles().Where(oTile => Highlighted(oTile, "hint")).ToArray();
        Assert.Equal(2, aHinted.Length);
        Assert.Equal(aHinted[0].getValue(), aHinted[1].getValue());
        Assert.All(aHinted, oTile => Assert.True(oTile.isSelectable()));

        CGame.s_oGame.setScore(25);
        Click(UI + "hint_but");
        Assert.Equal(15, Score());
        Assert.Equal("-10", Find("Game/Interface/bonus_score(Clone)").GetComponentsInChildren<UnityEngine.UI.Text>()[0].text);

        CTile oClicked = Tiles().First(oTile => Highlighted(oTile, "hint"));
        ClickTile(oClicked);
        // Clicking a hinted tile removes every hint highlight and selects that tile instead.
        Assert.DoesNotContain(Tiles(), oTile => Highlighted(oTile, "hint"));
        Assert.True(Highlighted(oClicked, "selected"));
    }

    [Fact]
    public void DragPansPinchZoomsAndResetFitsTheBoardAgain()
    {
        StartLayout(1);
        Transform oBoard = Find("Game/BoardContainer").transform;
        Vector3 pStart = oBoard.localPosition;
        float fStartScale = oBoard.localScale.x;
        Assert.Null(Player.Find(UI + "but_pan"));

        Player.Drag(600, 300, 800, 400);
        Assert.True(oBoard.localPosition.x > pStart.x && oBoard.localPosition.y > pStart.y);
        // The pan button appears only once the board has been moved.
        Find(UI + "but_pan");

        Player.Pinch(100, 600);
        // Zoom is expected to stay between the start scale and 1.75: two reverse pinches return
        // exactly to the start, and an outsized pinch stops at 1.75.
        Assert.InRange(oBoard.localScale.x, fStartScale + 0.1f, 1.75f);
        Player.Pinch(600, 100);
        Player.Pinch(600, 100);
        Assert.Equal(fStartScale, oBoard.localScale.x);

        Player.Pinch(100, 5000);
        Assert.Equal(1.75f, oBoard.localScale.x);

        Click(UI + "but_pan");
        Assert.Equal(pStart, oBoard.localPosition);
        Assert.Equal(fStartScale, oBoard.localScale.x);
        Assert.Null(Player.Find(UI + "but_pan"));
    }

    [Fact]
    public void AudioToggleMutesEverySoundAndConfigOpensTheOptions()
    {
        StartLayout(1);
        Click(UI + "toggle_audio");
        Assert.False(CMain.s_bAudioActive);
        // Every registered sound's mute flag must follow the toggle, and the button switches to
        // the off sprite.
        Assert.All(CSoundManager.s_aSounds.Values, oSound => Assert.True(oSound.mute));
        Assert.Equal("toggle_audio_off", Find(UI + "toggle_audio").GetComponent<SpriteRenderer>().sprite.name);

        Click(UI + "toggle_audio");
        Assert.True(CMain.s_bAudioActive);
        Assert.All(CSoundManager.s_aSounds.Values, oSound => Assert.False(oSound.mute));

        Click(UI + "but_config");
        Assert.Equal(CLang.TEXT_OPTIONS, TextAt("ConfigPanel(Clone)/general_panel/text_title/Text"));
    }

    [Fact]
    public void ExitAsksFirstNoStaysAndYesGoesToTheMenu()
    {
        StartLayout(1);
        Click(UI + "but_exit");
        // The wait lets the confirm panel appear before its button is clicked; after No, the board
        // is still there three seconds later.
        Player.Wait(0.6f);
        Click("ConfirmPanel(Clone)/general_panel/but_no");
        Player.Wait(3);
        Assert.Null(Player.Find("ConfirmPanel(Clone)"));
        Find(BOARD);

        Click(UI + "but_exit");
        Player.Wait(0.6f);
        Click("ConfirmPanel(Clone)/general_panel/but_yes");
        Player.Wait(3);
        Find("Menu/but_play");
    }

    [Fact]
    public void ClearingTheBoardWinsCoinsSavesThemAndReportsTheScoreAndAchievements()
    {
        // Authenticating first lets the leaderboard score and achievements be read back at the
        // end.
        Social.localUser.Authenticate(bSuccess => { });
        CMain.s_iCoins = 5;
        StartLayout(1);
        CTile[] aTiles = Tiles().OrderBy(oTile => oTile.getIndex()).ToArray();
        foreach (int[] aCouple in DealSolvable()) PlayCouple(aTiles[aCouple[0]], aTiles[aCouple[1]]);
        Player.Wait(2);

        Assert.Equal(CLang.TEXT_CONGRATULATIONS, TextAt(END + "text_congrats/Text"));
        // Starting from 5 coins, the win adds 46, so 51 is both the live total and the saved coins
        // value.
        Assert.Equal("46", TextAt(END + "coin/text_num_coins/Text"));
        Assert.Equal(51, CMain.s_iCoins);
        Assert.Equal(51, PlayerPrefs.GetInt("coins"));
        Assert.Equal(CLang.TEXT_SCORE + ": " + CGame.s_oGame.getScore(), TextAt(END + "text_score/Text"));

        Assert.Equal(CGame.s_oGame.getScore(), BoardScore("LEADERBOARD_ID_TIGER"));
        string[] aDone = CompletedAchievements();
        Assert.Contains("YOUR_ACHIEVEMENT_BEGINNER_ID", aDone);
        Assert.Contains("YOUR_ACHIEVEMENT_FAST_ID", aDone);
        Assert.DoesNotContain("YOUR_ACHIEVEMENT_INTERMEDIATE_ID", aDone);
    }

    [Fact]
    public void NoCoupleLeftLosesAndRestartBringsTheSameTilesBack()
    {
        StartLayout(1);
        LoseAfterOneCouple();
        Assert.Equal(CLang.TEXT_OOPS, TextAt(END + "text_congrats/Text"));
        Assert.Equal("0", TextAt(END + "coin/text_num_coins/Text"));

        // includeInactive is passed so tiles already played off are captured too, giving the full
        // deal to compare after restart.
        string[] aBefore = Find(BOARD).GetComponentsInChildren<CTile>(true).OrderBy(o => o.getIndex()).Select(o => o.getValue()).ToArray();
        Click(END + "but_restart");
        Player.Wait(1);
        Assert.Null(Player.Find("EndPanel"));
        CTile[] aTiles = Tiles().OrderBy(o => o.getIndex()).ToArray();
        Assert.Equal(144, aTiles.Length);
        // Restart must bring back the same face at every index, with all tiles active again and
        // the score at 0.
        Assert.Equal(aBefore, aTiles.Select(o => o.getValue()));
        Assert.All(aTiles, oTile => Assert.True(oTile.gameObject.activeSelf));
        Assert.Equal(0, Score());
    }

    [Fact]
    public void ShuffleDealsNewTilesWithACouple()
    {
        StartLayout(1);
        LoseAfterOneCouple();
        string[] aBefore = Tiles().OrderBy(o => o.getIndex()).Select(o => o.getValue()).ToArray();
        Click(END + "but_shuffle");
        Player.Wait(1);

        CTile[] aTiles = Tiles();
        Assert.Equal(144, aTiles.Length);
        // Although LoseAfterOneCouple left nearly every face unique, the shuffled board must again
        // hold four tiles of each face and at least one free couple.
        Assert.All(aTiles.GroupBy(o => o.getValue()), g => Assert.Equal(4, g.Count()));
        Assert.NotNull(FreeCouple());
        Assert.NotEqual(aBefore, Tiles().OrderBy(o => o.getIndex()).Select(o => o.getValue()));
    }

    [Fact]
    public void EndPanelVideoAndShare()
    {
        StartLayout(1);
        LoseAfterOneCouple();
        Click(END + "but_video");
        // With no rewarded video ready, the button shows a message box that has to be clicked
        // away; once one is ready, watching it adds 5 coins.
        ClickAwayMessageBox(END + "but_video");

        Advertisement.MakeReadyForTests("rewardedVideo");
        Click(END + "but_video");
        Player.Wait(1);
        Assert.Equal(5, CMain.s_iCoins);
        Assert.Equal("5", TextAt(END + "coin/text_num_coins/Text"));

        Click(END + "but_share");
        Player.Wait(0.2f);
        // Sharing logs in to Facebook and records exactly one share and one app request.
        Assert.True(Facebook.Unity.FB.IsLoggedIn);
        Assert.Single(Facebook.Unity.FB.SharesForTests);
        Assert.Single(Facebook.Unity.FB.AppRequestsForTests);
    }
}
