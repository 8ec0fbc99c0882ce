/*
 * Builds a help screen with an exit button, two localized text blocks and a fixed twelve-tile
 * example board that the player can try pairing on. Start wires the exit button, fills the texts
 * and calls _initHelpExample1, which instantiates the Tile prefab twelve times and hands each tile
 * its name and neighbour lists. The selection handlers hold up to two picked tiles. The second
 * pick runs _checkTileMatching, which removes both tiles on equal values or deselects both
 * otherwise, then clears the pair so the next pick starts fresh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CHelpPanel : MonoBehaviour {
    /// <summary>
    /// Assigned in Start, so it stays null until this component has started.
    /// </summary>
    public static CHelpPanel s_oHelp;

    private CTile[] _aTiles;
    private GameObject _oParent;
    /// <summary>
    /// First tile of the pending pair; null means no tile is waiting for a partner.
    /// </summary>
    private CTile _oFirstTileSelected;
    private CTile _oSecondTileSelected;

    private CTextButton _oButExit;


    // Use this for initialization
    void Start () {
        s_oHelp = GetComponent<CHelpPanel>();

        _oParent = gameObject;
        _oParent.name = "HelpPanel";

        _oButExit = transform.Find("exit_but").GetComponent<CTextButton>();
        _oButExit.addEventListener(1, _onExit);
        _oButExit.setText(CLang.TEXT_EXIT,"right");

        Text oText =  transform.Find("text_tiles").Find("Text").GetComponent<Text>();
        oText.text = CLang.TEXT_HELP_1;
        ctl_utils.setTextProps(oText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

        oText =  transform.Find("text_times").Find("Text").GetComponent<Text>();
        oText.text = CLang.TEXT_HELP_2;
        ctl_utils.setTextProps(oText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");


        _initHelpExample1();

        
    }
	
    private void _onExit(object[] aParam){
        // Destroying the panel also destroys the example tiles, because _initHelpExample1 parents
        // them under this object.
        Destroy(gameObject); 
    }

    private void _initHelpExample1(){
        // Each list below has one entry per tile and is read with the same loop index i, so every
        // list must hold twelve entries in tile order.
        List<string> aTileName = new List<string>() {"circle1", "circle1", "season3",  "characters4", "circle8", "bamboo4",  "characters1", "circle1",   "characters5", "wind1", "wind3", "dragon1" }; 
        List<BlockingCell[]> aBlockingSide = new List<BlockingCell[]>() {
            new BlockingCell[1] {new BlockingCell(1, 1.0f) },          //0 up
            new BlockingCell[1] {new BlockingCell(2, 1.0f) },          //1 right
            new BlockingCell[2] {new BlockingCell(1, 1.0f), new BlockingCell(3, 1.0f)},          //2 down
            new BlockingCell[1] {new BlockingCell(2, 1.0f) },          //3 left
            new BlockingCell[1] {new BlockingCell(5, 1.0f) },          //4 up
            new BlockingCell[1] {new BlockingCell(6, 1.0f) },          //5 right
            new BlockingCell[2] {new BlockingCell(5, 1.0f), new BlockingCell(7, 1.0f)},          //6 down
            new BlockingCell[1] {new BlockingCell(6, 1.0f) },          //7 left
            new BlockingCell[1] {new BlockingCell(9, 1.0f) },          //8 up
            new BlockingCell[1] {new BlockingCell(10, 1.0f) },          //9 right
            new BlockingCell[2] {new BlockingCell(9, 1.0f), new BlockingCell(11, 1.0f)},          //10 down
            new BlockingCell[1] {new BlockingCell(10, 1.0f) }          //11 left
        }; 
        // Tile 1 lists tile 0 and tile 2 lists tile 1, while the tiles at the row ends list none;
        // the pattern repeats for each row of four with the indices shifted by 4.
        List<int[]> aUp = new List<int[]>() {
            new int[0], 
            new int[1] {0}, 
            new int[1] {1}, 
            new int[0], 

            new int[0], 
            new int[1] {4}, 
            new int[1] {5}, 
            new int[0], 

            new int[0], 
            new int[1] {8}, 
            new int[1] {9}, 
            new int[0]
        }; 
        // Mirrors aUp: tile 1 lists 2 and tile 2 lists 3, so each of the two middle tiles of a row
        // points to the next index.
        List<int[]> aDown = new List<int[]>() {
            new int[0],
            new int[1] {2}, 
            new int[1] {3}, 
            new int[0], 

            new int[0], 
            new int[1] {6}, 
            new int[1] {7}, 
            new int[0], 

            new int[0], 
            new int[1] {10}, 
            new int[1] {11}, 
            new int[0]
        }; 
        // Every tile receives an empty list here.
        List<int[]> aOn = new List<int[]>() {
            new int[0],
            new int[0], 
            new int[0], 
            new int[0], 

            new int[0], 
            new int[0], 
            new int[0], 
            new int[0], 

            new int[0], 
            new int[0], 
            new int[0], 
            new int[0]
        }; 

        // Layout origin: the loop advances x by 30 for each tile and, after every fourth tile,
        // resets x to 380 and moves y down by 41.
        int iX =380;
        int iY =50;
        
        _aTiles = new CTile[12];
        for(int i=0; i<12; i++){
            Vector2 pPos = new Vector2(iX, iY);

            GameObject oTile = Instantiate(Resources.Load("prefab/Tile")) as GameObject; 
            oTile.transform.SetParent(gameObject.transform);
            oTile.transform.name = "tile_"+ i;

            _aTiles[i] = oTile.GetComponent<CTile>();
            _aTiles[i].init(i, pPos, aTileName[i], aUp[i], aDown[i], aOn[i], aBlockingSide[i], 1);
         
             // i%4 == 3 marks the last tile of a row: tiles 0 to 3 sit at x 380, 410, 440, 470
             // with y 50, tile 4 starts a new row at x 380, y 91, and tile 8 at y 132.
             if( i%4 == 3){
                iX =380;
                iY +=41;
            }else{
                iX +=30;
            }
        }
    } 
   
  

    /// <summary>
    /// iIndex indexes _aTiles, so it must lie in 0 to 11. With no pending tile the call stores one;
    /// otherwise it completes the pair and checks it at once.
    /// </summary>
    public void onTileSelected(int iIndex){
        if(_oFirstTileSelected == null){
            _oFirstTileSelected = _aTiles[iIndex];
            
        }else{
            _oSecondTileSelected = _aTiles[iIndex];
            _checkTileMatching();
        }
        
    }
    
    /// <summary>
    /// Clears only the pending first tile; the second slot is already null outside
    /// _checkTileMatching.
    /// </summary>
    public void onTileDeselected(){
        _oFirstTileSelected = null;
    }
    
    public void onTileRemoved(){
    }
    
    private void _checkTileMatching(){
        // The match compares getValue() results, not tile names or indices.
        if(_oFirstTileSelected.getValue() == _oSecondTileSelected.getValue()){
            _oFirstTileSelected.remove();
            _oSecondTileSelected.remove();
        }else{
            _oFirstTileSelected.deselect();
            _oSecondTileSelected.deselect();
        }
        
        // Both slots are reset after either outcome, so the next selection begins a new pair.
        _oFirstTileSelected = null;
        _oSecondTileSelected = null;
    }

}
