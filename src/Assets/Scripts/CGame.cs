/*
 * Runs one tile-matching board: it deals random tile values onto the positions of the selected
 * layout, keeps the list of free matching pairs, and ends the game when the board is empty or no
 * pair is left. Tiles report clicks to onTileSelected, and a matching pair is freed from the tiles
 * it blocked and faded out. The end of each tile's fade calls onTileRemoved, which after every
 * second call rebuilds the pairs and checks for the end. Start, onShuffleBoard and onRestartBoard
 * all finish through _reset, which recomputes the pairs and restarts the timers that Update runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Two selectable tiles of equal value, making one entry of the hint list.
/// </summary>
public class Couple{
	public CTile first;
	public CTile second;

	public Couple(CTile first, CTile second){
		this.first = first;
		this.second = second;
	}
};

public class CGame : MonoBehaviour{
	
	/// <summary>
	/// Set in Start; tiles and other scripts reach the running game through it.
	/// </summary>
	public static CGame s_oGame = null;
	
	private bool _bStartGame;
	/// <summary>
	/// Seconds left for the match bonus: set to 12 on reset and after each match, counted down to 0
	/// by Update, and zeroed when a hint is shown.
	/// </summary>
	private float _iBonusTimeElaps;
	/// <summary>
	/// Play time in seconds, counted up by Update and capped at 3599.
	/// </summary>
	private float _iTimeElaps;
	private float _iStartBoardScale;
	
	/// <summary>
	/// Position in _aHintCouples of the next pair onHintReleased will show.
	/// </summary>
	private int _iCurHintIndex;
	/// <summary>
	/// Starts at _aTilesMc.Length and drops by one as each tile finishes fading; 0 means the board
	/// is cleared.
	/// </summary>
	private int _iTilesOnBoard;
	/// <summary>
	/// Fade-outs still awaited for the current pair; onTileRemoved acts when it reaches 0 and then
	/// sets it back to 2.
	/// </summary>
	private int _iContTileDisappearing;
	private int _iScore;
	
	private CInterface _oInterface;
	private Transform _oBlock;
	private Transform _oBoard;
	
	private GameObject _oEndPanel;
	
	private CTile _oFirstTileSelected;
	private CTile _oSecondTileSelected;
	
	private CTile _oFirstHintShowing;
	private CTile _oSecondHintShowing;
	
	private SpriteRenderer _oBg;
	/// <summary>
	/// Tile components by board index; the same index keys the CLayoutSettings tables and appears
	/// in BlockingCell.index and in each tile's block lists.
	/// </summary>
	private CTile[] _aTilesMc;
	private List<CTile> _aSelectableTiles;
	/// <summary>
	/// Every pair of selectable tiles with equal value, rebuilt by _storeSelectableTiles; its count
	/// is the hint number and an empty list ends the game.
	/// </summary>
	private List<Couple> _aHintCouples;
	
	private static Dictionary<string,int> sc = null;
	
	/// <summary>
	/// Board position before any fitBoard call, kept as the base that each fit offsets from.
	/// </summary>
	private Vector3 _pBoardPos;

	void Start(){
		_bStartGame = false;
		_iBonusTimeElaps = 0;
		_iTimeElaps = 0;
		_aTilesMc = new CTile[144];
		
		_aHintCouples = new List<Couple>();
		
		s_oGame = gameObject.GetComponent<CGame>();
		
		_oInterface = gameObject.transform.Find("Interface").GetComponent<CInterface>();

		_oBg = transform.Find("BG").GetComponent<SpriteRenderer>();
		// Scales a random value by 6 and floors it to choose one of the bg_game_ sprites.
		double iRand = Math.Floor(UnityEngine.Random.Range(0f,1f)*6);
		_oBg.sprite = Instantiate(Resources.Load("sprites/bg_game_"+iRand,typeof(Sprite))) as Sprite;

		_oBoard = null;

		_setLayout();
		// Deals again until the deal has at least one free matching pair; each new pass destroys
		// the previous tile objects, and _reset rebuilds _aHintCouples.
		do{
			_initTilesOnBoard();

			_reset();
		}while(_aHintCouples.Count==0);
	}
	
	private void _setLayout(){
		// Calls the CLayoutSettings setup for the selected layout name; the tables it fills are
		// read by _initTilesOnBoard and by both board resets, and a name with no case calls no
		// setup.
		switch(CMain.s_szLayoutSelected){
		case "classic":
			CLayoutSettings.initLayoutClassic();
			break;
		case "monument":
			CLayoutSettings.initLayoutMonument();
			break;
		case "pyramids":
			CLayoutSettings.initLayoutPyramids();
			break;
		case "arena":
			CLayoutSettings.initLayoutArena();
			break;
		case "arrow":
			CLayoutSettings.initLayoutArrow();
			break;
		case "circle":
			CLayoutSettings.initLayoutCircle();
			break;
		case "colossus":
			CLayoutSettings.initLayoutColossus();
			break;
		case "fighter":
			CLayoutSettings.initLayoutFighter();
			break;
		case "fir_tree":
			CLayoutSettings.initLayoutFirTree();
			break;
		case "fortress":
			CLayoutSettings.initLayoutFortress();
			break;
		case "four":
			CLayoutSettings.initLayoutFour();
			break;
		case "hanging_gardens":
			CLayoutSettings.initLayoutHangingGardens();
			break;
		case "hot_chocolate":
			CLayoutSettings.initLayoutHotChocolate();
			break;
		case "hourglass":
			CLayoutSettings.initLayoutHourglass();
			break;
		case "ice_skate":
			CLayoutSettings.initLayoutIceSkate();
			break;
		case "letters":
			CLayoutSettings.initLayoutLetters();
			break;
		case "lighthouse":
			CLayoutSettings.initLayoutLighthouse();
			break;
		case "mac":
			CLayoutSettings.initLayoutMac();
			break;
		case "mausoleum":
			CLayoutSettings.initLayoutMausoleum();
			break;
		case "temple":
			CLayoutSettings.initLayoutTemple();
			break;
		case "artemis_temple":
			CLayoutSettings.initLayoutArtemisTemple();
			break;
		case "great_pyramid":
			CLayoutSettings.initLayoutGreatPyramid();
			break;
		case "ship":
			CLayoutSettings.initLayoutShip();
			break;
		case "heart":
			CLayoutSettings.initLayoutHeart();
			break;
		case "ruins":
			CLayoutSettings.initLayoutRuins();
			break;
		case "snowflake":
			CLayoutSettings.initLayoutSnowflake();
			break;
		case "snowman":
			CLayoutSettings.initLayoutSnowman();
			break;
		case "spider":
			CLayoutSettings.initLayoutSpider();
			break;
		case "umbrella":
			CLayoutSettings.initLayoutUmbrella();
			break;
		case "the_wall":
			CLayoutSettings.initLayoutTheWall();
			break;
		case "west":
			CLayoutSettings.initLayoutWest();
			break;
		case "zeus":
			CLayoutSettings.initLayoutZeus();
			break;
		case "tiger":
			CLayoutSettings.initLayoutTiger();
			break;
		case "scorpion":
			CLayoutSettings.initLayoutScorpion();
			break;
		case "dog":
			CLayoutSettings.initLayoutDog();
			break;
		case "bird":
			CLayoutSettings.initLayoutBird();
			break;
		}
	}
	
	private void _initTilesOnBoard(){
		// 34 kinds of four copies (9 circles, 9 bamboos, 9 characters, 4 winds, 3 dragons) make
		// 136 values, plus 4 flowers and 4 seasons, for 144.
		List<string> aTilesValue = new List<string>{"circle1","circle1","circle1","circle1",
			"circle2","circle2","circle2","circle2",
			"circle3","circle3","circle3","circle3",
			"circle4","circle4","circle4","circle4",
			"circle5","circle5","circle5","circle5",
			"circle6","circle6","circle6","circle6",
			"circle7","circle7","circle7","circle7",
			"circle8","circle8","circle8","circle8",
			"circle9","circle9","circle9","circle9",
			"bamboo1","bamboo1","bamboo1","bamboo1",
			"bamboo2","bamboo2","bamboo2","bamboo2",
			"bamboo3","bamboo3","bamboo3","bamboo3",
			"bamboo4","bamboo4","bamboo4","bamboo4",
			"bamboo5","bamboo5","bamboo5","bamboo5",
			"bamboo6","bamboo6","bamboo6","bamboo6",
			"bamboo7","bamboo7","bamboo7","bamboo7",
			"bamboo8","bamboo8","bamboo8","bamboo8",
			"bamboo9","bamboo9","bamboo9","bamboo9",
			"characters1","characters1","characters1","characters1",
			"characters2","characters2","characters2","characters2",
			"characters3","characters3","characters3","characters3",
			"characters4","characters4","characters4","characters4",
			"characters5","characters5","characters5","characters5",
			"characters6","characters6","characters6","characters6",
			"characters7","characters7","characters7","characters7",
			"characters8","characters8","characters8","characters8",
			"characters9","characters9","characters9","characters9",
			"wind1","wind1","wind1","wind1",
			"wind2","wind2","wind2","wind2",
			"wind3","wind3","wind3","wind3",
			"wind4","wind4","wind4","wind4",
			"dragon1","dragon1","dragon1","dragon1",
			"dragon2","dragon2","dragon2","dragon2",
			"dragon3","dragon3","dragon3","dragon3",
			"flower1","flower2","flower3","flower4",
			"season1","season2","season3","season4"};
		
		Transform oBoardContainer = transform.Find("BoardContainer").Find("Board");
		for(int i=0;i<CLayoutSettings.s_aTilesPosition.Length;i++){
			// Draws without replacement: a random index into the values still left, which is
			// removed after use, so each listed value is dealt at most once.
			int index=(int)Math.Floor(UnityEngine.Random.Range(0f,1f)*aTilesValue.Count);
			string szValue=aTilesValue[index];
						
			// On a second pass of the deal loop in Start, the tile from the failed deal is
			// destroyed before its slot is refilled.
			if(_aTilesMc[i]!=null){
				Destroy(_aTilesMc[i].gameObject);
			}
			GameObject go = Instantiate(Resources.Load("prefab/Tile")) as GameObject;
			go.transform.SetParent(oBoardContainer);
			go.transform.name = "tile_"+i;
			_aTilesMc[i] = go.GetComponent<CTile>();
			
			// The layout tables are keyed by tile index; init places the tile and hands its
			// blocking lists to activate.
			_aTilesMc[i].init(i,
			                  CLayoutSettings.s_aTilesPosition[i],
			                  szValue,
			                  CLayoutSettings.s_aLeftBlocks[i],
			                  CLayoutSettings.s_aRightBlocks[i],
			                  CLayoutSettings.s_aUpBlocks[i],
			                  CLayoutSettings.s_aBlockingList[i],
			                  CLayoutSettings.s_aHeightTile[i]);
			
			aTilesValue.RemoveAt(index);
		}
				
		_oBoard = transform.Find("BoardContainer");

		enablePinchAndPan(CMain.s_bPanActive);
		
		// Stored before fitBoard moves the board, so every later fitBoard works from this base
		// rather than from its own last result.
		_pBoardPos = _oBoard.localPosition;
		fitBoard();

		print(ctl_utils._getMaxBounds(_oBoard.gameObject));
	}

	public void fitBoard(){
		if(_oBoard==null){
			return;
		}

		_iStartBoardScale = 1;
		// With a visible banner, the banner height and twice the vertical screen offset are taken
		// off the layout's start scale, one sixth per unit, and the board is raised by half the
		// banner height.
		if(CAdsManager.s_oAdsManager && CAdsManager.s_oAdsManager.isBannerVisible()){
			_iStartBoardScale = CLayoutSettings.s_iStartScale-(screen_manager.s_iOffsetY*2+CAdsManager.s_oAdsManager.getBannerHeight())/6;
			_oBoard.localScale = new Vector3(_iStartBoardScale,_iStartBoardScale,_iStartBoardScale);
			_oBoard.localPosition = new Vector3(_pBoardPos.x,_pBoardPos.y+CAdsManager.s_oAdsManager.getBannerHeight()/2,_pBoardPos.z);
		}else{
			// Without a banner, only the vertical offset shrinks the board, and the board goes
			// back to its stored position.
			_iStartBoardScale = CLayoutSettings.s_iStartScale-(screen_manager.s_iOffsetY*2)/6;
			_oBoard.localScale = new Vector3(_iStartBoardScale,_iStartBoardScale,_iStartBoardScale);
			_oBoard.localPosition = new Vector3(_pBoardPos.x,_pBoardPos.y,_pBoardPos.z);
		}
	}
	
	private void _reset(){
		_iScore = 0;
		_iCurHintIndex = 0;
		// A pair is two tiles, so two fade ends are awaited before onTileRemoved rechecks the
		// board.
		_iContTileDisappearing = 2;
		_iBonusTimeElaps = 12;
		// Counts every slot, including tiles still inactive after a deal.
		_iTilesOnBoard = _aTilesMc.Length;
		_iTimeElaps = 0;
		
		_oFirstTileSelected = null;
		_oSecondTileSelected = null;
		
		_oFirstHintShowing = null;
		_oSecondHintShowing = null;

		// Runs after the tiles are activated, so it sees their fresh block lists.
		_storeSelectableTiles();
		
		_bStartGame = true;
	}

	private void _calculateScore(Vector2 pBonusScorePos){
		int iScoreMultByDifficulty = CLayoutSettings.s_iScoreMultByDifficulty;
		
		// Tenths of a second left, floored: 7.35 s left gives 73, and a multiplier of 2 makes a
		// bonus of 146.
		int iBonusTimeElapsScore = (int)Math.Floor(_iBonusTimeElaps*10);
		int iBonusScore = (iScoreMultByDifficulty*iBonusTimeElapsScore);
		
		// When the bonus timer has run out, no bonus is shown.
		if(iBonusTimeElapsScore > 0){
			_oInterface.showBonusScore(iBonusScore,pBonusScorePos);
		}
		
		_iBonusTimeElaps = 12;
	}
	
	public void setScore(int iScore){
		// Adds the amount to the running score rather than replacing it.
		_iScore += iScore;
		_oInterface.setScore(_iScore);
	}
	
	public int getScore(){
		return _iScore;
	}
	
	public void _gameOver(int iCoinsEarned, int iScore, bool bWin){
		// Bonus scores still showing on screen are added to the final score, so none is lost when
		// the game ends during their display.
		int iFinalScore = iScore+getOnScreenScore();
		CMain.s_iCoins += iCoinsEarned;
		
		gameStateManager.setData(null);

		_oEndPanel = Instantiate(Resources.Load("prefab/EndPanel")) as GameObject;
		_oEndPanel.GetComponent<CEndPanel>().init(iCoinsEarned,iFinalScore,bWin,_iTimeElaps);
		_oEndPanel.GetComponent<CEndPanel>().show();
	}
	
	private void _storeSelectableTiles(){
		_aSelectableTiles = new List<CTile>();
		for(int i=0;i<_aTilesMc.Length;i++){
			// Removed tiles report as not selectable, so tiles that have faded or are fading never
			// enter the pairs.
			if(_aTilesMc[i].isSelectable()){
				_aSelectableTiles.Add(_aTilesMc[i]);
			}
		}
		
		_aHintCouples = new List<Couple>();
		
		// Every pair of equal values counts: three selectable circle1 tiles give three couples,
		// and four give six.
		for(int i=0; i<_aSelectableTiles.Count; i++){
			CTile firstTile = _aSelectableTiles[i];
			for(int j=i+1; j<_aSelectableTiles.Count; j++){
				if(firstTile.getValue()==_aSelectableTiles[j].getValue()){
					_aHintCouples.Add(new Couple(firstTile,_aSelectableTiles[j]));
				}
			}
		}

		if(_oInterface){
			_oInterface.setHintNum(_aHintCouples.Count);
		}
	}
	
	public void removeHint(){
		if(_oFirstHintShowing==null || _oSecondHintShowing==null){
			return;
		}
		
		// Input stays blocked while the pair fades; onTileRemoved hides the block after the second
		// fade ends.
		_oInterface.showBlock();
		
		//REMOVE FIRST HINT
		_checkForSimilarBlock(_oFirstHintShowing);
		// disable, unlike remove, plays no sound; the tiles this one blocked have just been freed
		// on the line before.
		_oFirstHintShowing.disable();
		
		//REMOVE SECOND HINT
		_checkForSimilarBlock(_oSecondHintShowing);
		_oSecondHintShowing.disable();
		
		_oFirstHintShowing = null;
		_oSecondHintShowing = null;

		// The couples are rebuilt after the fade, so the hint cycle starts again from the first
		// pair.
		_iCurHintIndex = 0;
	}
	
	/// <summary>
	/// Each cell of the removed tile's block list names a tile it was blocking; that tile drops the
	/// removed index from its left, right and up lists, which can make it selectable.
	/// </summary>
	private void _checkForSimilarBlock(CTile oTileRemoved){
		List<BlockingCell> aBlockList = oTileRemoved.getBlockList();
		for(int i=0;i<aBlockList.Count;i++){
			_aTilesMc[aBlockList[i].index].removeBlock(oTileRemoved.getIndex());
		}
	}
	
	private void _checkTileMatching(){
		// Values are compared, not faces, so any two flowers or any two seasons match.
		if(_oFirstTileSelected.getValue()==_oSecondTileSelected.getValue()){
			// Read before the tiles start fading; the bonus text appears at the second tile.
			Vector2 pBonusScorePos = _oSecondTileSelected.getGlobalPos();
			
			_oInterface.showBlock();
			
			_checkForSimilarBlock(_oFirstTileSelected);
			_oFirstTileSelected.remove();
			
			_checkForSimilarBlock(_oSecondTileSelected);
			_oSecondTileSelected.remove();
			
			// Only the bonus timer is scored here; _iScore itself is not changed in this method.
			_calculateScore(pBonusScorePos);
		}else{
			// Mismatched tiles are both unhighlighted, and the next click starts a new pair.
			_oFirstTileSelected.deselect();
			_oSecondTileSelected.deselect();
		}
		
		_oFirstTileSelected = null;
		_oSecondTileSelected = null;
	}
	
	public int getOnScreenScore(){
		int iTot = 0;
		// Every CBonusScore under the interface counts, whatever its state.
		CBonusScore[] aBonusScore = _oInterface.gameObject.GetComponentsInChildren<CBonusScore>();
		foreach(CBonusScore bonusScore in aBonusScore){
			iTot += bonusScore.getScore();
		}
		
		return iTot;
	}
	
	public void onTileRemoved(){
		_iTilesOnBoard--;
		_iContTileDisappearing--;
		if(_iContTileDisappearing == 0){
			_storeSelectableTiles();

			_oInterface.hideBlock();
			
			// One coin per four tiles removed: with 100 of 144 tiles left, 44 removed give 11
			// coins.
			int iCoinsEarned = (_aTilesMc.Length-_iTilesOnBoard)/4;
			if(_iTilesOnBoard==0){
				iCoinsEarned += CLayoutSettings.s_iCoinsBonusForWin;
				_gameOver(iCoinsEarned,_iScore,true);
			}else if(_aHintCouples.Count == 0){
				_gameOver(iCoinsEarned,_iScore,false);
			}
			
			// Set back after the end check, ready for the next pair.
			_iContTileDisappearing=2;
		}
	}
	
	public void onRestartBoard(object[] aParam){
		Dictionary<int, int[]> aLeftBlocks = CLayoutSettings.s_aLeftBlocks;
		Dictionary<int, int[]> aRightBlocks = CLayoutSettings.s_aRightBlocks;
		Dictionary<int, int[]> aUpBlocks = CLayoutSettings.s_aUpBlocks;
		Dictionary<int, BlockingCell[]> aBlockingList = CLayoutSettings.s_aBlockingList;
		
		for(int i=0;i<_aTilesMc.Length;i++){
			_aTilesMc[i].gameObject.SetActive(true);
			// An empty value makes activate keep each tile's face and value, so the same deal
			// returns with its layout blocking restored.
			_aTilesMc[i].activate(aBlockingList[i],aLeftBlocks[i],aRightBlocks[i],aUpBlocks[i],string.Empty);
		}
		
		_reset();

		_oInterface.setScore(_iScore);
		_oInterface.hideBlock();
	}
	
	public void onHintReleased(){
		if(_aHintCouples.Count==0){
			return;
		}
		
		// deselect clears a hint flag before a selection, so a hinted tile that is also selected
		// stays selected.
		if(_oFirstHintShowing){
			_oFirstHintShowing.deselect();
		}
		if(_oSecondHintShowing){
			_oSecondHintShowing.deselect();
		}
		
		// The couple list may have shrunk since the last hint, so an index past its end wraps to
		// 0.
		if(_iCurHintIndex>=_aHintCouples.Count){
			_iCurHintIndex=0;
		}
		
		_oFirstHintShowing = _aHintCouples[_iCurHintIndex].first;
		_oSecondHintShowing = _aHintCouples[_iCurHintIndex].second;
		
		_oFirstHintShowing.showHint();
		_oSecondHintShowing.showHint();
		
		_iCurHintIndex++;
		if(_iCurHintIndex==_aHintCouples.Count){
			_iCurHintIndex=0;
		}
		
		// A hint costs the match bonus and 10 points, with the score kept at 0 or above.
		_iBonusTimeElaps = 0;
		_iScore -= 10;
		if(_iScore<0){
			_iScore=0;
		}
		_oInterface.setScore(_iScore);
	}
	
	public void onShuffleBoard(object[] aParam){
		do{
			List<string> aTilesValue = new List<string>{"circle1","circle1","circle1","circle1",
				"circle2","circle2","circle2","circle2",
				"circle3","circle3","circle3","circle3",
				"circle4","circle4","circle4","circle4",
				"circle5","circle5","circle5","circle5",
				"circle6","circle6","circle6","circle6",
				"circle7","circle7","circle7","circle7",
				"circle8","circle8","circle8","circle8",
				"circle9","circle9","circle9","circle9",
				"bamboo1","bamboo1","bamboo1","bamboo1",
				"bamboo2","bamboo2","bamboo2","bamboo2",
				"bamboo3","bamboo3","bamboo3","bamboo3",
				"bamboo4","bamboo4","bamboo4","bamboo4",
				"bamboo5","bamboo5","bamboo5","bamboo5",
				"bamboo6","bamboo6","bamboo6","bamboo6",
				"bamboo7","bamboo7","bamboo7","bamboo7",
				"bamboo8","bamboo8","bamboo8","bamboo8",
				"bamboo9","bamboo9","bamboo9","bamboo9",
				"characters1","characters1","characters1","characters1",
				"characters2","characters2","characters2","characters2",
				"characters3","characters3","characters3","characters3",
				"characters4","characters4","characters4","characters4",
				"characters5","characters5","characters5","characters5",
				"characters6","characters6","characters6","characters6",
				"characters7","characters7","characters7","characters7",
				"characters8","characters8","characters8","characters8",
				"characters9","characters9","characters9","characters9",
				"wind1","wind1","wind1","wind1",
				"wind2","wind2","wind2","wind2",
				"wind3","wind3","wind3","wind3",
				"wind4","wind4","wind4","wind4",
				"dragon1","dragon1","dragon1","dragon1",
				"dragon2","dragon2","dragon2","dragon2",
				"dragon3","dragon3","dragon3","dragon3",
				"flower1","flower2","flower3","flower4",
				"season1","season2","season3","season4"};
			
			Dictionary<int, int[]> aLeftBlocks = CLayoutSettings.s_aLeftBlocks;
			Dictionary<int, int[]> aRightBlocks = CLayoutSettings.s_aRightBlocks;
			Dictionary<int, int[]> aUpBlocks = CLayoutSettings.s_aUpBlocks;
			Dictionary<int, BlockingCell[]> aBlockingList = CLayoutSettings.s_aBlockingList;
			
			for(int i=0;i<_aTilesMc.Length;i++){
				// Same draw without replacement as the first deal, but onto the existing tiles in
				// their layout positions.
				int index=(int)Math.Floor(UnityEngine.Random.Range(0f,1f)*aTilesValue.Count);
				string szValue=aTilesValue[index];
				
				_aTilesMc[i].gameObject.SetActive(true);
				_aTilesMc[i].activate(aBlockingList[i],aLeftBlocks[i],aRightBlocks[i],aUpBlocks[i],szValue);

				aTilesValue.RemoveAt(index);
			}
			
			// Reshuffles until at least one free pair exists; the score goes back to 0 with each
			// reset.
			_reset();
		}while(_aHintCouples.Count==0);
		
		_oInterface.setScore(_iScore);
		_oInterface.hideBlock();
	}
	
	public void onTileSelected(int iIndex){
		_oInterface.hideBlock();
		
		// Any hint showing is cleared before the click is handled.
		if(_oFirstHintShowing){
			_oFirstHintShowing.deselect();
			_oFirstHintShowing = null;
		}
		if(_oSecondHintShowing){
			_oSecondHintShowing.deselect();
			_oSecondHintShowing = null;
		}
		
		// The first click waits; the second triggers the comparison at once, which clears both
		// selections.
		if(_oFirstTileSelected==null){
			_oFirstTileSelected = _aTilesMc[iIndex];
		}else{
			_oSecondTileSelected = _aTilesMc[iIndex];
			_checkTileMatching();
		}
	}
	
	public void removeSelection(){
		if(_oFirstTileSelected){
			_oFirstTileSelected.deselect();
			_oFirstTileSelected = null;
		}
		if(_oSecondTileSelected){
			_oSecondTileSelected.deselect();
			_oSecondTileSelected = null;
		}
		
		// Shows the pan button again through the interface's static instance.
		CInterface.s_oInterface.showPanBut(true);
	}
	
	public void onTileDeselected(){
		// Only the first tile can be deselected by a click, because a second selection is compared
		// and cleared at once.
		_oFirstTileSelected = null;
	}
	
	public void enablePinchAndPan(bool bVal){
		// Switches the board's pinch-and-pan controller on or off.
		_oBoard.GetComponent<CBoardController>().enabled = bVal;
	}
	
	public void onExit(){
		// Passes null to showInterstitial, then returns to the menu.
		CAdsManager.s_oAdsManager.showInterstitial(null);
		CMain.s_oMain.gotoMenu();
	}

	public float getStartBoardScale(){
		return _iStartBoardScale;
	}
	
	public void startUpdate(){
		_bStartGame = true;
	}
	
	public void stopUpdate(){
		_bStartGame = false;
	}
	
	void Update(){
		// Timers run only while _bStartGame is set; stopUpdate and startUpdate pause and resume
		// them.
		if(_bStartGame){
			_iBonusTimeElaps -= Time.deltaTime;
			if(_iBonusTimeElaps < 0){
				_iBonusTimeElaps = 0;
			}
			_oInterface.refreshBonusTime(_iBonusTimeElaps);
			
			_iTimeElaps += Time.deltaTime;
			// 3599 seconds is 59:59, so the shown time stops there.
			if(_iTimeElaps > 3599){
				_iTimeElaps = 3599;
			}
			_oInterface.refreshTime(_iTimeElaps);
		}
	}
}
