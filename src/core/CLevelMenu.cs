/*
 * Builds and runs the layout selection menu. Start finds child objects by name, styles and anchors
 * the texts and shows the coin count, then _setPages fills six pages in a fixed order: a news page
 * and five packs. Each page's CLayoutButtons get a layout name, a difficulty and a label, and
 * clicks go to _onLayoutClick, which starts the game through CMain. The arrows move _iCurPage and
 * refresh which page and which arrows are visible. A pack's lock panel shows while
 * CMain.s_aEnabledLayoutPack is false for it. Its buy button opens a confirm panel when coins
 * suffice and the shop otherwise, and confirming deducts the cost and unlocks the pack.
 */
using UnityEngine;
using UnityEngine.UI;


public class CLevelMenu : MonoBehaviour {
	/// <summary>
	/// Event ID passed to every addEventListener call here.
	/// </summary>
	private const int ON_MOUSE_UP		= 1;

	/// <summary>
	/// Difficulty codes passed to CLayoutButton.init, with the same values CLeaderboardManager
	/// matches.
	/// </summary>
	private const int DIFFICULTY_EASY	= 0;
	private const int DIFFICULTY_MEDIUM	= 1;
	private const int DIFFICULTY_HARD	= 2;

	public static GameObject s_oLevelMenu = null;

	/// <summary>
	/// Index into both _aPages and _aPagesName, from 0 to 5.
	/// </summary>
	private int			_iCurPage;
	
	/// <summary>
	/// Stores the pack between _onLockPanel and _onAcceptBuy, because the confirm callback does not
	/// receive the pack index.
	/// </summary>
	private int 		_iPackIndexSelected;
	
	private Text		_oTitleText;
	private Text		_oTypeText;
	private Text 		_oCurPage;
	private Text		_oCurCoins;
	private Transform	_oExitBut;

	private Transform	_oLeftArrow;
	private Transform	_oRightArrow;
	
	private Transform	_oLayoutButtonContainer;
	
	/// <summary>
	/// Parallel to _aPagesName: each _setPage method writes its own slot i in both arrays.
	/// </summary>
	private Transform[]		_aPages;
	private string[]		_aPagesName;
	
	private CLayoutButton[]	_aLevel;
	
	void Start(){
		s_oLevelMenu = this.gameObject;
		
		// Child names must match the prefab hierarchy; Transform.Find returns null for a missing
		// name and the following calls then throw NullReferenceException.
		_oExitBut = this.gameObject.transform.Find("but_exit");
		_oExitBut.GetComponent<CGfxButton>().addEventListener( ON_MOUSE_UP , this._onExit );
		screen_manager.anchorElement(_oExitBut, TextAnchor.UpperRight);
		
		_oTitleText 		= this.gameObject.transform.Find("text_title").Find("Text").GetComponent<Text>();
		_oTitleText.text 	= CLang.TEXT_CHOOSE_LAYOUT;
		ctl_utils.setTextProps(_oTitleText,"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");		
		screen_manager.anchorElement(_oTitleText.transform, TextAnchor.UpperCenter);
		
		_oTypeText 			= this.gameObject.transform.Find("text_type").Find("Text").GetComponent<Text>();
		_oTypeText.text 	= CLang.TEXT_PACK_BASE1;
		ctl_utils.setTextProps(_oTypeText,"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");		
		screen_manager.anchorElement(_oTypeText.transform, TextAnchor.UpperCenter);
		
		_oLeftArrow 	= this.gameObject.transform.Find("l_arrow");
		// The string "left" or "right" arrives in _onArrow as aParam[0].
		_oLeftArrow.GetComponent<CGfxButton>().addEventListener( ON_MOUSE_UP , this._onArrow, "left" ); 	
		
		_oRightArrow 	= this.gameObject.transform.Find("r_arrow");
		_oRightArrow.GetComponent<CGfxButton>().addEventListener( ON_MOUSE_UP , this._onArrow, "right" ); 
		
		_oLayoutButtonContainer = this.gameObject.transform.Find("LayoutButtonContainer");

		// Set before _setPages, because _setLayoutActive and _setArrowActive read it.
		_iCurPage = 0;
		
		_oCurPage = transform.Find("cur_page").Find("Text").GetComponent<Text>();
		ctl_utils.setTextProps(_oCurPage,"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");	
		screen_manager.anchorElement(transform.Find("cur_page"), TextAnchor.LowerRight);
		
		_oCurCoins = transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>();
		ctl_utils.setTextProps(_oCurCoins,"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");	
		screen_manager.anchorElement(transform.Find("coin"), TextAnchor.LowerLeft);
		
		// Shown once here and refreshed only in _onAcceptBuy.
		_oCurCoins.text = CMain.s_iCoins.ToString();
		
		// Runs last in Start, because the visibility steps write into the texts and arrows found
		// above.
		_setPages();
	}
	
