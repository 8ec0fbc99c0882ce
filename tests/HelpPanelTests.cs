/*
 * Walks the help panel from the menu: its texts, a blocked tile that won't select, a free couple
 * that vanishes and frees its neighbour, a mismatch that drops both highlights, and the exit back
 * to the menu.
 */
using Xunit;

public class HelpPanelTests : GameTest
{
    private static bool Selected(int iTile)
    {
        return Player.Find("HelpPanel/tile_" + iTile + "/highlight") != null;
    }

    [Fact]
    public void HelpTilesMatchAndUnblockAsInTheGameAndExitCloses()
    {
        Click("Menu/but_help");
        Player.Wait(0.1f);
        Assert.Equal(CLang.TEXT_HELP_1, TextAt("HelpPanel/text_tiles/Text"));
        Assert.Equal(CLang.TEXT_EXIT, TextAt("HelpPanel/exit_but/Text"));

        Click("HelpPanel/tile_1");
        // Tile 1 is still blocked here; it becomes selectable only once tiles 0 and 7 are gone.
        Assert.False(Selected(1));

        Click("HelpPanel/tile_0");
        Click("HelpPanel/tile_7");
        Player.Wait(0.5f);
        Assert.Null(Player.Find("HelpPanel/tile_0"));
        Assert.Null(Player.Find("HelpPanel/tile_7"));

        Click("HelpPanel/tile_1");
        Assert.True(Selected(1));
        Click("HelpPanel/tile_3");
        Assert.False(Selected(1) || Selected(3));
        Find("HelpPanel/tile_3");

        Click("HelpPanel/exit_but");
        Player.Wait(0.1f);
        Assert.Null(Player.Find("HelpPanel"));
        GoTo("Menu/but_play");
        Find("ModeMenu/but_mahjong");
    }
}
