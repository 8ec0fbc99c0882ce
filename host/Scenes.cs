/*
 * Gives each scene name a builder that Engine runs when SceneManager loads that scene, creating
 * the scene's root objects and attaching the game scripts to them.
 */
using UnityEngine;
using UnityEngine.StandIn;

// The game's scenes: their root objects and scripts, in the order Unity would add them.
public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("menu", () =>
        {
            GameObject oMain = new GameObject("Main");
            oMain.transform.Find("LoadingScreen").gameObject.SetActive(false);
            oMain.AddComponent<CMain>();
            // Attached after CMain; its Awake reads CMain.s_bAudioActive to set every sound's mute
            // and looks for its clips under this object's sounds child.
            oMain.AddComponent<CSoundManager>();
            oMain.AddComponent<CAdsManager>();
            oMain.AddComponent<CAdVideoManager>();
            oMain.AddComponent<CLoginManager>();
            oMain.AddComponent<CFacebookManager>();
            oMain.AddComponent<CAchievementsManager>();
            oMain.AddComponent<CLeaderboardManager>();
            new GameObject("Menu").AddComponent<CMenu>();
        });
        Engine.RegisterScene("mode_menu", () => new GameObject("ModeMenu").AddComponent<CModeMenu>());
        Engine.RegisterScene("levelselection", () =>
        {
            GameObject oLevelMenu = new GameObject("LevelMenu");
            Transform oContainer = oLevelMenu.transform.Find("LayoutButtonContainer");
            foreach (string szPage in new[] { "layout_new", "layout_base_0", "layout_base_1", "layout_pack_0", "layout_7_wonder", "layout_winter" })
            {
                // layout_7_wonder holds seven buttons, but_0 to but_6, and every other page six,
                // but_0 to but_5, so 37 CLayoutButtons in all.
                int iButtons = szPage == "layout_7_wonder" ? 7 : 6;
                for (int i = 0; i < iButtons; i++) oContainer.Find(szPage + "/but_" + i).gameObject.AddComponent<CLayoutButton>();
            }
            // CLevelMenu comes last, after every page button already carries its CLayoutButton.
            oLevelMenu.AddComponent<CLevelMenu>();
        });
        Engine.RegisterScene("game", () =>
        {
            GameObject oGame = new GameObject("Game");
            // The Interface blockpanel starts off; while active, Player.Cover counts it as
            // covering the Interface buttons and would refuse clicks on them.
            oGame.transform.Find("Interface/blockpanel").gameObject.SetActive(false);
            oGame.transform.Find("Interface").gameObject.AddComponent<CInterface>();
            oGame.AddComponent<CGame>();
        });
        // Memory.CGame is a separate class from the CGame attached in the game scene.
        Engine.RegisterScene("game_memory", () => new GameObject("MemoryGame").AddComponent<Memory.CGame>());
    }
}
