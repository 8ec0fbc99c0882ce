/*
 * Mode selection screen: on Start it localizes and styles the title and memory texts, pins the
 * title and exit button to the screen's top, and sends each button to a CMain scene change.
 */
using UnityEngine;
using UnityEngine.UI;

public class CModeMenu : MonoBehaviour {
    private const int ON_MOUSE_UP = 1;

    private Text _oTitleText;
    private Text _oMemoryText;
    private Transform _oMahjongBut;
    private Transform _oMemoryBut;
    private Transform _oExitBut;

    void Start(){
        _oTitleText = transform.Find("text_title").Find("Text").GetComponent<Text>();
        _oTitleText.text = CLang.TEXT_GAME_MODE;
        ctl_utils.setTextProps(_oTitleText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        // UpperCenter moves the title's parent up by the vertical offset only; its x stays put.
        screen_manager.anchorElement(_oTitleText.transform.parent, TextAnchor.UpperCenter);

        _oMahjongBut = transform.Find("but_mahjong");
        _oMahjongBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onMahjong);

        _oMemoryBut = transform.Find("but_memory");
        _oMemoryBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onMemory);
        _oMemoryText = _oMemoryBut.Find("Text").GetComponent<Text>();
        _oMemoryText.text = CLang.TEXT_MEMORY_MODE;
        ctl_utils.setTextProps(_oMemoryText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

        _oExitBut = transform.Find("but_exit");
        _oExitBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onExit);
        // UpperRight adds both offsets: a wider screen pushes the button right, a taller one
        // pushes it up.
        screen_manager.anchorElement(_oExitBut, TextAnchor.UpperRight);
    }

    private void _onMahjong(object[] aParam){
        CMain.s_oMain.gotoLevelMenu();
    }

    private void _onMemory(object[] aParam){
        CMain.s_oMain.gotoMemoryGame();
    }

    /// <summary>
    /// Exit goes back to the main menu.
    /// </summary>
    private void _onExit(object[] aParam){
        CMain.s_oMain.gotoMenu();
    }
}
