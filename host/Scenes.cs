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
            oMain.AddComponent<CSoundManager>();
            oMain.AddComponent<CLoginManager>();
            oMain.AddComponent<CFacebookManager>();
            oMain.AddComponent<CAchievementsManager>();
            oMain.AddComponent<CLeaderboardManager>();
            new GameObject("Menu").AddComponent<CMenu>();
        });
        Engine.RegisterScene("mode_menu", () => new GameObject("ModeMenu").AddComponent<CModeMenu>());
        Engine.RegisterScene("game_memory", () => new GameObject("MemoryGame").AddComponent<Memory.CGame>());
    }
}