	private void _setPages(){
		
		// Both arrays have six slots, one per builder called below, at indices 0 to 5.
		_aPagesName 	= new string[6];
		_aPages			= new Transform[6];
		
		_setPageNew();
		_setPageBase0();
		_setPageBase1();
		_setPagePack0();
		_setPage7Wonder();
		_setWinter();

		// Pages are registered first so that every slot exists before all but the current page are
		// hidden.
		_setLayoutActive();
		_setArrowActive();
	}
	
	/// <summary>
	/// Re-applies button setup and lock visibility without reallocating the arrays or changing the
	/// current page, so it needs _setPages to have run first.
	/// </summary>
	public void resetPages(){
		
		_setPageNew();
		_setPageBase0();
		_setPageBase1();
		_setPagePack0();
		_setPage7Wonder();
		_setWinter();
	}
	
	
	//SETTING PAGES
	
	
	private void _setPageNew(){		
		// The news page has no lock menu and no pack index, so it is never locked.
		int i = 0;
		_aPagesName[i] 		= CLang.TEXT_NEWS;
		_aPages[i]			= _oLayoutButtonContainer.Find("layout_new");
		
		// The indices below follow the order in which the page's children return their buttons, so
		// reordering children in the prefab changes which button gets which layout.
		CLayoutButton[] aLayoutButtons = _aPages[i].GetComponentsInChildren<CLayoutButton>();
		aLayoutButtons[0].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		// The first init argument is the layout name used by CMain and by the leaderboard table.
		aLayoutButtons[0].GetComponent<CLayoutButton>().init("scorpion", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_SCORPION);
		
		aLayoutButtons[1].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[1].GetComponent<CLayoutButton>().init("tiger", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_TIGER);
		
		aLayoutButtons[2].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[2].GetComponent<CLayoutButton>().init("dog", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_DOG);
		aLayoutButtons[2].GetComponent<CLayoutButton>().setNew();
		
		// The three remaining slots are obscured and get neither init nor a listener.
		aLayoutButtons[3].GetComponent<CLayoutButton>().obscure();
		aLayoutButtons[4].GetComponent<CLayoutButton>().obscure();
		aLayoutButtons[5].GetComponent<CLayoutButton>().obscure();
	}
	
	private void _setPageBase0(){
		
		int i = 1;
		// iPackIndex indexes CMain.s_aEnabledLayoutPack and settings.LAYOUT_PACK_COST; it is the
		// page index minus 1, because page 0 is the news page.
		int iPackIndex = 0;
		
		_aPagesName[i] 		= CLang.TEXT_PACK_BASE1;
		_aPages[i]			= _oLayoutButtonContainer.Find("layout_base_0");
		
		GameObject oLockMenu = _aPages[i].Find("lock_menu").gameObject;
		// The lock panel is visible only while the pack is not enabled.
		oLockMenu.gameObject.SetActive(!CMain.s_aEnabledLayoutPack[iPackIndex]);
		
		
		// The pack index reaches _onLockPanel as aParam[0].
		oLockMenu.transform.Find("but_buy").GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, this._onLockPanel, iPackIndex);
		oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>().text = settings.LAYOUT_PACK_COST[iPackIndex].ToString();
		ctl_utils.setTextProps(oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>(),"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");
		
