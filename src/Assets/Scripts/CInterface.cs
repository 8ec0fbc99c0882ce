/*
 * Drives the in-game HUD. Start finds child objects by name, attaches click handlers, anchors them
 * to screen corners through screen_manager and fills the starting texts. Public setters update the
 * score, couples, bonus time and elapsed time. showBonusScore spawns a bonus_score prefab that is
 * sent toward the score position saved in Start. Button handlers open the confirm or config
 * panels, toggle audio, refit the board or request a hint from the game singleton, and showBlock
 * and hideBlock switch a blocking panel on and off.
 */
using UnityEngine;
using UnityEngine.UI;

public class CInterface : MonoBehaviour {
    /// <summary>
    /// Set in Start; stays null before this component starts.
    /// </summary>
    public static CInterface s_oInterface = null;
    
    
    private GameObject _oBlockPanel;
    private Transform   _oExitBut;
    private Transform   _oConfigBut;
    private Transform   _oAudioToggle;
    private Transform   _oPanBut;
    private Transform   _oHintBut;
    private Transform   _oRestartBut;
    private Transform   _oShuffleBut;
    private Text        _oTextScore;
    private Text        _oTextBonusTime;
    private Text        _oTextCouples;
    private Text        _oTime;
    /// <summary>
    /// World position of the score panel, used as the destination for bonus score effects.
    /// </summary>
    private Vector2        _pScorePos;

