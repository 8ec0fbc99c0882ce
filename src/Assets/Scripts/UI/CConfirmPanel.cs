/*
 * Yes/no exit confirmation built on CPanel: Awake fills and styles the texts, and both buttons
 * play the exit animation, yes then running the callback given to setConfirmBut.
 */
using UnityEngine;
using UnityEngine.UI;

public class CConfirmPanel : CPanel {
    public delegate void ActionWithParam( params object[] aParam );
    ActionWithParam _oCbCompleted;

    Text _oExpl;

    protected override void Awake () {
        // Base Awake runs first so _oGeneralPanel is found before the texts under it.
        base.Awake();

        _setText(_oGeneralPanel.Find("text_title"), CLang.TEXT_TITLE_EXIT_FROM_GAME);
        _oExpl = _setText(_oGeneralPanel.Find("text_expl"), CLang.TEXT_MSG_EXIT_FROM_GAME);

        Transform oYesBut = _oGeneralPanel.Find("but_yes");
        oYesBut.GetComponent<CGfxButton>().addEventListener(1, _onYes);
        _setText(oYesBut, CLang.TEXT_YES);

        Transform oNoBut = _oGeneralPanel.Find("but_no");
        oNoBut.GetComponent<CGfxButton>().addEventListener(1, _onNo);
        _setText(oNoBut, CLang.TEXT_NO);
    }

    public void setExplText(string szText){
        _oExpl.text = szText;
    }

    public void setConfirmBut(ActionWithParam cbCompleted){
        _oCbCompleted = cbCompleted;
    }

    void _onYes(object[] aParam){
        exitScene();
        // The callback runs at once, while the panel is still animating out.
        _oCbCompleted();
    }

    void _onNo(object[] aParam){
        exitScene();
    }
}
