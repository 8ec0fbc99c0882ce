/*
 * Shows the end-of-game panel. Awake pauses the game and caches the panel and its overlays. init
 * fills the texts, runs the achievement checks on a win, wires five buttons and sends the score to
 * the leaderboard. show must come after init because it writes into texts that init finds. Exit,
 * restart and shuffle slide the panel out and destroy it, then pass control to the game or to an
 * interstitial ad. The video button rewards coins, and the share button logs in through
 * CFacebookManager first if needed.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;

public class CEndPanel : MonoBehaviour{
	
	private int _iCoins;
	private int _iScore;
	
	private Text _oCongratsText;
	private Text _oCoinsEarnedText;
	private Text _oScoreText;
	private Text _oCoinText;
	
	private Transform _oExitBut;
	private Transform _oShareBut;
	private Transform _oRestartBut;
	private Transform _oShuffleBut;
	private Transform _oVideoBut;
	
	private Transform _oCoin;
	
	private Transform _oGeneralPanel;
	private GameObject _oParent;
	
	private GameObject _oBlackScreen;
	private GameObject _oBlockPanel;
	
	private Vector3 _pGeneralPanelPos;
	
	
	private void Awake(){
		CGame.s_oGame.stopUpdate();
		
		_oParent = this.gameObject;
		_oParent.name = "EndPanel";
		
		_oGeneralPanel = transform.Find("general_panel");
		// Off-screen local y of -2, used both as the start of the slide-in and as the target of
		// the slide-out.
		_pGeneralPanelPos = new Vector3(_oGeneralPanel.localPosition.x, -2,  _oGeneralPanel.localPosition.z);
		
		_oBlackScreen = transform.Find("blackscreen").gameObject;
		_oBlockPanel = transform.Find("blockpanel").gameObject;
		
	}
	
	
	/// <summary>
	/// bWin picks the congratulations or oops text, and only a win runs the achievement checks;
	/// iTime is passed only to the fast achievement.
	/// </summary>
	public void init(int iCoins,int iScore, bool bWin,float iTime){
		_iScore = iScore;
		_iCoins = iCoins;
		
		_oCongratsText = _oGeneralPanel .Find("text_congrats").Find("Text").GetComponent<Text>();
		ctl_utils.setTextProps(_oCongratsText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

		if(bWin){
			_oCongratsText.text = CLang.TEXT_CONGRATULATIONS;
			
			CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_BEGINNER_ID", new object[0]);
			CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_INTERMEDIATE_ID", new object[0]);
			CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_ADVANCED_ID", new object[0]);
			CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_MASTER_ID", new object[0]);
			CAchievementsManager.s_oAchievementsManager.checkAchievements("YOUR_ACHIEVEMENT_FAST_ID", new object[]{iTime});
		}else{
			_oCongratsText.text = CLang.TEXT_OOPS;
		}
		
		_oScoreText = _oGeneralPanel .Find("text_score").Find("Text").GetComponent<Text>();
		ctl_utils.setTextProps(_oScoreText, "fonts/go3v2-webfont", "FFFFFFFF", "FFFFFFFF");
		
		_oCoin = _oGeneralPanel.Find("coin");		
		_oCoinText = _oCoin.Find("text_num_coins").Find("Text").GetComponent<Text>();
		ctl_utils.setTextProps(_oCoinText, "fonts/go3v2-webfont", "FFFFFFFF", "FFFFFFFF");
		
		_oCoinsEarnedText = _oGeneralPanel .Find("text_coins").Find("Text").GetComponent<Text>();
		_oCoinsEarnedText.text = CLang.TEXT_COINS_EARNED;
		ctl_utils.setTextProps(_oCoinsEarnedText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
		
		_oExitBut = _oGeneralPanel.Find("but_exit");
		_oExitBut.GetComponent<CGfxButton>().addEventListener(1, _onExit, new object[0]);
		
		_oShareBut = _oGeneralPanel.Find("but_share");
		_oShareBut.GetComponent<CGfxButton>().addEventListener(1, _onShareBut, new object[0]);
		
		_oRestartBut = _oGeneralPanel.Find("but_restart");
		_oRestartBut.GetComponent<CGfxButton>().addEventListener(1, _onRestart, new object[0]);
		
		_oShuffleBut = _oGeneralPanel.Find("but_shuffle");
		_oShuffleBut.GetComponent<CGfxButton>().addEventListener(1, _onShuffle, new object[0]);
		
		_oVideoBut = _oGeneralPanel.Find("but_video");
		_oVideoBut.GetComponent<CGfxButton>().addEventListener(1, _onButVideo, new object[0]);
		
		// The score goes to the leaderboard here, before the panel is shown.
		CLeaderboardManager.s_oLeaderboardManager.sendScore(_iScore);
	}		
	
	
	public void startScene(){
		// Lets clicks through while shown; exitScene turns the block panel back on so buttons
		// can't be pressed during the slide-out.
		_oBlockPanel.SetActive(false);
		
		_oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1, 1 , 1, 0);
		
		// Fades the overlay alpha from 0 to 0.7 over half a second through _fadeUpdate, while the
		// panel slides up to local y 3.
		iTween.ValueTo(this.gameObject,iTween.Hash("from",0f,"to",0.7f,"time",0.5f,"onupdate","_fadeUpdate"));
		
		_oGeneralPanel.localPosition = _pGeneralPanelPos;
		
		iTween.MoveTo(_oGeneralPanel.gameObject, iTween.Hash("y", 3f, "time", 0.5f, "islocal", true, "easetype", "easeInQuart"));
	}
	
	public void exitScene(){
		_oBlockPanel.SetActive(true);
		iTween.ValueTo(this.gameObject,iTween.Hash("from",0.7f,"to",0f,"time",0.5f,"onupdate","_fadeUpdate"));
		
		// When the slide-out ends, unload destroys the whole panel, so it can't be shown again
		// after any exit.
		iTween.MoveTo(_oGeneralPanel.gameObject, iTween.Hash("y", _pGeneralPanelPos.y, "time", 0.5f, "islocal", true, "easetype", "easeInBack", "oncomplete", "unload", "oncompletetarget", this.gameObject));
	}
	
	private void _fadeUpdate(float iValue){
		_oBlackScreen.GetComponent<SpriteRenderer>().color = new Color(1, 1 , 1, iValue);
	}
	
	public void unload(){
		Destroy(_oParent);
	}
	
	private void _onRestart(object[] aParam){
		exitScene();
		
		// CGame's restart is passed to showInterstitial as its callback instead of being called
		// here.
		CAdsManager.s_oAdsManager.showInterstitial(CGame.s_oGame.onRestartBoard);
	}
	
	private void _onExit(object[] aParam){
		exitScene();
		
		CGame.s_oGame.onExit();
	}
	
	private void _onShuffle(object[] aParam){
		exitScene();
		
		CAdsManager.s_oAdsManager.showInterstitial(CGame.s_oGame.onShuffleBoard);
	}
	
	public void show(){
		CSoundManager.s_aSounds["game_over"].Play();
		// Shows TEXT_SCORE followed by ": " and the number, so a score of 1500 ends in ": 1500".
		_oScoreText.text = CLang.TEXT_SCORE + ": " + _iScore;
		_oCoinText.text = _iCoins + "";
		startScene();
	}
	
	private void _onButVideo(object[] aParam){
	    // The panel stays open; the reward is given in _onVideoFinished.
	    CAdVideoManager.s_oAdVideoManager.playVideo(_onVideoFinished);
	}
	
	private void _onVideoFinished(){
		Debug.Log("On Video Finished");
		iTween.ScaleTo(_oCoin.gameObject, iTween.Hash("scale", new Vector3(1.2f,1.2f,1.2f),"time",0.4f, "easetype", "easeOutQuint", "oncompletetarget", this.gameObject, "oncomplete", "_changeCoinValue"));
		// The saved coin total grows right away and is stored through setData, while the panel's
		// number only changes when the scale-up ends.
		CMain.s_iCoins += 5;
		gameStateManager.setData(null);
	}
	
	private void _changeCoinValue(){
		// Shows _iCoins plus the 5-coin reward without changing _iCoins, so 20 is shown as 25.
		int iStartCoins = _iCoins + 5;
		_oCoinText.text =  iStartCoins + "";
		
		iTween.ScaleTo(_oCoin.gameObject, iTween.Hash("scale", new Vector3(1f,1f,1f),"time",0.4f, "easetype", "easeInQuint"));
	}
	
	private void _onShareBut(object[] aParam){
		// When logged out, login runs first and _onFinishFacebookAccess comes back into this
		// method once login succeeds.
		if (!FB.IsLoggedIn){
			CFacebookManager.s_oFacebookManager.accessWithFacebook(_onFinishFacebookAccess);
		
		}else{
			CFacebookManager.s_oFacebookManager.shareScore(_iScore, _onFinishShare);
		}
	}
	
	private void _onFinishShare(IShareResult result){
		// Sends app requests after the share callback, whatever the share result was.
		CFacebookManager.s_oFacebookManager.inviteFriends();
	}
	
	
	private void _onFinishFacebookAccess(ILoginResult result){
		if (FB.IsLoggedIn){
			// The argument is unused, so null is enough.
			_onShareBut(null);
		}
	}
}
