/*
 * Wires the main menu's play, options and help buttons on Start: play moves to the mode menu,
 * options opens a config panel and starts its entry, help instantiates the help panel.
 */
using UnityEngine;

public class CMenu : MonoBehaviour {
    /// <summary>
    /// Passed as the event slot number; in CTextButton and CToggle slot 1 fires on mouse release.
    /// </summary>
    private const int ON_MOUSE_UP = 1;

    private Transform _oPlayBut;
    private Transform _oOptionsBut;
    private Transform _oHelpBut;

    void Start(){
        _oPlayBut = transform.Find("but_play");
        _oPlayBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onPlay);
        _oPlayBut.GetComponent<CGfxButton>().setPulse();

        _oOptionsBut = transform.Find("but_options");
        _oOptionsBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onOptions);
        // Shifts right and up by screen_manager's offsets, which stay zero until its sizeHandler
        // has run.
        screen_manager.anchorElement(_oOptionsBut, TextAnchor.UpperRight);

        _oHelpBut = transform.Find("but_help");
        _oHelpBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onHelp);
        screen_manager.anchorElement(_oHelpBut, TextAnchor.UpperRight);
    }

    private void _onPlay(object[] aParam){
        CMain.s_oMain.gotoModeMenu();
    }

    private void _onOptions(object[] aParam){
        GameObject oConfigPanel = Instantiate(Resources.Load("prefab/ConfigPanel")) as GameObject;
        oConfigPanel.GetComponent<CMenuConfigPanel>().startScene();
    }

    private void _onHelp(object[] aParam){
        GameObject oHelpPanel = Instantiate(Resources.Load("prefab/HelpPanel")) as GameObject;
        oHelpPanel.GetComponent<CHelpPanel>();
    }
}