    // Use this for initialization
    void Start () {
        s_oInterface = GetComponent<CInterface>();
        
        _oBlockPanel = transform.Find("blockpanel").gameObject;
        
        _oExitBut = gameObject.transform.Find("but_exit");
        _oExitBut.GetComponent<CGfxButton>().addEventListener(1, _onExit);
        screen_manager.anchorElement(_oExitBut, TextAnchor.UpperRight);
        
        _oConfigBut = gameObject.transform.Find("but_config");
        _oConfigBut.GetComponent<CGfxButton>().addEventListener(1, _onConfig);
        screen_manager.anchorElement(_oConfigBut, TextAnchor.UpperRight);
        
        _oAudioToggle = gameObject.transform.Find("toggle_audio");
        _oAudioToggle.GetComponent<CToggle>().addEventListener(1, _onAudioToggle);
        _oAudioToggle.GetComponent<CToggle>().changeState(CMain.s_bAudioActive);
         screen_manager.anchorElement(_oAudioToggle, TextAnchor.UpperRight);
         
        _oPanBut = gameObject.transform.Find("but_pan");
        _oPanBut.GetComponent<CGfxButton>().addEventListener(1, _onResetPan);
        // The pan reset button starts hidden and is only shown later through showPanBut.
        _oPanBut.gameObject.SetActive(false);
        screen_manager.anchorElement(_oPanBut.transform, TextAnchor.LowerRight);
        
        _oHintBut = gameObject.transform.Find("hint_but");
        _oHintBut.GetComponent<CGfxButton>().addEventListener(1, _onHint);
        screen_manager.anchorElement(_oHintBut.transform, TextAnchor.LowerRight);

        _oTextScore = transform.Find("Score").Find("Text").GetComponent<Text>();
        _oTextScore.text = "0";
        ctl_utils.setTextProps(_oTextScore, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        screen_manager.anchorElement(_oTextScore.transform.parent,TextAnchor.UpperLeft);

        // Read after anchorElement, so the saved point is the anchored position of the score panel
        // rather than its prefab position.
        _pScorePos = _oTextScore.transform.parent.position;
        
        _oTextBonusTime = transform.Find("Bonus_Time").Find("Text").GetComponent<Text>();
        _oTextBonusTime.text = "00";
        ctl_utils.setTextProps(_oTextBonusTime, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        screen_manager.anchorElement(_oTextBonusTime.transform.parent,TextAnchor.UpperLeft);
        
        _oTime = transform.Find("Time").Find("Text").GetComponent<Text>();
        _oTime.text = "00:00";
        ctl_utils.setTextProps(_oTime, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        screen_manager.anchorElement(_oTime.transform.parent,TextAnchor.LowerLeft);
        
        _oTextCouples = transform.Find("Couples").Find("Text").GetComponent<Text>();
        _oTextCouples.text = "00";
        ctl_utils.setTextProps(_oTextCouples, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        screen_manager.anchorElement(_oTextCouples.transform.parent,TextAnchor.UpperLeft);
    }

    public void setScore(int iValue){
        _oTextScore.text = iValue.ToString();
        // Only positive scores pulse: the panel scales to 1.1 over 0.08 s, then a second tween
        // delayed by 0.08 s scales it back to 1, so the bump lasts about 0.16 s.
        if(iValue > 0){
            iTween.ScaleTo(_oTextScore.transform.parent.gameObject, iTween.Hash("scale",new Vector3(1.1f, 1.1f, 1.1f),"time",0.08f, "easetype", "easeOutQuint"));
            iTween.ScaleTo(_oTextScore.transform.parent.gameObject, iTween.Hash("scale",new Vector3(1, 1, 1),"delay",0.08,"time",0.08f,"easetype", "easeInQuint"));
        }
    }

    /// <summary>
    /// Writes into the Couples text field.
    /// </summary>
    public void setHintNum(int iValue){
        _oTextCouples.text = iValue.ToString();
    }

    public void showBonusScore(int iBonus, Vector2 pBonusScorePos){
        GameObject oScore = Instantiate(Resources.Load("prefab/bonus_score")) as GameObject; 
        oScore.transform.SetParent(transform);
        // The effect receives the bonus start point and _pScorePos as its destination.
        oScore.GetComponent<CBonusScore>().add(iBonus, pBonusScorePos, _pScorePos);
    }
    
    public void refreshBonusTime(float iBonusTime){
        // Rounded up before formatting, so 4.2 is passed on as 5.
        _oTextBonusTime.text = ctl_utils.formatTime2(Mathf.Ceil(iBonusTime));
    }
    
    public void refreshTime(float iTime){
        // Scales by 1000 and floors, so for example 12.3456 becomes 12345 before formatting.
        _oTime.text = ctl_utils.formatTime(Mathf.Floor(iTime*1000));
    }
    
    
    private void _onExit(object[] aParam){
        // Exit is deferred: the game's onExit runs only when this panel's confirm button invokes
        // _onConfirmExit.
        GameObject oConfirmPanel = Instantiate(Resources.Load("prefab/ConfirmPanel")) as GameObject; 
        oConfirmPanel.GetComponent<CConfirmPanel>().setConfirmBut(_onConfirmExit);
        oConfirmPanel.GetComponent<CConfirmPanel>().startScene();
    }
    
    private void _onConfig(object[] aParam){
        GameObject oConfigPanel = Instantiate(Resources.Load("prefab/ConfigPanel")) as GameObject; 
        oConfigPanel.GetComponent<CMenuConfigPanel>().startScene();
    }
    
    private void _onConfirmExit(object[] aParam){
        CGame.s_oGame.onExit();
    }
    
    private void _onAudioToggle(object[] aParam){
        // muteAllSounds gets the flag before it flips, so while audio is active it is called with
        // true and the flag then becomes false; swapping these two lines would invert the mute.
        CSoundManager.s_oSoundManager.muteAllSounds(CMain.s_bAudioActive);
        CMain.s_bAudioActive = !CMain.s_bAudioActive;
    }
    
    public void showBlock(){
        _oBlockPanel.SetActive(true);
    }
    
    public void hideBlock(){
        _oBlockPanel.SetActive(false);
    }
    
    public void showPanBut(bool bVal){
        _oPanBut.gameObject.SetActive(bVal);
    }
    
    private void _onResetPan(object[] aParam){
        // After the board is refitted, the pan button stays hidden until showPanBut(true) is
        // called again.
        CGame.s_oGame.fitBoard();       
        showPanBut(false);
    }

    private void _onHint(object[] aParam){
        // The hint request runs first. The score check then parses the displayed score text, so
        // that text must stay a plain integer as setScore writes it.
        CGame.s_oGame.onHintReleased();
        if(int.Parse(_oTextScore.text) > 0){
            GameObject oScore = Instantiate(Resources.Load("prefab/bonus_score")) as GameObject; 
            oScore.transform.SetParent(transform);
            // The effect with remove(10, _pScorePos) spawns only when the displayed score is above
            // zero.
            oScore.GetComponent<CBonusScore>().remove(10, _pScorePos);
        }
    }
}
