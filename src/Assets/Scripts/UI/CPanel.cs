/*
 * Keeps general_panel's starting position and the blackscreen and blockpanel children; startScene
 * and exitScene run half-second iTween fades and moves, and exitScene ends by calling unload,
 * which a subclass may override.
 */
using UnityEngine;
using UnityEngine.UI;

// What the confirm and shop panels share: the blackscreen fades in while the general_panel moves up, and back out.
public class CPanel : MonoBehaviour {
    protected Transform _oGeneralPanel;
    GameObject _oBlackScreen;
    GameObject _oBlockPanel;

    Vector3 _pGeneralPanelPos;

    protected virtual void Awake () {
        _oGeneralPanel = transform.Find("general_panel");
        // Starting height below the shown position; the panel returns here on exit.
        _pGeneralPanelPos = new Vector3( _oGeneralPanel.localPosition.x, (-5/2), _oGeneralPanel.localPosition.z);
        _oBlackScreen = transform.Find("blackscreen").gameObject;
        _oBlockPanel = transform.Find("blockpanel").gameObject;
    }

    protected Text _setText(Transform oParent, string szText){
        Text oText = oParent.Find("Text").GetComponent<Text>();
        oText.text = szText;
        ctl_utils.setTextProps(oText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        return oText;
    }

    public virtual void unload(){
        Destroy(gameObject);
    }

    public void startScene(){
        // While active, Player.Cover counts the blockpanel as covering the panel's buttons, so it
        // is off while the panel is shown and on again during exit.
        _oBlockPanel.SetActive(false);
        _oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
        // iTween calls _fadeUpdate by name with each alpha from 0 to 0.7 over 0.5 s.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 0.7f, "time", 0.5f, "onupdate", "_fadeUpdate"));

        _oGeneralPanel.localPosition = _pGeneralPanelPos;
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", 3f, "time", 0.5f, "islocal", true, "easetype", "easeInQuart"));
    }

    public void exitScene(){
        _oBlockPanel.SetActive(true);

        iTween.ValueTo(gameObject, iTween.Hash("from", 0.7f, "to", 0f, "time", 0.5f, "onupdate", "_fadeUpdate"));

        // unload runs on this object once the move ends: Destroy here, deactivation in CShopPanel.
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", _pGeneralPanelPos.y, "time", 0.5f, "islocal", true, "easetype", "easeInBack", "oncomplete", "unload", "oncompletetarget", gameObject ));
    }

    void _fadeUpdate(float iValue){
        _oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,iValue);
    }
}
