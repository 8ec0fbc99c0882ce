using UnityEngine;

public class CMenu : MonoBehaviour {
    private const int ON_MOUSE_UP = 1;

    private Transform _oPlayBut;

    void Start(){
        _oPlayBut = transform.Find("but_play");
        _oPlayBut.GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, _onPlay);
        _oPlayBut.GetComponent<CGfxButton>().setPulse();
    }

    private void _onPlay(object[] aParam){
        CMain.s_oMain.gotoModeMenu();
    }
}
