/*
 * Shared static layout state: a start scale, a board position, tile positions and heights sized
 * 12*12 = 144, and per-index tables of int arrays and BlockingCell arrays, where each BlockingCell
 * pairs an index with a decrease amount.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class CLayoutSettings
{
	public static float 	s_iStartScale 	= 1.0f;
	public static Vector2 	s_pBoardPos 	= new Vector2(0,0);
	
	public static Vector2[] s_aTilesPosition = new Vector2[12 * 12];
	
	public static Dictionary<int, int[]> s_aUpBlocks = new Dictionary<int, int[]>();
	public static Dictionary<int, int[]> s_aLeftBlocks = new Dictionary<int, int[]>();
	public static Dictionary<int, int[]> s_aRightBlocks = new Dictionary<int, int[]>();
	public static Dictionary<int, BlockingCell[]> s_aBlockingList  = new Dictionary<int, BlockingCell[]>();
	
	public static int[]		s_aHeightTile = new int[12*12];
}

public class BlockingCell{
	
	public int index;
	public float decrease;
	
	public BlockingCell(int index, float decrease){
		this.index = index;
		this.decrease = decrease;
	}
}
