/*
 * Pop-up message box that fades in a black screen, slides its panel into view and closes on a
 * click once the entry animation has finished. The title and explanation start with localized
 * error texts, and setExplText replaces the explanation. On exit it slides away and then destroys
 * its own object, so a closed box cannot be shown again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CMessageBox : MonoBehaviour {
    public delegate void ActionWithParam( params object[] aParam );
    ActionWithParam _oCbCompleted;

    bool _bClickEnabled;
    
    Transform _oNegateBut;
    Transform _oConfirmBut;
    Transform _oGeneralPanel;
    GameObject _oBlackScreen;
    GameObject _oBlockPanel;

    Text _oTitle;
    Text _oExpl;

    Vector3 _pGeneralPanelPos;
    
    void Awake () {
        // Clicks are ignored until setClickable runs at the end of the slide-in, so a click during
        // the entry animation cannot start the exit.
        _bClickEnabled = false;

        _oGeneralPanel = transform.Find("general_panel");
        _pGeneralPanelPos = new Vector3( _oGeneralPanel.localPosition.x, (-5/2), _oGeneralPanel.localPosition.z);
        _oBlackScreen = transform.Find("blackscreen").gameObject;
        _oBlockPanel = transform.Find("blockpanel").gameObject;

        _oTitle = _oGeneralPanel.Find("text_title").Find("Text").GetComponent<Text>();
        _oTitle.text = CLang.TEXT_OOPS;
        ctl_utils.setTextProps(_oTitle, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

        _oExpl = _oGeneralPanel.Find("text_expl").Find("Text").GetComponent<Text>();
		_oExpl.text = CLang.TEXT_VIDEO_NOT_READY;
        ctl_utils.setTextProps(_oExpl, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

    }

    public void unload(){
        Destroy(gameObject);
    }

    public void startScene(){
        // Unlike the options panel, blockpanel is on while the box is shown and switched off when
        // it exits.
        _oBlockPanel.SetActive(true);
        _oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 0.7f, "time", 0.5f, "onupdate", "_fadeUpdate"));
        
        _oGeneralPanel.localPosition = _pGeneralPanelPos;
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", 3f, "time", 0.5f, "islocal", true, "easetype", "easeInQuart", "oncomplete", "setClickable", "oncompletetarget", gameObject  ));
    }

    public void exitScene(){
        _oBlockPanel.SetActive(false);

        iTween.ValueTo(gameObject, iTween.Hash("from", 0.7f, "to", 0f, "time", 0.5f, "onupdate", "_fadeUpdate"));
        
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", _pGeneralPanelPos.y, "time", 0.5f, "islocal", true, "easetype", "easeInBack", "oncomplete", "unload", "oncompletetarget", gameObject ));
    }
    
       
    void _fadeUpdate(float iValue){
        _oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,iValue);
    }

    void setClickable(){
        _bClickEnabled = true;
    }

    public void setExplText(string szText){
        _oExpl.text = szText;
    }

    public void setConfirmBut(ActionWithParam cbCompleted){
        _oCbCompleted = cbCompleted;
    }

    void OnMouseOver() {
        // OnMouseOver runs each frame the pointer is over this object's collider.
        // GetMouseButtonDown(0) is true only in the frame the left button is pressed.
        if(Input.GetMouseButtonDown(0) && _bClickEnabled ){
            exitScene();
        }
    }
}
