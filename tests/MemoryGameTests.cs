/*
 * Plays the memory mode through the card objects under MemoryGame/Cards. Helpers list the cards by
 * path and read each card's type and sprite; the back sprite means face down. Tests check the
 * opening preview, a matching pair removed for 10 points, a mismatch turned back, a third click
 * ignored while two cards are open, and a full clear scoring 120.
 */
using System.Collections.Generic;
using System.Linq;
using Memory;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class MemoryGameTests : GameTest
{
    private const string CARDS = "MemoryGame/Cards/";

    // Menu → play → memory, then until the cards have flown in and turned face down.
    private static void StartMemoryGame()
    {
        GoTo("Menu/but_play", "ModeMenu/but_memory");
    }

    private static List<string> Cards()
    {
        Transform oCards = Find("MemoryGame/Cards").transform;
        List<string> aPaths = new List<string>();
        // Paths are rebuilt from the current children on each call, so cards already removed drop
        // out.
        for (int i = 0; i < oCards.childCount; i++) aPaths.Add(CARDS + oCards.GetChild(i).name);
        return aPaths;
    }

    private static int TypeOf(string szCard)
    {
        return Find(szCard).GetComponent<CCard>().getType();
    }

    private static string SpriteOf(string szCard)
    {
        return Find(szCard).GetComponent<SpriteRenderer>().sprite.name;
    }

    private static void ClickPair(string szFirst, string szSecond)
    {
        Click(szFirst);
        Click(szSecond);
        Player.Wait(1);
    }

    [Fact]
    public void CardsFlyInFaceUpTurnDownAndIgnoreClicksUntilThen()
    {
        GoTo("Menu/but_play");
        Click("ModeMenu/but_memory");
        Player.Wait(1.5f);
        Assert.Equal(24, Cards().Count);
        Assert.All(Cards(), szCard => Assert.NotEqual("back", SpriteOf(szCard)));

        // A click during the face-up preview is ignored: two seconds later every card is face
        // down, card_0 included.
        Click(CARDS + "card_0");
        Player.Wait(2);

        Assert.All(Cards(), szCard => Assert.Equal("back", SpriteOf(szCard)));
    }

    [Fact]
    public void AnEqualPairIsRemovedAndScoredAndClicksWaitForItsFade()
    {
        StartMemoryGame();
        List<string> aCards = Cards();
        // The mate is the first other card of the same type, and szNext is any card outside that
        // pair.
        string szMate = aCards.Skip(1).First(szCard => TypeOf(szCard) == TypeOf(aCards[0]));
        string szNext = aCards.First(szCard => szCard != aCards[0] && szCard != szMate);

        Click(aCards[0]);
        Click(szMate);
        Player.Wait(0.3f);
        // This click lands while the pair is still fading and is expected to be dropped, so szNext
        // stays folded until it is clicked again.
        Click(szNext);
        Player.Wait(1);

        Assert.Null(Player.Find(aCards[0]));
        Assert.Null(Player.Find(szMate));
        // One equal pair scores 10, so clearing the 12 pairs of 24 cards gives 120.
        Assert.Equal("10", TextAt("MemoryGame/Score/Text"));
        Assert.True(Find(szNext).GetComponent<CCard>().isFolded());
        Click(szNext);
        Player.Wait(0.2f);
        Assert.False(Find(szNext).GetComponent<CCard>().isFolded());
    }

    [Fact]
    public void ADifferentPairTurnsBothBack()
    {
        StartMemoryGame();
        List<string> aCards = Cards();
        string szOther = aCards.First(szCard => TypeOf(szCard) != TypeOf(aCards[0]));

        Click(aCards[0]);
        Click(szOther);
        // The mismatched card is still face up after 0.2 s and face down by 1 s, with no card
        // removed and no score.
        Player.Wait(0.2f);
        Assert.False(Find(szOther).GetComponent<CCard>().isFolded());
        Player.Wait(0.8f);

        Assert.Equal("back", SpriteOf(aCards[0]));
        Assert.Equal("back", SpriteOf(szOther));
        Assert.Equal(24, Cards().Count);
        Assert.Equal("0", TextAt("MemoryGame/Score/Text"));
    }

    [Fact]
    public void AThirdCardIsIgnoredWhileTwoAreTurningThenCountsAgain()
    {
        StartMemoryGame();
        List<string> aCards = Cards();
        string szOther = aCards.First(szCard => TypeOf(szCard) != TypeOf(aCards[0]));
        string szThird = aCards.First(szCard => szCard != aCards[0] && szCard != szOther);

        Click(aCards[0]);
        Click(szOther);
        // The third click comes while the first two are still open and is dropped; clicking it
        // again after they turn back flips it.
        Click(szThird);
        Player.Wait(1);
        Assert.Equal("back", SpriteOf(szThird));

        Click(szThird);
        Player.Wait(0.5f);
        Assert.NotEqual("back", SpriteOf(szThird));
    }

    [Fact]
    public void ClearingEveryPairSendsTheScoreAndShowsItThenExitGoesToTheMenu()
    {
        Social.localUser.Authenticate(null);
        StartMemoryGame();
        // Grouping by type pairs each card with its mate; ToList fixes the groups before the
        // clicks remove cards.
        foreach (IGrouping<int, string> aPair in Cards().GroupBy(TypeOf).ToList())
        {
            ClickPair(aPair.First(), aPair.Last());
        }

        Assert.Empty(Cards());
        Assert.Equal(CLang.TEXT_FINAL_SCORE + ": 120", TextAt("MemoryGame/text_final_score/Text"));
        ILeaderboard oBoard = Social.CreateLeaderboard();
        oBoard.id = "LEADERBOARD_ID_MEMORY";
        oBoard.LoadScores(null);
        Assert.Equal(120, oBoard.localUserScore.value);

        GoTo("MemoryGame/but_exit");
        Assert.NotNull(Player.Find("Menu/but_play"));
        Assert.Null(Player.Find("MemoryGame"));
    }
}
