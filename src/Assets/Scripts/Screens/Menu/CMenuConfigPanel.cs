/*
 * Options panel that slides in over a dimmed background. It lets the player change language, sign
 * in to Google Play Games or Facebook, and open leaderboards and achievements. Awake wires each
 * button through addEventListener and enables the login, leaderboard and achievement buttons
 * according to the current Play Games sign-in state. startScene and exitScene drive the slide and
 * fade with iTween, and blockpanel is switched on while input should be ignored, such as during
 * exit and while a sign-in call is pending. A language change goes through CMain.s_szLang and
 * CLang, then refreshes the panel's texts and flag icon.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class CMenuConfigPanel : MonoBehaviour {
    int _iCurLang;

    GameObject _oBlockPanel;
    GameObject _oBlackScreen;

    Transform _oGeneralPanel;
    Transform _oShopPanel;

    Text _oTextLogin;
    Text _oTextSocial;
    Text _oTextStore;
    Text _oTextTitle;
    Text _oTextFacebook;
    Text _oTextADS;
    Text _oTextAchievements;
    Text _oTextLeaderboard;
    Text _oTextLanguage;

    CGfxButton _oLeftArrow;
    CGfxButton _oRightArrow;

    CGfxButton _oButLogin;
    CGfxButton _oButFacebook;
    CGfxButton _oButExtraCoins;
    CGfxButton _oButADS;
    CGfxButton _oButExit;
    CGfxButton _oButAchievements;
    CGfxButton _oButLeaderboard;

    SpriteRenderer _oLanguageIcon;

    Vector3 _pGeneralPanelPos;
    
    void Awake () {
        _oGeneralPanel = transform.Find("general_panel");
        // (-5/2) is integer division, so the hidden resting y is -2, and the panel slides between
        // this y and y 3.
        _pGeneralPanelPos = new Vector3( _oGeneralPanel.localPosition.x, (-5/2), _oGeneralPanel.localPosition.z);
        _oShopPanel = transform.Find("shop_panel");
        _oBlackScreen = transform.Find("blackscreen").gameObject;

        _oButExit = _oGeneralPanel.Find("but_exit").GetComponent<CGfxButton>();
        _oButExit.addEventListener(1, _onExit);

        _oTextTitle = _oGeneralPanel.Find("text_title").Find("Text").GetComponent<Text>();
        _oTextTitle.text = CLang.TEXT_OPTIONS;
        ctl_utils.setTextProps(_oTextTitle, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

        _oBlockPanel = transform.Find("blockpanel").gameObject;

        // Finds the index of the current language for the arrow buttons. If the language is not in
        // the list, _iCurLang keeps its default of 0.
        for(int i=0; i<CLang.s_aLanguages.Length; i++){
            if(CLang.s_aLanguages[i] == CMain.s_szLang){
                _iCurLang = i;
                break;
            }
        }
        
        _oLanguageIcon = _oGeneralPanel.Find("Language_box").Find("language_icon").GetComponent<SpriteRenderer>();
        _oLanguageIcon.sprite = Instantiate(Resources.Load("sprites/lang/but_"+CMain.s_szLang, typeof(Sprite))) as Sprite;   
        
        _oLeftArrow = _oGeneralPanel.Find("Language_box").Find("arrow_l").GetComponent<CGfxButton>();
        _oLeftArrow.addEventListener(1, _onChangeLang, "left");

        _oRightArrow = _oGeneralPanel.Find("Language_box").Find("arrow_r").GetComponent<CGfxButton>();
        _oRightArrow.addEventListener(1, _onChangeLang, "right");

        _oTextLogin = _oGeneralPanel.Find("login_text").Find("Text").GetComponent<Text>();
        _oTextLogin.text = CLang.TEXT_LOGIN;
        ctl_utils.setTextProps(_oTextLogin, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
        _oTextSocial = _oGeneralPanel.Find("social_text").Find("Text").GetComponent<Text>();
        _oTextSocial.text = CLang.TEXT_SOCIAL;
        ctl_utils.setTextProps(_oTextSocial, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
       
        _oButLogin = _oGeneralPanel.Find("but_login").GetComponent<CGfxButton>();
        _oButLogin.addEventListener(1, _onLogin);

        // The login button is offered only while the player is not signed in, whereas the
        // leaderboard and achievement buttons below are enabled only once signed in.
        if (!GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            _oButLogin.enable(true);
        }
        else {
            _oButLogin.enable(false);
        }

        _oButFacebook = _oGeneralPanel.Find("but_facebook").GetComponent<CGfxButton>();
        _oButFacebook.addEventListener(1, _onFacebook);

        if (!FB.IsLoggedIn)
        {
            _oButFacebook.enable(true);
        }
        else
        {
            _oButFacebook.enable(false);
        }

        _oButLeaderboard = _oGeneralPanel.Find("but_leaderboard").GetComponent<CGfxButton>();
        _oButLeaderboard.addEventListener(1, _onLeaderboard);

        if (!GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            _oButLeaderboard.enable(false);
        }
        else
        {
            _oButLeaderboard.enable(true);
        }

        _oButAchievements = _oGeneralPanel.Find("but_achievements").GetComponent<CGfxButton>();
        _oButAchievements.addEventListener(1, _onAchievements);

        if (!GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            _oButAchievements.enable(false);
        }
        else
        {
            _oButAchievements.enable(true);
        }
    }

    public void unload(){
        gameObject.SetActive(false);
    }

    public void startScene(){
        _oBlockPanel.SetActive(false);

        _oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
        // iTween calls _fadeUpdate by name each frame with a value rising from 0 to 0.7 over half
        // a second, and that value becomes the black screen's alpha.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 0.7f, "time", 0.5f, "onupdate", "_fadeUpdate"));
        
        _oGeneralPanel.localPosition = _pGeneralPanelPos;
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", 3f, "time", 0.5f, "islocal", true, "easetype", "easeInQuart" ));
    }

    public void exitScene(){
        _oBlockPanel.SetActive(true);

        iTween.ValueTo(gameObject, iTween.Hash("from", 0.7f, "to", 0f, "time", 0.5f, "onupdate", "_fadeUpdate"));
        
        // When the slide out completes, unload deactivates the panel object, unlike CMessageBox,
        // which destroys itself.
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", _pGeneralPanelPos.y, "time", 0.5f, "islocal", true, "easetype", "easeInBack", "oncomplete", "unload", "oncompletetarget", gameObject ));
    }

    public void returnScene(){
        // Unlike startScene, this leaves the black screen's alpha as it is, so only the panel
        // slides back in.
        _oBlockPanel.SetActive(false);

        _oGeneralPanel.localPosition = _pGeneralPanelPos;
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", 3f, "time", 0.5f, "islocal", true, "easetype", "easeInQuart" ));
    }
    
       
    void _fadeUpdate(float iValue){
        _oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1,1,1,iValue);
    }

    void _onLogin( object [] aParam){
        // Input stays blocked until _onFinishLoginAccess runs, and that callback clears the block
        // whether or not sign-in succeeded.
        _oBlockPanel.SetActive(true);

        CLoginManager.s_oLoginManager.access(_onFinishLoginAccess);
    }

    void _onFinishLoginAccess(bool success) {
        if (success)
        {
            // On success the buttons switch to the signed-in layout, the welcome achievement is
            // checked and game state data is initialised.
            _oButLogin.enable(false);
            _oButAchievements.enable(true);
            _oButLeaderboard.enable(true);
            CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_WELCOME_ID");
            gameStateManager.initData(null);
        }

        _oBlockPanel.SetActive(false);
    }

    void _onFacebook(object[] aParam)
    {
        // A click while already logged in does nothing, so the block panel is raised only when a
        // login is started.
        if (!FB.IsLoggedIn){
            _oBlockPanel.SetActive(true);
            
            CFacebookManager.s_oFacebookManager.accessWithFacebook(_onFinishFacebookAccess);
        }
    }
    
    void _onFinishFacebookAccess(ILoginResult result)
    {
        // Success is judged by FB.IsLoggedIn rather than by the result object, and the block is
        // cleared either way.
        if (FB.IsLoggedIn)
        {
            _oButFacebook.enable(false);
        }

        _oBlockPanel.SetActive(false);
    }

    void _onLeaderboard(object[] aParam) {
        Social.ShowLeaderboardUI();
    }

    void _onAchievements(object[] aParam) {
        CAchievementsManager.s_oAchievementsManager.showAchievements();
    }

    void _onExtraCoins(object [] aParam){
        _oBlockPanel.SetActive(true);

        // Slides the options panel out without calling unload, so it stays active behind the shop
        // panel that is then shown and started.
        iTween.MoveTo (_oGeneralPanel.gameObject, iTween.Hash("y", _pGeneralPanelPos.y, "time", 0.5f, "islocal", true, "easetype", "easeInBack" ));

        _oShopPanel.gameObject.SetActive(true);
        _oShopPanel.GetComponent<CShopPanel>().startScene();
    }
    
    void _onExtraCoinsComplete(object [] aParam){
       _oBlockPanel.SetActive(false);
        print("finish Consumable");
    }

   void _onExit(object [] aParam){
        exitScene();
    }

    void _onChangeLang(object [] aParam){
        // Steps the index and wraps it. With three languages, right from index 2 gives 3, which
        // wraps to 0, and left from 0 gives -1, which wraps to 2.
        if((string)aParam[0] == "left"){
            _iCurLang --;
        }else{
            _iCurLang ++;
        }

        if(_iCurLang == CLang.s_aLanguages.Length){
            _iCurLang = 0;
        }else if(_iCurLang < 0){
            _iCurLang = CLang.s_aLanguages.Length-1;
        }
        
        CMain.s_szLang = CLang.s_aLanguages[_iCurLang];
        CLang.setLanguage(CMain.s_szLang);

        // The flag sprite is loaded from Resources by language name, so each entry in
        // CLang.s_aLanguages is expected to have a matching sprites/lang/but_ sprite.
        _oLanguageIcon.sprite = Instantiate(Resources.Load("sprites/lang/but_"+CMain.s_szLang, typeof(Sprite))) as Sprite;

        _refreshLang();
    }

    void _refreshLang(){  
      
        // Only the login, social and title texts are reassigned here; these are the ones Awake set
        // from CLang.
        _oTextLogin.text = CLang.TEXT_LOGIN;       
        _oTextSocial.text = CLang.TEXT_SOCIAL;   
        _oTextTitle.text = CLang.TEXT_OPTIONS;  
        
    }
}