		CLayoutButton[] aLayoutButtons = _aPages[i].GetComponentsInChildren<CLayoutButton>();
		aLayoutButtons[0].GetComponent<CLayoutButton>().init("classic", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_CLASSIC);
		aLayoutButtons[0].GetComponent<CLayoutButton>().addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		
		aLayoutButtons[1].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[1].GetComponent<CLayoutButton>().init("monument", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_MONUMENT);
		
		aLayoutButtons[2].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[2].GetComponent<CLayoutButton>().init("pyramids", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_PYRAMIDS);
		
		aLayoutButtons[3].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[3].GetComponent<CLayoutButton>().init("arena", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_ARENA);
		
		aLayoutButtons[4].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[4].GetComponent<CLayoutButton>().init("four", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_FOUR);
		
		aLayoutButtons[5].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[5].GetComponent<CLayoutButton>().init("the_wall", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_THE_WALL);
	}
	
	private void _setPageBase1(){
		
		int i = 2;
		int iPackIndex = 1;
		
		_aPagesName[i] 		= CLang.TEXT_PACK_BASE2;
		_aPages[i]			= _oLayoutButtonContainer.Find("layout_base_1");
		
		GameObject oLockMenu = _aPages[i].Find("lock_menu").gameObject;
		oLockMenu.gameObject.SetActive(!CMain.s_aEnabledLayoutPack[iPackIndex]);
		
		oLockMenu.transform.Find("but_buy").GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, this._onLockPanel, iPackIndex);
		oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>().text = settings.LAYOUT_PACK_COST[iPackIndex].ToString();
		ctl_utils.setTextProps(oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>(),"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");
		
		CLayoutButton[] aLayoutButtons = _aPages[i].GetComponentsInChildren<CLayoutButton>();
		
		aLayoutButtons[0].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[0].GetComponent<CLayoutButton>().init("fortress", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_FORTRESS);
		
		aLayoutButtons[1].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[1].GetComponent<CLayoutButton>().init("spider", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_SPIDER);
		
		aLayoutButtons[2].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[2].GetComponent<CLayoutButton>().init("circle", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_CIRCLE);
		
		aLayoutButtons[3].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[3].GetComponent<CLayoutButton>().init("ship", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_SHIP);
		
		aLayoutButtons[4].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[4].GetComponent<CLayoutButton>().init("heart", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_HEART);
		
		aLayoutButtons[5].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[5].GetComponent<CLayoutButton>().init("ruins", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_RUINS);
	}
	
	private void _setPagePack0(){
		
		int i = 3;
		int iPackIndex = 2;
		
		_aPagesName[i] 		= CLang.TEXT_PACK_PACK1;
		_aPages[i]			= _oLayoutButtonContainer.Find("layout_pack_0");
		
		GameObject oLockMenu = _aPages[i].Find("lock_menu").gameObject;
		oLockMenu.gameObject.SetActive(!CMain.s_aEnabledLayoutPack[iPackIndex]);
		
		oLockMenu.transform.Find("but_buy").GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, this._onLockPanel, iPackIndex);
		oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>().text = settings.LAYOUT_PACK_COST[iPackIndex].ToString();
		ctl_utils.setTextProps(oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>(),"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");
		
		CLayoutButton[] aLayoutButtons = _aPages[i].GetComponentsInChildren<CLayoutButton>();
		aLayoutButtons[0].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[0].GetComponent<CLayoutButton>().init("arrow", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_ARROW);
		
		aLayoutButtons[1].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[1].GetComponent<CLayoutButton>().init("temple", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_TEMPLE);
		
		aLayoutButtons[2].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[2].GetComponent<CLayoutButton>().init("west", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_WEST);
		
		aLayoutButtons[3].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[3].GetComponent<CLayoutButton>().init("hourglass", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_HOURGLASS);
		
		aLayoutButtons[4].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[4].GetComponent<CLayoutButton>().init("letters", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_LETTERS);
		
		aLayoutButtons[5].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[5].GetComponent<CLayoutButton>().init("fighter", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_FIGHTER);
	}
	
	/// <summary>
	/// This page fills seven buttons, indices 0 to 6, one more than the other packs.
	/// </summary>
	private void _setPage7Wonder(){
		
		int i = 4;
		int iPackIndex = 3;
		
		_aPagesName[i] 		= CLang.TEXT_PACK_WONDER;
		_aPages[i]		 	= _oLayoutButtonContainer.Find("layout_7_wonder");
		
		GameObject oLockMenu = _aPages[i].Find("lock_menu").gameObject;
		oLockMenu.gameObject.SetActive(!CMain.s_aEnabledLayoutPack[iPackIndex]);
		
		oLockMenu.transform.Find("but_buy").GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, this._onLockPanel, iPackIndex);
		oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>().text = settings.LAYOUT_PACK_COST[iPackIndex].ToString();
		ctl_utils.setTextProps(oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>(),"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");
		
		CLayoutButton[] aLayoutButtons = _aPages[i].GetComponentsInChildren<CLayoutButton>();
		aLayoutButtons[0].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[0].GetComponent<CLayoutButton>().init("artemis_temple", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_ARTEMIS_TEMPLE);
		
		aLayoutButtons[1].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[1].GetComponent<CLayoutButton>().init("zeus", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_ZEUS);
		
		aLayoutButtons[2].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[2].GetComponent<CLayoutButton>().init("hanging_gardens", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_HANGING_GARDENS);
		
		aLayoutButtons[3].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[3].GetComponent<CLayoutButton>().init("lighthouse", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_LIGHTHOUSE);
		
		aLayoutButtons[4].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[4].GetComponent<CLayoutButton>().init("colossus", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_COLOSSUS);
		
		aLayoutButtons[5].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[5].GetComponent<CLayoutButton>().init("mausoleum", DIFFICULTY_EASY, CLang.TEXT_LAYOUT_MAUSOLEUM);
		
		aLayoutButtons[6].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[6].GetComponent<CLayoutButton>().init("great_pyramid", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_GREAT_PYRAMID);
		
	}
	
	/// <summary>
	/// Last pack: pack index 4 on page 5, which is where the right arrow hides.
	/// </summary>
	private void _setWinter(){
		
		int i = 5;
		int iPackIndex = 4;
		
		_aPagesName[i] 		= CLang.TEXT_PACK_WINTER;
		_aPages[i]			= _oLayoutButtonContainer.Find("layout_winter");
		
		GameObject oLockMenu = _aPages[i].Find("lock_menu").gameObject;
		oLockMenu.gameObject.SetActive(!CMain.s_aEnabledLayoutPack[iPackIndex]);
		
		oLockMenu.transform.Find("but_buy").GetComponent<CGfxButton>().addEventListener(ON_MOUSE_UP, this._onLockPanel, iPackIndex);
		oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>().text = settings.LAYOUT_PACK_COST[iPackIndex].ToString();
		ctl_utils.setTextProps(oLockMenu.transform.Find("coin").Find("text_coin").Find("Text").GetComponent<Text>(),"fonts/go3v2-webfont","FFFF00FF","FF6C00FF");
		
		CLayoutButton[] aLayoutButtons = _aPages[i].GetComponentsInChildren<CLayoutButton>();
		aLayoutButtons[0].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[0].GetComponent<CLayoutButton>().init("snowflake", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_SNOWFLAKE);
		
		aLayoutButtons[1].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[1].GetComponent<CLayoutButton>().init("snowman", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_SNOWMAN);
		
		aLayoutButtons[2].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[2].GetComponent<CLayoutButton>().init("umbrella", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_UMBRELLA);
		
		aLayoutButtons[3].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[3].GetComponent<CLayoutButton>().init("ice_skate", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_ICE_SKATE);
		
		aLayoutButtons[4].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[4].GetComponent<CLayoutButton>().init("hot_chocolate", DIFFICULTY_HARD, CLang.TEXT_LAYOUT_HOT_CHOCOLATE);
		
		aLayoutButtons[5].addEventListener(ON_MOUSE_UP, this._onLayoutClick);
		aLayoutButtons[5].GetComponent<CLayoutButton>().init("fir_tree", DIFFICULTY_MEDIUM, CLang.TEXT_LAYOUT_FIR_TREE);
		
	}
	
	// CALLBACK
	
	private void _onLayoutClick(object[] aParam){
		// The casts expect aParam[0] to be the layout name string and aParam[1] the difficulty
		// int; other types throw InvalidCastException.
		CMain.s_oMain.gotoGame((string) aParam[0], (int)aParam[1]);
	}
	
	private void _setLayoutActive(){
		
		// Hides every page so that only the current one stays visible.
		for(int i = 0 ; i < _aPages.Length ; i++){
			_aPages[i].gameObject.SetActive(false);
		}
		
		_aPages[_iCurPage].gameObject.SetActive(true);
		_oTypeText.text = _aPagesName[_iCurPage];
		// Example: _iCurPage 2 shows "3/6".
		_oCurPage.text = (_iCurPage+1) + "/" + _aPages.Length;
	}
	
	private void _setArrowActive(){
		_oLeftArrow.gameObject.SetActive(true);
		_oRightArrow.gameObject.SetActive(true);
		
		// With six pages, page 0 and the last page never coincide, so at most one arrow is hidden.
		if(_iCurPage == 0){
			_oLeftArrow.gameObject.SetActive(false);
		}else if(_iCurPage == _aPages.Length - 1){
			_oRightArrow.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// The index is not clamped here; staying within 0 to 5 depends on _setArrowActive hiding the
	/// left arrow on page 0 and the right arrow on the last page.
	/// </summary>
	private void _onArrow(object[] aParam){
		
		string szDirection = (string)aParam[0];
		
		if(szDirection == "left"){
			_iCurPage--;
		}else{
			_iCurPage++;
		}
		
		_setArrowActive();
		_setLayoutActive();
	}
	
	private void _onExit(object[] aParam)
	{
		CMain.s_oMain.gotoMenu();
	}

	//SHOP
	

	private void _onLockPanel(object[] aParam)
	{
		_iPackIndexSelected = (int)aParam[0];
		
		// Example: with 500 coins and a cost of 400 the confirm panel opens; with 300 coins the
		// shop opens.
		if(CMain.s_iCoins >= settings.LAYOUT_PACK_COST[_iPackIndexSelected]){

			GameObject oPanel = Instantiate(Resources.Load("prefab/ConfirmPanel")) as GameObject;
			// Confirming calls _onAcceptBuy, which charges the pack stored in _iPackIndexSelected.
			oPanel.GetComponent<CConfirmPanel>().setConfirmBut( _onAcceptBuy );
			oPanel.GetComponent<CConfirmPanel>().startScene();
			oPanel.GetComponent<CConfirmPanel>().setExplText( CLang.TEXT_SURE_BUY );
			
		}else{

			GameObject oShop = Instantiate(Resources.Load("prefab/ShopPanel")) as GameObject;
			oShop.GetComponent<CShopPanel>().startScene();
		}
	}
	
	private void _onAcceptBuy(object[] aParam){

		CMain.s_iCoins -= settings.LAYOUT_PACK_COST[_iPackIndexSelected];
		CMain.s_aEnabledLayoutPack[_iPackIndexSelected] = true;
		
		gameStateManager.setData(null);
		
		_oCurCoins.text = CMain.s_iCoins.ToString();

		// Hides the lock on the current page only, which is the page whose buy button was pressed,
		// since the buy button can only be reached on the visible page.
		_aPages[_iCurPage].Find("lock_menu").gameObject.SetActive(false);

	}
}
