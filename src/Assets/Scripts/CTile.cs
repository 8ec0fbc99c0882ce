/*
 * Drives one tile: it places the tile from layout pixels, keeps the indexes of the tiles that
 * block it on the left, right and above, and shows a highlight for selection or hint. A click on a
 * free tile selects or deselects it and tells CGame or, when the tile sits under a CHelpPanel, the
 * help panel. remove and disable fade the tile out with iTween, and the end of the fade hides it
 * and reports the removal to the same owner.
 */
using System.Collections.Generic;
using UnityEngine;

public class CTile : MonoBehaviour {
    private const float PIXELS_PER_UNIT = 72f;
    private const float TILE_HALF_WIDTH = 21.5f;
    private const float TILE_HALF_HEIGHT = 28.5f;
    private const float FADE_TIME = 0.3f;

    private int _iIndex;
    private string _szValue;
    private string _szFace;
    private bool _bSelected;
    private bool _bHint;
    private bool _bRemoving;
    private bool _bHelp;

    private List<int> _aLeftBlocks;
    private List<int> _aRightBlocks;
    private List<int> _aUpBlocks;
    private List<BlockingCell> _aBlockList;

    private SpriteRenderer _oSprite;
    private SpriteRenderer _oHighlight;

    void Awake(){
        _oSprite = GetComponent<SpriteRenderer>();
        _oHighlight = transform.Find("highlight").GetComponent<SpriteRenderer>();
        _oHighlight.gameObject.SetActive(false);
    }

    public void init(int iIndex, Vector2 pPos, string szValue, int[] aLeft, int[] aRight, int[] aUp, BlockingCell[] aBlockList, int iHeight){
        _iIndex = iIndex;
        CHelpPanel oHelp;
        // A parent with a CHelpPanel marks a tile of the help panel's example board; every report
        // then goes to the help panel instead of the game.
        _bHelp = transform.parent.gameObject.TryGetComponent(out oHelp);

        // Layout positions are pixels from the board's top left corner; the screen is 1280x720 pixels.
        float iX = CLayoutSettings.s_pBoardPos.x + pPos.x + TILE_HALF_WIDTH - 1280f/2f;
        float iY = 720f/2f - CLayoutSettings.s_pBoardPos.y - pPos.y - TILE_HALF_HEIGHT;
        transform.localPosition = new Vector3(iX/PIXELS_PER_UNIT, iY/PIXELS_PER_UNIT, -iHeight);
        // Higher layers always draw on top: height 2 at index 10 gives 298, above every height-1
        // tile (at most 144 + 143 = 287).
        _oSprite.sortingOrder = iHeight*144 + iIndex;

        activate(aBlockList, aLeft, aRight, aUp, szValue);
    }

    public void activate(BlockingCell[] aBlockList, int[] aLeft, int[] aRight, int[] aUp, string szValue){
        // Copies of the layout arrays, so removeBlock shrinks this tile's lists without changing
        // the shared layout tables.
        _aBlockList = new List<BlockingCell>(aBlockList);
        _aLeftBlocks = new List<int>(aLeft);
        _aRightBlocks = new List<int>(aRight);
        _aUpBlocks = new List<int>(aUp);

        if(szValue != string.Empty){
            // Any flower matches any flower, any season any season: their value is the suit, their face the one drawn.
            _szFace = szValue;
            // TrimEnd strips trailing digits 1 to 4, so "flower3" gets the value "flower".
            _szValue = szValue.StartsWith("flower") || szValue.StartsWith("season") ? szValue.TrimEnd('1','2','3','4') : szValue;
            _oSprite.sprite = Resources.Load("sprites/tiles/"+_szFace, typeof(Sprite)) as Sprite;
        }

        _bRemoving = false;
        _bHint = false;
        _bSelected = false;
        _fadeUpdate(1f);
        _refreshHighlight();
    }

    // A removed tile is off the board: it is never selectable again until activated.
    public bool isSelectable(){
        // Free when nothing lies on top and at least one side is open.
        return !_bRemoving && _aUpBlocks.Count == 0 && (_aLeftBlocks.Count == 0 || _aRightBlocks.Count == 0);
    }

    public void removeBlock(int iIndex){
        // Removes the index from all three lists; an index absent from a list leaves that list
        // unchanged.
        _aLeftBlocks.Remove(iIndex);
        _aRightBlocks.Remove(iIndex);
        _aUpBlocks.Remove(iIndex);
    }

    public List<BlockingCell> getBlockList(){
        return _aBlockList;
    }

    public string getValue(){
        return _szValue;
    }

    public int getIndex(){
        return _iIndex;
    }

    public Vector2 getGlobalPos(){
        return transform.position;
    }

    private void _select(){
        _bSelected = true;
        _refreshHighlight();
        CSoundManager.s_aSounds["select_tile"].Play();
    }

    // A hint showing is cleared first; the selection after.
    public void deselect(){
        if(_bHint){
            _bHint = false;
        }else{
            _bSelected = false;
        }
        _refreshHighlight();
    }

    public void showHint(){
        _bHint = true;
        _refreshHighlight();
    }

    private void _refreshHighlight(){
        _oHighlight.gameObject.SetActive(_bHint || _bSelected);
        // A hint uses the hint sprite even when the tile is also selected.
        _oHighlight.sprite = Resources.Load("sprites/tiles/"+(_bHint ? "hint" : "selected"), typeof(Sprite)) as Sprite;
    }

    public void remove(){
        CSoundManager.s_aSounds["remove_tile"].Play();
        if(_bHelp){
            // The help panel's example board frees the tiles this one blocked, as the game does.
            foreach(BlockingCell oCell in _aBlockList){
                transform.parent.Find("tile_"+oCell.index).GetComponent<CTile>().removeBlock(_iIndex);
            }
        }
        disable();
    }

    public void disable(){
        // Set before the fade, so the tile can't be clicked or paired while it fades.
        _bRemoving = true;
        _bHint = false;
        _bSelected = false;
        _refreshHighlight();
        // Fades alpha from 1 to 0 over FADE_TIME, calling _fadeUpdate at each step and _onFadeOut
        // at the end.
        iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", FADE_TIME, "onupdate", "_fadeUpdate", "oncomplete", "_onFadeOut"));
    }

    private void _fadeUpdate(float iAlpha){
        _oSprite.color = new Color(_oSprite.color.r, _oSprite.color.g, _oSprite.color.b, iAlpha);
    }

    private void _onFadeOut(){
        gameObject.SetActive(false);
        if(_bHelp){
            CHelpPanel.s_oHelp.onTileRemoved();
        }else{
            CGame.s_oGame.onTileRemoved();
        }
    }

    void OnMouseOver(){
        // OnMouseOver runs every frame the pointer is over the tile; only the frame the left
        // button goes down counts.
        if(!Input.GetMouseButtonDown(0) || !isSelectable()){
            return;
        }

        if(_bSelected){
            // Cleared first so that deselect clears the selection rather than only the hint.
            _bHint = false;
            deselect();
            if(_bHelp){
                CHelpPanel.s_oHelp.onTileDeselected();
            }else{
                CGame.s_oGame.onTileDeselected();
            }
        }else{
            _select();
            if(_bHelp){
                CHelpPanel.s_oHelp.onTileSelected(_iIndex);
            }else{
                CGame.s_oGame.onTileSelected(_iIndex);
            }
        }
    }
}
