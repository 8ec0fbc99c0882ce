/*
 * Exercises the level menu reached through play and mahjong: paging across six packs, starting a
 * layout, buying a locked pack with coins, the shop shown when coins fall short, and buying coin
 * packs. Tests set CMain statics such as s_iCoins before navigating so the menu shows those
 * values, and the purchase test boots the host again to check that the purchase was kept.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.StandIn;
using Xunit;

public class LevelMenuTests : GameTest
{
    private const string PAGES = "LevelMenu/LayoutButtonContainer/";
    /// <summary>
    /// Buy button of the pack on page 3, reached with two right arrows; its container is named
    /// layout_base_1.
    /// </summary>
    private const string BASE_2_BUY = PAGES + "layout_base_1/lock_menu/but_buy";
    private const string SHOP = "ShopPanel(Clone)/general_panel/";
    private const string CONFIRM = "ConfirmPanel(Clone)/general_panel/";

    /// <summary>
    /// Enters the menu and clicks the right arrow iRightArrows times, so 0 stays on page 1 and 2
    /// lands on page 3.
    /// </summary>
    private static void GoToLevelMenu(int iRightArrows)
    {
        GoTo("Menu/but_play", "ModeMenu/but_mahjong");
        for (int i = 0; i < iRightArrows; i++) Click("LevelMenu/r_arrow");
    }

    [Fact]
    public void TheArrowsPageThroughTheSixPacksAndExitGoesBackToTheMenu()
    {
        CMain.s_iCoins = 42;
        GoToLevelMenu(0);

        // Page 1 has no left arrow; its first three buttons are real layouts and buttons 3 to 5
        // are marked coming soon.
        Assert.Equal("1/6", TextAt("LevelMenu/cur_page/Text"));
        Assert.Equal(CLang.TEXT_NEWS, TextAt("LevelMenu/text_type/Text"));
        Assert.Equal("42", TextAt("LevelMenu/coin/text_coin/Text"));
        Assert.Null(Player.Find("LevelMenu/l_arrow"));
        Assert.Equal("SCORPION", TextAt(PAGES + "layout_new/but_0/name/Text"));
        Assert.Equal(CLang.TEXT_DIFF_0, TextAt(PAGES + "layout_new/but_1/difficulty/Text"));
        Assert.Equal("50", TextAt(PAGES + "layout_new/but_2/points/Text"));
        Find(PAGES + "layout_new/but_2/new");
        for (int i = 3; i < 6; i++) Find(PAGES + "layout_new/but_" + i + "/coming_soon");

        string[] aNames = { CLang.TEXT_PACK_BASE1, CLang.TEXT_PACK_BASE2, CLang.TEXT_PACK_PACK1, CLang.TEXT_PACK_WONDER, CLang.TEXT_PACK_WINTER };
        for (int i = 0; i < aNames.Length; i++)
        {
            Click("LevelMenu/r_arrow");
            Assert.Equal(aNames[i], TextAt("LevelMenu/text_type/Text"));
            Assert.Equal((i + 2) + "/6", TextAt("LevelMenu/cur_page/Text"));
            Find("LevelMenu/l_arrow");
        }
        // Only the shown page's container can be found: the wonder page is absent on page 6 and
        // present again one arrow back.
        Assert.Null(Player.Find("LevelMenu/r_arrow"));
        Assert.Null(Player.Find(PAGES + "layout_7_wonder"));
        Assert.Equal(CLang.TEXT_LAYOUT_FIR_TREE.ToUpper(), TextAt(PAGES + "layout_winter/but_5/name/Text"));

        Click("LevelMenu/l_arrow");
        Assert.Equal(CLang.TEXT_LAYOUT_GREAT_PYRAMID.ToUpper(), TextAt(PAGES + "layout_7_wonder/but_6/name/Text"));
        Find("LevelMenu/r_arrow");

        GoTo("LevelMenu/but_exit");
        Find("Menu/but_play");
    }

    [Fact]
    public void ALayoutButtonStartsItsLayoutButAComingSoonOneDoesNot()
    {
        CMain.s_szLayoutSelected = "monument";
        GoToLevelMenu(0);

        // Button 3 is coming soon, so the selection set above must stay unchanged; button 2 starts
        // dog on difficulty 2.
        Click(PAGES + "layout_new/but_3");
        Assert.Equal("monument", CMain.s_szLayoutSelected);

        Click(PAGES + "layout_new/but_2");
        Assert.Equal("dog", CMain.s_szLayoutSelected);
        Assert.Equal(2, CMain.s_iDifficultyMode);
    }

    [Fact]
    public void BuyingAPackAsksFirstNoChangesNothingAndYesOpensItForGood()
    {
        CMain.s_iCoins = 250;
        GoToLevelMenu(2);
        // The pack costs 200 against 250 coins, so the buy click opens the confirm panel rather
        // than the shop.
        Assert.Equal("200", TextAt(PAGES + "layout_base_1/lock_menu/coin/text_coin/Text"));

        Click(BASE_2_BUY);
        Assert.Equal(CLang.TEXT_SURE_BUY, TextAt(CONFIRM + "text_expl/Text"));
        GoTo(CONFIRM + "but_no");
        Assert.Null(Player.Find("ConfirmPanel(Clone)"));
        Assert.Equal(250, CMain.s_iCoins);
        Find(BASE_2_BUY);

        // A layout of the still-locked pack can't be clicked, and three seconds later the level
        // menu is still shown.
        Assert.False(Player.Click(PAGES + "layout_base_1/but_0"));
        Player.Wait(3);
        Find("LevelMenu");

        Click(BASE_2_BUY);
        GoTo(CONFIRM + "but_yes");
        Assert.Null(Player.Find("ConfirmPanel(Clone)"));
        Assert.Equal("50", TextAt("LevelMenu/coin/text_coin/Text"));
        Assert.Null(Player.Find(PAGES + "layout_base_1/lock_menu"));
        GoTo(PAGES + "layout_base_1/but_0");
        Assert.Equal("fortress", CMain.s_szLayoutSelected);
        Find("Game/BoardContainer/Board/tile_143");

        // A new run of the host, which loads the saved data.
        Engine.Reset();
        // Coins and packs are overwritten with fresh-start values, so the asserts below pass only
        // if the reloaded PlayerPrefs bring back the 50 coins and the bought pack.
        CMain.s_iCoins = 0;
        CMain.s_aEnabledLayoutPack = new bool[] { true, false, false, false, false };
        PlayerPrefs.Reload();
        Player.Boot();
        gameStateManager.initData(null);
        GoToLevelMenu(2);
        Assert.Equal("50", TextAt("LevelMenu/coin/text_coin/Text"));
        Assert.Null(Player.Find(PAGES + "layout_base_1/lock_menu"));
    }

    [Fact]
    public void TooFewCoinsOpenTheShopWhoseExitClosesIt()
    {
        // 199 is one below the 200 price, so the buy click opens the shop instead of the confirm
        // panel.
        CMain.s_iCoins = 199;
        GoToLevelMenu(2);

        Click(BASE_2_BUY);
        Assert.Null(Player.Find("ConfirmPanel(Clone)"));
        Assert.Equal(CLang.TEXT_STORE, TextAt(SHOP + "text_title/Text"));

        GoTo(SHOP + "but_exit");
        Assert.Null(Player.Find("ShopPanel(Clone)"));
        Find(BASE_2_BUY);
    }

    [Fact]
    public void AnUnpaidCoinsPackAddsNothingAndAPaidOneAddsItsCoins()
    {
        GoToLevelMenu(2);
        Click(BASE_2_BUY);

        // Without a prepared payment the coin pack shows a not-ready message and leaves coins at
        // 0; after PayNextForTests the same button adds 500, which PlayerPrefs still holds after a
        // reload.
        Click(SHOP + "but_pack_1");
        Assert.Equal(CLang.TEXT_SHOP_NOT_READY, TextAt("MessageBox(Clone)/general_panel/text_expl/Text"));
        Assert.Equal(0, CMain.s_iCoins);
        ClickAwayMessageBox(SHOP + "but_pack_1");

        Store.PayNextForTests();
        Click(SHOP + "but_pack_1");
        Assert.Equal(500, CMain.s_iCoins);
        PlayerPrefs.Reload();
        Assert.Equal(500, PlayerPrefs.GetInt("coins"));
    }
}
