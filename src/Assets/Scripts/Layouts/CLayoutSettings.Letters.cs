/*
 * Fills the static layout tables of CLayoutSettings with one fixed board of 144 tiles stacked in
 * four layers. It also sets a few board-wide values, including a start scale that shrinks on
 * screens narrower than 16:9. A tile is an index from 0 to 143, and that index names the same tile
 * in s_aTilesPosition, s_aUpBlocks, s_aLeftBlocks, s_aRightBlocks, s_aBlockingList and
 * s_aHeightTile. The up, left and right arrays name the tiles lying above or beside a tile, and
 * s_aBlockingList holds the reverse view of those same links. The method only writes these tables,
 * filling every index from 0 to 143 in each of them.
 */
using UnityEngine;

public static partial class CLayoutSettings
{
	/// <summary>
	/// Every value is set by direct assignment, so a second call overwrites the same slots with the
	/// same data. The one exception is s_iStartScale, which is written only on narrow screens and
	/// otherwise keeps the value it held before the call. The static arrays written here must
	/// already exist and have at least 144 slots, because indices reach 143. A null array throws
	/// NullReferenceException, and a shorter one throws IndexOutOfRangeException at the first write
	/// past its end.
	/// </summary>
	public static void initLayoutLetters()
	{
		// The board offset (70, 70), the score multiplier and the coin bonus are fixed for this
		// layout and replace whatever the fields held before. None of these assignments reads
		// another field, so their order relative to the tile tables below makes no difference.
		s_pBoardPos = new Vector2(70f, 70f);
		s_iScoreMultByDifficulty = 1;
		s_iCoinsBonusForWin = 10;
		// Both sides are cast to float so the division is not integer division, which would turn
		// 1920 / 1080 into 1 instead of about 1.78. If Screen.height were 0, float division yields
		// Infinity or NaN. The comparison below is then false, and the scale is left unchanged.
		float iAspect = (float)Screen.width / (float)Screen.height;
		// 1.7777778 is 16/9. A 1024x768 screen gives 1.333, which is below it, so it takes the
		// smaller start scale. A 1920x1080 screen gives 1.7777778, which is not below it. Wider
		// screens such as 2340x1080 (about 2.17) skip the branch too.
		if (iAspect < 1.7777778f)
		{
			// There is no else branch, so on 16:9 or wider screens this field is neither set nor
			// reset here and keeps its earlier value.
			s_iStartScale = 0.85f;
		}
		// These are layer 0 positions, indices 0 to 44. Neighbouring tiles sit 43 units apart
		// across (21.5, 64.5, 107.5) and 57 units apart down (0, 57, 114 … 456). The index order
		// inside a layer follows neither rows nor columns: tile 0 is (21.5, 0), tile 1 is (21.5,
		// 57) and tile 2 is (64.5, 0). Neighbours therefore come from the block arrays, not from
		// index arithmetic within a layer.
		s_aTilesPosition[0] = new Vector2(21.5f, 0f);
		s_aTilesPosition[1] = new Vector2(21.5f, 57f);
		s_aTilesPosition[2] = new Vector2(64.5f, 0f);
		s_aTilesPosition[3] = new Vector2(21.5f, 114f);
		s_aTilesPosition[4] = new Vector2(107.5f, 0f);
		s_aTilesPosition[5] = new Vector2(21.5f, 171f);
		s_aTilesPosition[6] = new Vector2(21.5f, 228f);
		s_aTilesPosition[7] = new Vector2(150.5f, 57f);
		s_aTilesPosition[8] = new Vector2(21.5f, 285f);
		s_aTilesPosition[9] = new Vector2(21.5f, 342f);
		s_aTilesPosition[10] = new Vector2(193.5f, 114f);
		s_aTilesPosition[11] = new Vector2(21.5f, 399f);
		// Three columns of nine tiles each run from y 0 to y 456 on layer 0: x 21.5 (tiles 0, 1,
		// 3, 5, 6, 8, 9, 11, 13), x 301 (12, 15, 19, 24, 26, 27, 29, 30, 35) and x 645 (36 to 44).
		// The remaining tiles fill the gaps between those columns.
		s_aTilesPosition[12] = new Vector2(301f, 0f);
		s_aTilesPosition[13] = new Vector2(21.5f, 456f);
		s_aTilesPosition[14] = new Vector2(236.5f, 171f);
		s_aTilesPosition[15] = new Vector2(301f, 57f);
		s_aTilesPosition[16] = new Vector2(344f, 0f);
		s_aTilesPosition[17] = new Vector2(64.5f, 456f);
		s_aTilesPosition[18] = new Vector2(236.5f, 228f);
		s_aTilesPosition[19] = new Vector2(301f, 114f);
		s_aTilesPosition[20] = new Vector2(107.5f, 456f);
		s_aTilesPosition[21] = new Vector2(150.5f, 399f);
		s_aTilesPosition[22] = new Vector2(193.5f, 342f);
		s_aTilesPosition[23] = new Vector2(236.5f, 285f);
		s_aTilesPosition[24] = new Vector2(301f, 171f);
		s_aTilesPosition[25] = new Vector2(387f, 57f);
		s_aTilesPosition[26] = new Vector2(301f, 228f);
		s_aTilesPosition[27] = new Vector2(301f, 285f);
		s_aTilesPosition[28] = new Vector2(430f, 114f);
		s_aTilesPosition[29] = new Vector2(301f, 342f);
		s_aTilesPosition[30] = new Vector2(301f, 399f);
		s_aTilesPosition[31] = new Vector2(473f, 171f);
		s_aTilesPosition[32] = new Vector2(516f, 114f);
		s_aTilesPosition[33] = new Vector2(559f, 57f);
		s_aTilesPosition[34] = new Vector2(602f, 0f);
		s_aTilesPosition[35] = new Vector2(301f, 456f);
		s_aTilesPosition[36] = new Vector2(645f, 0f);
		s_aTilesPosition[37] = new Vector2(645f, 57f);
		s_aTilesPosition[38] = new Vector2(645f, 114f);
		s_aTilesPosition[39] = new Vector2(645f, 171f);
		s_aTilesPosition[40] = new Vector2(645f, 228f);
		s_aTilesPosition[41] = new Vector2(645f, 285f);
		s_aTilesPosition[42] = new Vector2(645f, 342f);
		s_aTilesPosition[43] = new Vector2(645f, 399f);
		s_aTilesPosition[44] = new Vector2(645f, 456f);
		// These are layer 1 positions, indices 45 to 89. Tile i + 45 sits at tile i's position
		// shifted by (-6, -8), so each layer-1 tile stacks on exactly one layer-0 tile. For
		// example, tile 0 at (21.5, 0) becomes tile 45 at (15.5, -8), and tile 44 at (645, 456)
		// becomes tile 89 at (639, 448). The top row gets a negative y of -8, which is stored as
		// it is.
		s_aTilesPosition[45] = new Vector2(15.5f, -8f);
		s_aTilesPosition[46] = new Vector2(15.5f, 49f);
		s_aTilesPosition[47] = new Vector2(58.5f, -8f);
		s_aTilesPosition[48] = new Vector2(15.5f, 106f);
		s_aTilesPosition[49] = new Vector2(101.5f, -8f);
		s_aTilesPosition[50] = new Vector2(15.5f, 163f);
		s_aTilesPosition[51] = new Vector2(15.5f, 220f);
		s_aTilesPosition[52] = new Vector2(144.5f, 49f);
		s_aTilesPosition[53] = new Vector2(15.5f, 277f);
		s_aTilesPosition[54] = new Vector2(15.5f, 334f);
		s_aTilesPosition[55] = new Vector2(187.5f, 106f);
		s_aTilesPosition[56] = new Vector2(15.5f, 391f);
		s_aTilesPosition[57] = new Vector2(295f, -8f);
		s_aTilesPosition[58] = new Vector2(15.5f, 448f);
		s_aTilesPosition[59] = new Vector2(230.5f, 163f);
		s_aTilesPosition[60] = new Vector2(295f, 49f);
		s_aTilesPosition[61] = new Vector2(338f, -8f);
		s_aTilesPosition[62] = new Vector2(58.5f, 448f);
		s_aTilesPosition[63] = new Vector2(230.5f, 220f);
		s_aTilesPosition[64] = new Vector2(295f, 106f);
		s_aTilesPosition[65] = new Vector2(101.5f, 448f);
		s_aTilesPosition[66] = new Vector2(144.5f, 391f);
		s_aTilesPosition[67] = new Vector2(187.5f, 334f);
		s_aTilesPosition[68] = new Vector2(230.5f, 277f);
		s_aTilesPosition[69] = new Vector2(295f, 163f);
		s_aTilesPosition[70] = new Vector2(381f, 49f);
		s_aTilesPosition[71] = new Vector2(295f, 220f);
		s_aTilesPosition[72] = new Vector2(295f, 277f);
		s_aTilesPosition[73] = new Vector2(424f, 106f);
		s_aTilesPosition[74] = new Vector2(295f, 334f);
		s_aTilesPosition[75] = new Vector2(295f, 391f);
		s_aTilesPosition[76] = new Vector2(467f, 163f);
		s_aTilesPosition[77] = new Vector2(510f, 106f);
		s_aTilesPosition[78] = new Vector2(553f, 49f);
		s_aTilesPosition[79] = new Vector2(596f, -8f);
		s_aTilesPosition[80] = new Vector2(295f, 448f);
		s_aTilesPosition[81] = new Vector2(639f, -8f);
		s_aTilesPosition[82] = new Vector2(639f, 49f);
		s_aTilesPosition[83] = new Vector2(639f, 106f);
		s_aTilesPosition[84] = new Vector2(639f, 163f);
		s_aTilesPosition[85] = new Vector2(639f, 220f);
		s_aTilesPosition[86] = new Vector2(639f, 277f);
		s_aTilesPosition[87] = new Vector2(639f, 334f);
		s_aTilesPosition[88] = new Vector2(639f, 391f);
		s_aTilesPosition[89] = new Vector2(639f, 448f);
		// Layer 2, indices 90 to 134, applies a further (-6, -8) shift. Tile 90 is (9.5, -16),
		// which is tile 45 moved once more and tile 0 moved twice. So for every i from 0 to 44,
		// tile i + 90 lies over tile i + 45, which lies over tile i.
		s_aTilesPosition[90] = new Vector2(9.5f, -16f);
		s_aTilesPosition[91] = new Vector2(9.5f, 41f);
		s_aTilesPosition[92] = new Vector2(52.5f, -16f);
		s_aTilesPosition[93] = new Vector2(9.5f, 98f);
		s_aTilesPosition[94] = new Vector2(95.5f, -16f);
		s_aTilesPosition[95] = new Vector2(9.5f, 155f);
		s_aTilesPosition[96] = new Vector2(9.5f, 212f);
		s_aTilesPosition[97] = new Vector2(138.5f, 41f);
		s_aTilesPosition[98] = new Vector2(9.5f, 269f);
		s_aTilesPosition[99] = new Vector2(9.5f, 326f);
		s_aTilesPosition[100] = new Vector2(181.5f, 98f);
		s_aTilesPosition[101] = new Vector2(9.5f, 383f);
		s_aTilesPosition[102] = new Vector2(289f, -16f);
		s_aTilesPosition[103] = new Vector2(9.5f, 440f);
		s_aTilesPosition[104] = new Vector2(224.5f, 155f);
		s_aTilesPosition[105] = new Vector2(289f, 41f);
		s_aTilesPosition[106] = new Vector2(332f, -16f);
		s_aTilesPosition[107] = new Vector2(52.5f, 440f);
		s_aTilesPosition[108] = new Vector2(224.5f, 212f);
		s_aTilesPosition[109] = new Vector2(289f, 98f);
		s_aTilesPosition[110] = new Vector2(95.5f, 440f);
		s_aTilesPosition[111] = new Vector2(138.5f, 383f);
		s_aTilesPosition[112] = new Vector2(181.5f, 326f);
		s_aTilesPosition[113] = new Vector2(224.5f, 269f);
		s_aTilesPosition[114] = new Vector2(289f, 155f);
		s_aTilesPosition[115] = new Vector2(375f, 41f);
		s_aTilesPosition[116] = new Vector2(289f, 212f);
		s_aTilesPosition[117] = new Vector2(289f, 269f);
		s_aTilesPosition[118] = new Vector2(418f, 98f);
		s_aTilesPosition[119] = new Vector2(289f, 326f);
		s_aTilesPosition[120] = new Vector2(289f, 383f);
		s_aTilesPosition[121] = new Vector2(461f, 155f);
		s_aTilesPosition[122] = new Vector2(504f, 98f);
		s_aTilesPosition[123] = new Vector2(547f, 41f);
		s_aTilesPosition[124] = new Vector2(590f, -16f);
		s_aTilesPosition[125] = new Vector2(289f, 440f);
		s_aTilesPosition[126] = new Vector2(633f, -16f);
		s_aTilesPosition[127] = new Vector2(633f, 41f);
		s_aTilesPosition[128] = new Vector2(633f, 98f);
		s_aTilesPosition[129] = new Vector2(633f, 155f);
		s_aTilesPosition[130] = new Vector2(633f, 212f);
		s_aTilesPosition[131] = new Vector2(633f, 269f);
		s_aTilesPosition[132] = new Vector2(633f, 326f);
		s_aTilesPosition[133] = new Vector2(633f, 383f);
		s_aTilesPosition[134] = new Vector2(633f, 440f);
		// Layer 3, indices 135 to 143, holds only nine tiles, and most of them sit halfway between
		// two layer-2 rows. Tile 135 at (3.5, 175.5), shifted back by (6, 8), lands at (9.5,
		// 183.5). That is midway between tile 95 at y 155 and tile 96 at y 212, so it rests on
		// both. These are the pairs named in the top-layer entries of s_aUpBlocks and
		// s_aBlockingList below.
		s_aTilesPosition[135] = new Vector2(3.5f, 175.5f);
		s_aTilesPosition[136] = new Vector2(3.5f, 232.5f);
		// Tile 137 does not straddle two rows. (218.5, 204) plus (6, 8) gives (224.5, 212),
		// exactly tile 108's position, so it covers that one tile only.
		s_aTilesPosition[137] = new Vector2(218.5f, 204f);
		// Tiles 138 to 140 straddle half-rows on the x 289 column of layer 2. 138 covers 109 and
		// 114, 139 covers 114 and 116, and 140 covers 116 and 117. That leaves 114 and 116 each
		// under two top tiles.
		s_aTilesPosition[138] = new Vector2(283f, 118.5f);
		s_aTilesPosition[139] = new Vector2(283f, 175.5f);
		s_aTilesPosition[140] = new Vector2(283f, 232.5f);
		// Tiles 141 to 143 repeat the same half-row pattern on the x 633 column, over 128 and 129,
		// 129 and 130, and 130 and 131.
		s_aTilesPosition[141] = new Vector2(627f, 118.5f);
		s_aTilesPosition[142] = new Vector2(627f, 175.5f);
		s_aTilesPosition[143] = new Vector2(627f, 232.5f);
		// s_aUpBlocks[i] lists the tiles lying directly on top of tile i, one layer higher. For
		// every tile in layers 0 and 1 it holds the single index i + 45, for example 0 → 45 and 45
		// → 90. A layer-2 entry points into the top layer only where a top tile covers it.
		s_aUpBlocks[0] = new int[]
		{
			45
		};
		// An empty array, not null, marks "no neighbour on this side". Every slot of the three
		// block tables therefore holds an array, and a foreach over an unlinked side simply runs
		// zero times.
		s_aLeftBlocks[0] = new int[0];
		s_aRightBlocks[0] = new int[0];
		s_aUpBlocks[1] = new int[]
		{
			46
		};
		s_aLeftBlocks[1] = new int[0];
		s_aRightBlocks[1] = new int[0];
		s_aUpBlocks[2] = new int[]
		{
			47
		};
		// new int[1] is a one-element array whose element defaults to 0, so tile 2's left
		// neighbour is tile 0. That matches the positions, since tile 0 at (21.5, 0) sits 43 units
		// left of tile 2 at (64.5, 0), and it matches the BlockingCell(2, 1f) entry in
		// s_aBlockingList[0].
		s_aLeftBlocks[2] = new int[1];
		// Tile 4 at (107.5, 0) is the right neighbour, so tile 2 has a tile on each side in its
		// row. Side links exist for only six tiles in this layout: 2, 17, 47, 62, 92 and 107.
		// Every other tile gets empty left and right arrays.
		s_aRightBlocks[2] = new int[]
		{
			4
		};
		s_aUpBlocks[3] = new int[]
		{
			48
		};
		s_aLeftBlocks[3] = new int[0];
		s_aRightBlocks[3] = new int[0];
		s_aUpBlocks[4] = new int[]
		{
			49
		};
		s_aLeftBlocks[4] = new int[0];
		s_aRightBlocks[4] = new int[0];
		s_aUpBlocks[5] = new int[]
		{
			50
		};
		s_aLeftBlocks[5] = new int[0];
		s_aRightBlocks[5] = new int[0];
		s_aUpBlocks[6] = new int[]
		{
			51
		};
		s_aLeftBlocks[6] = new int[0];
		s_aRightBlocks[6] = new int[0];
		s_aUpBlocks[7] = new int[]
		{
			52
		};
		s_aLeftBlocks[7] = new int[0];
		s_aRightBlocks[7] = new int[0];
		s_aUpBlocks[8] = new int[]
		{
			53
		};
		s_aLeftBlocks[8] = new int[0];
		s_aRightBlocks[8] = new int[0];
		s_aUpBlocks[9] = new int[]
		{
			54
		};
		s_aLeftBlocks[9] = new int[0];
		s_aRightBlocks[9] = new int[0];
		s_aUpBlocks[10] = new int[]
		{
			55
		};
		s_aLeftBlocks[10] = new int[0];
		s_aRightBlocks[10] = new int[0];
		s_aUpBlocks[11] = new int[]
		{
			56
		};
		s_aLeftBlocks[11] = new int[0];
		s_aRightBlocks[11] = new int[0];
		s_aUpBlocks[12] = new int[]
		{
			57
		};
		s_aLeftBlocks[12] = new int[0];
		s_aRightBlocks[12] = new int[0];
		s_aUpBlocks[13] = new int[]
		{
			58
		};
		s_aLeftBlocks[13] = new int[0];
		s_aRightBlocks[13] = new int[0];
		s_aUpBlocks[14] = new int[]
		{
			59
		};
		s_aLeftBlocks[14] = new int[0];
		s_aRightBlocks[14] = new int[0];
		s_aUpBlocks[15] = new int[]
		{
			60
		};
		s_aLeftBlocks[15] = new int[0];
		s_aRightBlocks[15] = new int[0];
		s_aUpBlocks[16] = new int[]
		{
			61
		};
		s_aLeftBlocks[16] = new int[0];
		s_aRightBlocks[16] = new int[0];
		// Tile 17 at (64.5, 456) is tile 2's counterpart on the bottom row. Like every layer-0
		// tile, it points up to the tile 45 indices higher, here 62.
		s_aUpBlocks[17] = new int[]
		{
			62
		};
		// Tile 13 at (21.5, 456) is 43 units left of tile 17, and tile 20 at (107.5, 456) is 43
		// units right of it. Both are on the same bottom row.
		s_aLeftBlocks[17] = new int[]
		{
			13
		};
		s_aRightBlocks[17] = new int[]
		{
			20
		};
		s_aUpBlocks[18] = new int[]
		{
			63
		};
		s_aLeftBlocks[18] = new int[0];
		s_aRightBlocks[18] = new int[0];
		s_aUpBlocks[19] = new int[]
		{
			64
		};
		s_aLeftBlocks[19] = new int[0];
		s_aRightBlocks[19] = new int[0];
		s_aUpBlocks[20] = new int[]
		{
			65
		};
		s_aLeftBlocks[20] = new int[0];
		s_aRightBlocks[20] = new int[0];
		s_aUpBlocks[21] = new int[]
		{
			66
		};
		s_aLeftBlocks[21] = new int[0];
		s_aRightBlocks[21] = new int[0];
		s_aUpBlocks[22] = new int[]
		{
			67
		};
		s_aLeftBlocks[22] = new int[0];
		s_aRightBlocks[22] = new int[0];
		s_aUpBlocks[23] = new int[]
		{
			68
		};
		s_aLeftBlocks[23] = new int[0];
		s_aRightBlocks[23] = new int[0];
		s_aUpBlocks[24] = new int[]
		{
			69
		};
		s_aLeftBlocks[24] = new int[0];
		s_aRightBlocks[24] = new int[0];
		s_aUpBlocks[25] = new int[]
		{
			70
		};
		s_aLeftBlocks[25] = new int[0];
		s_aRightBlocks[25] = new int[0];
		s_aUpBlocks[26] = new int[]
		{
			71
		};
		s_aLeftBlocks[26] = new int[0];
		s_aRightBlocks[26] = new int[0];
		s_aUpBlocks[27] = new int[]
		{
			72
		};
		s_aLeftBlocks[27] = new int[0];
		s_aRightBlocks[27] = new int[0];
		s_aUpBlocks[28] = new int[]
		{
			73
		};
		s_aLeftBlocks[28] = new int[0];
		s_aRightBlocks[28] = new int[0];
		s_aUpBlocks[29] = new int[]
		{
			74
		};
		s_aLeftBlocks[29] = new int[0];
		s_aRightBlocks[29] = new int[0];
		s_aUpBlocks[30] = new int[]
		{
			75
		};
		s_aLeftBlocks[30] = new int[0];
		s_aRightBlocks[30] = new int[0];
		s_aUpBlocks[31] = new int[]
		{
			76
		};
		s_aLeftBlocks[31] = new int[0];
		s_aRightBlocks[31] = new int[0];
		s_aUpBlocks[32] = new int[]
		{
			77
		};
		s_aLeftBlocks[32] = new int[0];
		s_aRightBlocks[32] = new int[0];
		s_aUpBlocks[33] = new int[]
		{
			78
		};
		s_aLeftBlocks[33] = new int[0];
		s_aRightBlocks[33] = new int[0];
		s_aUpBlocks[34] = new int[]
		{
			79
		};
		s_aLeftBlocks[34] = new int[0];
		s_aRightBlocks[34] = new int[0];
		s_aUpBlocks[35] = new int[]
		{
			80
		};
		s_aLeftBlocks[35] = new int[0];
		s_aRightBlocks[35] = new int[0];
		s_aUpBlocks[36] = new int[]
		{
			81
		};
		s_aLeftBlocks[36] = new int[0];
		s_aRightBlocks[36] = new int[0];
		s_aUpBlocks[37] = new int[]
		{
			82
		};
		s_aLeftBlocks[37] = new int[0];
		s_aRightBlocks[37] = new int[0];
		s_aUpBlocks[38] = new int[]
		{
			83
		};
		s_aLeftBlocks[38] = new int[0];
		s_aRightBlocks[38] = new int[0];
		s_aUpBlocks[39] = new int[]
		{
			84
		};
		s_aLeftBlocks[39] = new int[0];
		s_aRightBlocks[39] = new int[0];
		s_aUpBlocks[40] = new int[]
		{
			85
		};
		s_aLeftBlocks[40] = new int[0];
		s_aRightBlocks[40] = new int[0];
		s_aUpBlocks[41] = new int[]
		{
			86
		};
		s_aLeftBlocks[41] = new int[0];
		s_aRightBlocks[41] = new int[0];
		s_aUpBlocks[42] = new int[]
		{
			87
		};
		s_aLeftBlocks[42] = new int[0];
		s_aRightBlocks[42] = new int[0];
		s_aUpBlocks[43] = new int[]
		{
			88
		};
		s_aLeftBlocks[43] = new int[0];
		s_aRightBlocks[43] = new int[0];
		s_aUpBlocks[44] = new int[]
		{
			89
		};
		s_aLeftBlocks[44] = new int[0];
		s_aRightBlocks[44] = new int[0];
		// From here the layer-1 tiles point up to i + 45 in the same way, from 45 → 90 through to
		// 89 → 134. That way every layer-1 tile has exactly one tile above it.
		s_aUpBlocks[45] = new int[]
		{
			90
		};
		s_aLeftBlocks[45] = new int[0];
		s_aRightBlocks[45] = new int[0];
		s_aUpBlocks[46] = new int[]
		{
			91
		};
		s_aLeftBlocks[46] = new int[0];
		s_aRightBlocks[46] = new int[0];
		s_aUpBlocks[47] = new int[]
		{
			92
		};
		// Tile 47 is tile 2 one layer up. Its side neighbours, 45 and 49, are the layer-1 copies
		// of tiles 0 and 4. Each side link on layer 0 is repeated on layers 1 and 2 with all three
		// indices shifted by 45.
		s_aLeftBlocks[47] = new int[]
		{
			45
		};
		s_aRightBlocks[47] = new int[]
		{
			49
		};
		s_aUpBlocks[48] = new int[]
		{
			93
		};
		s_aLeftBlocks[48] = new int[0];
		s_aRightBlocks[48] = new int[0];
		s_aUpBlocks[49] = new int[]
		{
			94
		};
		s_aLeftBlocks[49] = new int[0];
		s_aRightBlocks[49] = new int[0];
		s_aUpBlocks[50] = new int[]
		{
			95
		};
		s_aLeftBlocks[50] = new int[0];
		s_aRightBlocks[50] = new int[0];
		s_aUpBlocks[51] = new int[]
		{
			96
		};
		s_aLeftBlocks[51] = new int[0];
		s_aRightBlocks[51] = new int[0];
		s_aUpBlocks[52] = new int[]
		{
			97
		};
		s_aLeftBlocks[52] = new int[0];
		s_aRightBlocks[52] = new int[0];
		s_aUpBlocks[53] = new int[]
		{
			98
		};
		s_aLeftBlocks[53] = new int[0];
		s_aRightBlocks[53] = new int[0];
		s_aUpBlocks[54] = new int[]
		{
			99
		};
		s_aLeftBlocks[54] = new int[0];
		s_aRightBlocks[54] = new int[0];
		s_aUpBlocks[55] = new int[]
		{
			100
		};
		s_aLeftBlocks[55] = new int[0];
		s_aRightBlocks[55] = new int[0];
		s_aUpBlocks[56] = new int[]
		{
			101
		};
		s_aLeftBlocks[56] = new int[0];
		s_aRightBlocks[56] = new int[0];
		s_aUpBlocks[57] = new int[]
		{
			102
		};
		s_aLeftBlocks[57] = new int[0];
		s_aRightBlocks[57] = new int[0];
		s_aUpBlocks[58] = new int[]
		{
			103
		};
		s_aLeftBlocks[58] = new int[0];
		s_aRightBlocks[58] = new int[0];
		s_aUpBlocks[59] = new int[]
		{
			104
		};
		s_aLeftBlocks[59] = new int[0];
		s_aRightBlocks[59] = new int[0];
		s_aUpBlocks[60] = new int[]
		{
			105
		};
		s_aLeftBlocks[60] = new int[0];
		s_aRightBlocks[60] = new int[0];
		s_aUpBlocks[61] = new int[]
		{
			106
		};
		s_aLeftBlocks[61] = new int[0];
		s_aRightBlocks[61] = new int[0];
		s_aUpBlocks[62] = new int[]
		{
			107
		};
		// Tile 62 sits above tile 17 and takes 58 and 65 as its side neighbours, the layer-1
		// copies of 13 and 20.
		s_aLeftBlocks[62] = new int[]
		{
			58
		};
		s_aRightBlocks[62] = new int[]
		{
			65
		};
		s_aUpBlocks[63] = new int[]
		{
			108
		};
		s_aLeftBlocks[63] = new int[0];
		s_aRightBlocks[63] = new int[0];
		s_aUpBlocks[64] = new int[]
		{
			109
		};
		s_aLeftBlocks[64] = new int[0];
		s_aRightBlocks[64] = new int[0];
		s_aUpBlocks[65] = new int[]
		{
			110
		};
		s_aLeftBlocks[65] = new int[0];
		s_aRightBlocks[65] = new int[0];
		s_aUpBlocks[66] = new int[]
		{
			111
		};
		s_aLeftBlocks[66] = new int[0];
		s_aRightBlocks[66] = new int[0];
		s_aUpBlocks[67] = new int[]
		{
			112
		};
		s_aLeftBlocks[67] = new int[0];
		s_aRightBlocks[67] = new int[0];
		s_aUpBlocks[68] = new int[]
		{
			113
		};
		s_aLeftBlocks[68] = new int[0];
		s_aRightBlocks[68] = new int[0];
		s_aUpBlocks[69] = new int[]
		{
			114
		};
		s_aLeftBlocks[69] = new int[0];
		s_aRightBlocks[69] = new int[0];
		s_aUpBlocks[70] = new int[]
		{
			115
		};
		s_aLeftBlocks[70] = new int[0];
		s_aRightBlocks[70] = new int[0];
		s_aUpBlocks[71] = new int[]
		{
			116
		};
		s_aLeftBlocks[71] = new int[0];
		s_aRightBlocks[71] = new int[0];
		s_aUpBlocks[72] = new int[]
		{
			117
		};
		s_aLeftBlocks[72] = new int[0];
		s_aRightBlocks[72] = new int[0];
		s_aUpBlocks[73] = new int[]
		{
			118
		};
		s_aLeftBlocks[73] = new int[0];
		s_aRightBlocks[73] = new int[0];
		s_aUpBlocks[74] = new int[]
		{
			119
		};
		s_aLeftBlocks[74] = new int[0];
		s_aRightBlocks[74] = new int[0];
		s_aUpBlocks[75] = new int[]
		{
			120
		};
		s_aLeftBlocks[75] = new int[0];
		s_aRightBlocks[75] = new int[0];
		s_aUpBlocks[76] = new int[]
		{
			121
		};
		s_aLeftBlocks[76] = new int[0];
		s_aRightBlocks[76] = new int[0];
		s_aUpBlocks[77] = new int[]
		{
			122
		};
		s_aLeftBlocks[77] = new int[0];
		s_aRightBlocks[77] = new int[0];
		s_aUpBlocks[78] = new int[]
		{
			123
		};
		s_aLeftBlocks[78] = new int[0];
		s_aRightBlocks[78] = new int[0];
		s_aUpBlocks[79] = new int[]
		{
			124
		};
		s_aLeftBlocks[79] = new int[0];
		s_aRightBlocks[79] = new int[0];
		s_aUpBlocks[80] = new int[]
		{
			125
		};
		s_aLeftBlocks[80] = new int[0];
		s_aRightBlocks[80] = new int[0];
		s_aUpBlocks[81] = new int[]
		{
			126
		};
		s_aLeftBlocks[81] = new int[0];
		s_aRightBlocks[81] = new int[0];
		s_aUpBlocks[82] = new int[]
		{
			127
		};
		s_aLeftBlocks[82] = new int[0];
		s_aRightBlocks[82] = new int[0];
		s_aUpBlocks[83] = new int[]
		{
			128
		};
		s_aLeftBlocks[83] = new int[0];
		s_aRightBlocks[83] = new int[0];
		s_aUpBlocks[84] = new int[]
		{
			129
		};
		s_aLeftBlocks[84] = new int[0];
		s_aRightBlocks[84] = new int[0];
		s_aUpBlocks[85] = new int[]
		{
			130
		};
		s_aLeftBlocks[85] = new int[0];
		s_aRightBlocks[85] = new int[0];
		s_aUpBlocks[86] = new int[]
		{
			131
		};
		s_aLeftBlocks[86] = new int[0];
		s_aRightBlocks[86] = new int[0];
		s_aUpBlocks[87] = new int[]
		{
			132
		};
		s_aLeftBlocks[87] = new int[0];
		s_aRightBlocks[87] = new int[0];
		s_aUpBlocks[88] = new int[]
		{
			133
		};
		s_aLeftBlocks[88] = new int[0];
		s_aRightBlocks[88] = new int[0];
		s_aUpBlocks[89] = new int[]
		{
			134
		};
		s_aLeftBlocks[89] = new int[0];
		s_aRightBlocks[89] = new int[0];
		// Layer 2 starts here. Only twelve layer-2 tiles have a top tile over them, because layer
		// 3 holds just nine tiles. All the rest, like tiles 90 and 91, get empty up arrays.
		s_aUpBlocks[90] = new int[0];
		s_aLeftBlocks[90] = new int[0];
		s_aRightBlocks[90] = new int[0];
		s_aUpBlocks[91] = new int[0];
		s_aLeftBlocks[91] = new int[0];
		s_aRightBlocks[91] = new int[0];
		s_aUpBlocks[92] = new int[0];
		// Tile 92 keeps the same side pair one layer higher: 90 on the left and 94 on the right,
		// each 45 above 45 and 49.
		s_aLeftBlocks[92] = new int[]
		{
			90
		};
		s_aRightBlocks[92] = new int[]
		{
			94
		};
		s_aUpBlocks[93] = new int[0];
		s_aLeftBlocks[93] = new int[0];
		s_aRightBlocks[93] = new int[0];
		s_aUpBlocks[94] = new int[0];
		s_aLeftBlocks[94] = new int[0];
		s_aRightBlocks[94] = new int[0];
		// Tile 95 at (9.5, 155) is covered only by 135, which straddles the half-row between it
		// and tile 96.
		s_aUpBlocks[95] = new int[]
		{
			135
		};
		s_aLeftBlocks[95] = new int[0];
		s_aRightBlocks[95] = new int[0];
		// Tile 96 at (9.5, 212) lies under the lower half of 135 and the upper half of 136, so it
		// has two up entries. Tile 98 below it is covered by 136 alone.
		s_aUpBlocks[96] = new int[]
		{
			135,
			136
		};
		s_aLeftBlocks[96] = new int[0];
		s_aRightBlocks[96] = new int[0];
		s_aUpBlocks[97] = new int[0];
		s_aLeftBlocks[97] = new int[0];
		s_aRightBlocks[97] = new int[0];
		s_aUpBlocks[98] = new int[]
		{
			136
		};
		s_aLeftBlocks[98] = new int[0];
		s_aRightBlocks[98] = new int[0];
		s_aUpBlocks[99] = new int[0];
		s_aLeftBlocks[99] = new int[0];
		s_aRightBlocks[99] = new int[0];
		s_aUpBlocks[100] = new int[0];
		s_aLeftBlocks[100] = new int[0];
		s_aRightBlocks[100] = new int[0];
		s_aUpBlocks[101] = new int[0];
		s_aLeftBlocks[101] = new int[0];
		s_aRightBlocks[101] = new int[0];
		s_aUpBlocks[102] = new int[0];
		s_aLeftBlocks[102] = new int[0];
		s_aRightBlocks[102] = new int[0];
		s_aUpBlocks[103] = new int[0];
		s_aLeftBlocks[103] = new int[0];
		s_aRightBlocks[103] = new int[0];
		s_aUpBlocks[104] = new int[0];
		s_aLeftBlocks[104] = new int[0];
		s_aRightBlocks[104] = new int[0];
		s_aUpBlocks[105] = new int[0];
		s_aLeftBlocks[105] = new int[0];
		s_aRightBlocks[105] = new int[0];
		s_aUpBlocks[106] = new int[0];
		s_aLeftBlocks[106] = new int[0];
		s_aRightBlocks[106] = new int[0];
		s_aUpBlocks[107] = new int[0];
		// Tile 107 takes 103 and 110 as its side neighbours, the layer-2 copies of 58 and 65,
		// completing the same side triple on all three lower layers.
		s_aLeftBlocks[107] = new int[]
		{
			103
		};
		s_aRightBlocks[107] = new int[]
		{
			110
		};
		// Tile 108 is the single tile under 137, since 137 sits exactly over it rather than
		// straddling two rows.
		s_aUpBlocks[108] = new int[]
		{
			137
		};
		s_aLeftBlocks[108] = new int[0];
		s_aRightBlocks[108] = new int[0];
		// On the x 289 column, tile 109 is the topmost tile with a cover and is under 138 only.
		// Tiles 114 and 116 below each carry two top tiles, and 117 carries only 140.
		s_aUpBlocks[109] = new int[]
		{
			138
		};
		s_aLeftBlocks[109] = new int[0];
		s_aRightBlocks[109] = new int[0];
		s_aUpBlocks[110] = new int[0];
		s_aLeftBlocks[110] = new int[0];
		s_aRightBlocks[110] = new int[0];
		s_aUpBlocks[111] = new int[0];
		s_aLeftBlocks[111] = new int[0];
		s_aRightBlocks[111] = new int[0];
		s_aUpBlocks[112] = new int[0];
		s_aLeftBlocks[112] = new int[0];
		s_aRightBlocks[112] = new int[0];
		s_aUpBlocks[113] = new int[0];
		s_aLeftBlocks[113] = new int[0];
		s_aRightBlocks[113] = new int[0];
		// Tile 114 at (289, 155) lies under the lower half of 138 and the upper half of 139.
		s_aUpBlocks[114] = new int[]
		{
			138,
			139
		};
		s_aLeftBlocks[114] = new int[0];
		s_aRightBlocks[114] = new int[0];
		s_aUpBlocks[115] = new int[0];
		s_aLeftBlocks[115] = new int[0];
		s_aRightBlocks[115] = new int[0];
		s_aUpBlocks[116] = new int[]
		{
			139,
			140
		};
		s_aLeftBlocks[116] = new int[0];
		s_aRightBlocks[116] = new int[0];
		s_aUpBlocks[117] = new int[]
		{
			140
		};
		s_aLeftBlocks[117] = new int[0];
		s_aRightBlocks[117] = new int[0];
		s_aUpBlocks[118] = new int[0];
		s_aLeftBlocks[118] = new int[0];
		s_aRightBlocks[118] = new int[0];
		s_aUpBlocks[119] = new int[0];
		s_aLeftBlocks[119] = new int[0];
		s_aRightBlocks[119] = new int[0];
		s_aUpBlocks[120] = new int[0];
		s_aLeftBlocks[120] = new int[0];
		s_aRightBlocks[120] = new int[0];
		s_aUpBlocks[121] = new int[0];
		s_aLeftBlocks[121] = new int[0];
		s_aRightBlocks[121] = new int[0];
		s_aUpBlocks[122] = new int[0];
		s_aLeftBlocks[122] = new int[0];
		s_aRightBlocks[122] = new int[0];
		s_aUpBlocks[123] = new int[0];
		s_aLeftBlocks[123] = new int[0];
		s_aRightBlocks[123] = new int[0];
		s_aUpBlocks[124] = new int[0];
		s_aLeftBlocks[124] = new int[0];
		s_aRightBlocks[124] = new int[0];
		s_aUpBlocks[125] = new int[0];
		s_aLeftBlocks[125] = new int[0];
		s_aRightBlocks[125] = new int[0];
		s_aUpBlocks[126] = new int[0];
		s_aLeftBlocks[126] = new int[0];
		s_aRightBlocks[126] = new int[0];
		s_aUpBlocks[127] = new int[0];
		s_aLeftBlocks[127] = new int[0];
		s_aRightBlocks[127] = new int[0];
		// On the x 633 column, 128 has top tile 141, 129 has 141 and 142, 130 has 142 and 143, and
		// 131 has 143. Tiles 126, 127 and 132 to 134 stay uncovered.
		s_aUpBlocks[128] = new int[]
		{
			141
		};
		s_aLeftBlocks[128] = new int[0];
		s_aRightBlocks[128] = new int[0];
		s_aUpBlocks[129] = new int[]
		{
			141,
			142
		};
		s_aLeftBlocks[129] = new int[0];
		s_aRightBlocks[129] = new int[0];
		s_aUpBlocks[130] = new int[]
		{
			142,
			143
		};
		s_aLeftBlocks[130] = new int[0];
		s_aRightBlocks[130] = new int[0];
		s_aUpBlocks[131] = new int[]
		{
			143
		};
		s_aLeftBlocks[131] = new int[0];
		s_aRightBlocks[131] = new int[0];
		s_aUpBlocks[132] = new int[0];
		s_aLeftBlocks[132] = new int[0];
		s_aRightBlocks[132] = new int[0];
		s_aUpBlocks[133] = new int[0];
		s_aLeftBlocks[133] = new int[0];
		s_aRightBlocks[133] = new int[0];
		s_aUpBlocks[134] = new int[0];
		s_aLeftBlocks[134] = new int[0];
		s_aRightBlocks[134] = new int[0];
		// Top-layer tiles 135 to 143 have nothing above or beside them in this layout, so all
		// three of their arrays are empty.
		s_aUpBlocks[135] = new int[0];
		s_aLeftBlocks[135] = new int[0];
		s_aRightBlocks[135] = new int[0];
		s_aUpBlocks[136] = new int[0];
		s_aLeftBlocks[136] = new int[0];
		s_aRightBlocks[136] = new int[0];
		s_aUpBlocks[137] = new int[0];
		s_aLeftBlocks[137] = new int[0];
		s_aRightBlocks[137] = new int[0];
		s_aUpBlocks[138] = new int[0];
		s_aLeftBlocks[138] = new int[0];
		s_aRightBlocks[138] = new int[0];
		s_aUpBlocks[139] = new int[0];
		s_aLeftBlocks[139] = new int[0];
		s_aRightBlocks[139] = new int[0];
		s_aUpBlocks[140] = new int[0];
		s_aLeftBlocks[140] = new int[0];
		s_aRightBlocks[140] = new int[0];
		s_aUpBlocks[141] = new int[0];
		s_aLeftBlocks[141] = new int[0];
		s_aRightBlocks[141] = new int[0];
		s_aUpBlocks[142] = new int[0];
		s_aLeftBlocks[142] = new int[0];
		s_aRightBlocks[142] = new int[0];
		s_aUpBlocks[143] = new int[0];
		s_aLeftBlocks[143] = new int[0];
		s_aRightBlocks[143] = new int[0];
		// s_aBlockingList[j] is the reverse of the three block tables: it names, as
		// BlockingCell(k, 1f), every tile k whose up, left or right array contains j. Tile 0 is
		// named only in tile 2's left array, so its list is just tile 2. Tile 0's own up link to
		// 45 appears in s_aBlockingList[45] instead. Every entry in this method passes 1f as the
		// second argument.
		s_aBlockingList[0] = new BlockingCell[]
		{
			new BlockingCell(2, 1f)
		};
		// Tile 1 is named in no tile's up, left or right array, so it gets an empty BlockingCell
		// array. Its own link up to 46 is listed under 46.
		s_aBlockingList[1] = new BlockingCell[0];
		s_aBlockingList[2] = new BlockingCell[0];
		s_aBlockingList[3] = new BlockingCell[0];
		// Tile 4 is named once, as tile 2's right neighbour. This is the mirror of
		// s_aRightBlocks[2] = { 4 }.
		s_aBlockingList[4] = new BlockingCell[]
		{
			new BlockingCell(2, 1f)
		};
		s_aBlockingList[5] = new BlockingCell[0];
		s_aBlockingList[6] = new BlockingCell[0];
		s_aBlockingList[7] = new BlockingCell[0];
		s_aBlockingList[8] = new BlockingCell[0];
		s_aBlockingList[9] = new BlockingCell[0];
		s_aBlockingList[10] = new BlockingCell[0];
		s_aBlockingList[11] = new BlockingCell[0];
		s_aBlockingList[12] = new BlockingCell[0];
		// Tiles 13 and 20 are each named by tile 17, which holds 13 as its left neighbour and 20
		// as its right. This mirrors the entries for tiles 0 and 4 above.
		s_aBlockingList[13] = new BlockingCell[]
		{
			new BlockingCell(17, 1f)
		};
		s_aBlockingList[14] = new BlockingCell[0];
		s_aBlockingList[15] = new BlockingCell[0];
		s_aBlockingList[16] = new BlockingCell[0];
		s_aBlockingList[17] = new BlockingCell[0];
		s_aBlockingList[18] = new BlockingCell[0];
		s_aBlockingList[19] = new BlockingCell[0];
		s_aBlockingList[20] = new BlockingCell[]
		{
			new BlockingCell(17, 1f)
		};
		s_aBlockingList[21] = new BlockingCell[0];
		s_aBlockingList[22] = new BlockingCell[0];
		s_aBlockingList[23] = new BlockingCell[0];
		s_aBlockingList[24] = new BlockingCell[0];
		s_aBlockingList[25] = new BlockingCell[0];
		s_aBlockingList[26] = new BlockingCell[0];
		s_aBlockingList[27] = new BlockingCell[0];
		s_aBlockingList[28] = new BlockingCell[0];
		s_aBlockingList[29] = new BlockingCell[0];
		s_aBlockingList[30] = new BlockingCell[0];
		s_aBlockingList[31] = new BlockingCell[0];
		s_aBlockingList[32] = new BlockingCell[0];
		s_aBlockingList[33] = new BlockingCell[0];
		s_aBlockingList[34] = new BlockingCell[0];
		s_aBlockingList[35] = new BlockingCell[0];
		s_aBlockingList[36] = new BlockingCell[0];
		s_aBlockingList[37] = new BlockingCell[0];
		s_aBlockingList[38] = new BlockingCell[0];
		s_aBlockingList[39] = new BlockingCell[0];
		s_aBlockingList[40] = new BlockingCell[0];
		s_aBlockingList[41] = new BlockingCell[0];
		s_aBlockingList[42] = new BlockingCell[0];
		s_aBlockingList[43] = new BlockingCell[0];
		s_aBlockingList[44] = new BlockingCell[0];
		// From index 45 upward, each tile j with j − 45 below it is named by that tile, since
		// s_aUpBlocks[j − 45] is { j }. The side-linked tiles add a second entry. Tile 45 lists 0,
		// whose up tile is 45, and 47, whose left neighbour is 45.
		s_aBlockingList[45] = new BlockingCell[]
		{
			new BlockingCell(0, 1f),
			new BlockingCell(47, 1f)
		};
		s_aBlockingList[46] = new BlockingCell[]
		{
			new BlockingCell(1, 1f)
		};
		s_aBlockingList[47] = new BlockingCell[]
		{
			new BlockingCell(2, 1f)
		};
		s_aBlockingList[48] = new BlockingCell[]
		{
			new BlockingCell(3, 1f)
		};
		// Tile 49 lists 4, which has 49 above it, and 47, which has 49 as its right neighbour.
		s_aBlockingList[49] = new BlockingCell[]
		{
			new BlockingCell(4, 1f),
			new BlockingCell(47, 1f)
		};
		s_aBlockingList[50] = new BlockingCell[]
		{
			new BlockingCell(5, 1f)
		};
		s_aBlockingList[51] = new BlockingCell[]
		{
			new BlockingCell(6, 1f)
		};
		s_aBlockingList[52] = new BlockingCell[]
		{
			new BlockingCell(7, 1f)
		};
		s_aBlockingList[53] = new BlockingCell[]
		{
			new BlockingCell(8, 1f)
		};
		s_aBlockingList[54] = new BlockingCell[]
		{
			new BlockingCell(9, 1f)
		};
		s_aBlockingList[55] = new BlockingCell[]
		{
			new BlockingCell(10, 1f)
		};
		s_aBlockingList[56] = new BlockingCell[]
		{
			new BlockingCell(11, 1f)
		};
		s_aBlockingList[57] = new BlockingCell[]
		{
			new BlockingCell(12, 1f)
		};
		// Tiles 58 and 65 list 62 for the same reason that 45 and 49 list 47, while 62 itself
		// lists only tile 17 beneath it.
		s_aBlockingList[58] = new BlockingCell[]
		{
			new BlockingCell(13, 1f),
			new BlockingCell(62, 1f)
		};
		s_aBlockingList[59] = new BlockingCell[]
		{
			new BlockingCell(14, 1f)
		};
		s_aBlockingList[60] = new BlockingCell[]
		{
			new BlockingCell(15, 1f)
		};
		s_aBlockingList[61] = new BlockingCell[]
		{
			new BlockingCell(16, 1f)
		};
		s_aBlockingList[62] = new BlockingCell[]
		{
			new BlockingCell(17, 1f)
		};
		s_aBlockingList[63] = new BlockingCell[]
		{
			new BlockingCell(18, 1f)
		};
		s_aBlockingList[64] = new BlockingCell[]
		{
			new BlockingCell(19, 1f)
		};
		s_aBlockingList[65] = new BlockingCell[]
		{
			new BlockingCell(20, 1f),
			new BlockingCell(62, 1f)
		};
		s_aBlockingList[66] = new BlockingCell[]
		{
			new BlockingCell(21, 1f)
		};
		s_aBlockingList[67] = new BlockingCell[]
		{
			new BlockingCell(22, 1f)
		};
		s_aBlockingList[68] = new BlockingCell[]
		{
			new BlockingCell(23, 1f)
		};
		s_aBlockingList[69] = new BlockingCell[]
		{
			new BlockingCell(24, 1f)
		};
		s_aBlockingList[70] = new BlockingCell[]
		{
			new BlockingCell(25, 1f)
		};
		s_aBlockingList[71] = new BlockingCell[]
		{
			new BlockingCell(26, 1f)
		};
		s_aBlockingList[72] = new BlockingCell[]
		{
			new BlockingCell(27, 1f)
		};
		s_aBlockingList[73] = new BlockingCell[]
		{
			new BlockingCell(28, 1f)
		};
		s_aBlockingList[74] = new BlockingCell[]
		{
			new BlockingCell(29, 1f)
		};
		s_aBlockingList[75] = new BlockingCell[]
		{
			new BlockingCell(30, 1f)
		};
		s_aBlockingList[76] = new BlockingCell[]
		{
			new BlockingCell(31, 1f)
		};
		s_aBlockingList[77] = new BlockingCell[]
		{
			new BlockingCell(32, 1f)
		};
		s_aBlockingList[78] = new BlockingCell[]
		{
			new BlockingCell(33, 1f)
		};
		s_aBlockingList[79] = new BlockingCell[]
		{
			new BlockingCell(34, 1f)
		};
		s_aBlockingList[80] = new BlockingCell[]
		{
			new BlockingCell(35, 1f)
		};
		s_aBlockingList[81] = new BlockingCell[]
		{
			new BlockingCell(36, 1f)
		};
		s_aBlockingList[82] = new BlockingCell[]
		{
			new BlockingCell(37, 1f)
		};
		s_aBlockingList[83] = new BlockingCell[]
		{
			new BlockingCell(38, 1f)
		};
		s_aBlockingList[84] = new BlockingCell[]
		{
			new BlockingCell(39, 1f)
		};
		s_aBlockingList[85] = new BlockingCell[]
		{
			new BlockingCell(40, 1f)
		};
		s_aBlockingList[86] = new BlockingCell[]
		{
			new BlockingCell(41, 1f)
		};
		s_aBlockingList[87] = new BlockingCell[]
		{
			new BlockingCell(42, 1f)
		};
		s_aBlockingList[88] = new BlockingCell[]
		{
			new BlockingCell(43, 1f)
		};
		s_aBlockingList[89] = new BlockingCell[]
		{
			new BlockingCell(44, 1f)
		};
		// Layer-2 lists repeat the shape one layer up. Tile 90 lists 45 below it and 92 beside it,
		// and tile 94 lists 49 and 92.
		s_aBlockingList[90] = new BlockingCell[]
		{
			new BlockingCell(45, 1f),
			new BlockingCell(92, 1f)
		};
		s_aBlockingList[91] = new BlockingCell[]
		{
			new BlockingCell(46, 1f)
		};
		s_aBlockingList[92] = new BlockingCell[]
		{
			new BlockingCell(47, 1f)
		};
		s_aBlockingList[93] = new BlockingCell[]
		{
			new BlockingCell(48, 1f)
		};
		s_aBlockingList[94] = new BlockingCell[]
		{
			new BlockingCell(49, 1f),
			new BlockingCell(92, 1f)
		};
		s_aBlockingList[95] = new BlockingCell[]
		{
			new BlockingCell(50, 1f)
		};
		s_aBlockingList[96] = new BlockingCell[]
		{
			new BlockingCell(51, 1f)
		};
		s_aBlockingList[97] = new BlockingCell[]
		{
			new BlockingCell(52, 1f)
		};
		s_aBlockingList[98] = new BlockingCell[]
		{
			new BlockingCell(53, 1f)
		};
		s_aBlockingList[99] = new BlockingCell[]
		{
			new BlockingCell(54, 1f)
		};
		s_aBlockingList[100] = new BlockingCell[]
		{
			new BlockingCell(55, 1f)
		};
		s_aBlockingList[101] = new BlockingCell[]
		{
			new BlockingCell(56, 1f)
		};
		s_aBlockingList[102] = new BlockingCell[]
		{
			new BlockingCell(57, 1f)
		};
		// Tiles 103 and 110 each list tile 107 as the tile they sit beside, plus the layer-1 tile
		// below them.
		s_aBlockingList[103] = new BlockingCell[]
		{
			new BlockingCell(58, 1f),
			new BlockingCell(107, 1f)
		};
		s_aBlockingList[104] = new BlockingCell[]
		{
			new BlockingCell(59, 1f)
		};
		s_aBlockingList[105] = new BlockingCell[]
		{
			new BlockingCell(60, 1f)
		};
		s_aBlockingList[106] = new BlockingCell[]
		{
			new BlockingCell(61, 1f)
		};
		s_aBlockingList[107] = new BlockingCell[]
		{
			new BlockingCell(62, 1f)
		};
		s_aBlockingList[108] = new BlockingCell[]
		{
			new BlockingCell(63, 1f)
		};
		s_aBlockingList[109] = new BlockingCell[]
		{
			new BlockingCell(64, 1f)
		};
		s_aBlockingList[110] = new BlockingCell[]
		{
			new BlockingCell(65, 1f),
			new BlockingCell(107, 1f)
		};
		s_aBlockingList[111] = new BlockingCell[]
		{
			new BlockingCell(66, 1f)
		};
		s_aBlockingList[112] = new BlockingCell[]
		{
			new BlockingCell(67, 1f)
		};
		s_aBlockingList[113] = new BlockingCell[]
		{
			new BlockingCell(68, 1f)
		};
		s_aBlockingList[114] = new BlockingCell[]
		{
			new BlockingCell(69, 1f)
		};
		s_aBlockingList[115] = new BlockingCell[]
		{
			new BlockingCell(70, 1f)
		};
		s_aBlockingList[116] = new BlockingCell[]
		{
			new BlockingCell(71, 1f)
		};
		s_aBlockingList[117] = new BlockingCell[]
		{
			new BlockingCell(72, 1f)
		};
		s_aBlockingList[118] = new BlockingCell[]
		{
			new BlockingCell(73, 1f)
		};
		s_aBlockingList[119] = new BlockingCell[]
		{
			new BlockingCell(74, 1f)
		};
		s_aBlockingList[120] = new BlockingCell[]
		{
			new BlockingCell(75, 1f)
		};
		s_aBlockingList[121] = new BlockingCell[]
		{
			new BlockingCell(76, 1f)
		};
		s_aBlockingList[122] = new BlockingCell[]
		{
			new BlockingCell(77, 1f)
		};
		s_aBlockingList[123] = new BlockingCell[]
		{
			new BlockingCell(78, 1f)
		};
		s_aBlockingList[124] = new BlockingCell[]
		{
			new BlockingCell(79, 1f)
		};
		s_aBlockingList[125] = new BlockingCell[]
		{
			new BlockingCell(80, 1f)
		};
		s_aBlockingList[126] = new BlockingCell[]
		{
			new BlockingCell(81, 1f)
		};
		s_aBlockingList[127] = new BlockingCell[]
		{
			new BlockingCell(82, 1f)
		};
		s_aBlockingList[128] = new BlockingCell[]
		{
			new BlockingCell(83, 1f)
		};
		s_aBlockingList[129] = new BlockingCell[]
		{
			new BlockingCell(84, 1f)
		};
		s_aBlockingList[130] = new BlockingCell[]
		{
			new BlockingCell(85, 1f)
		};
		s_aBlockingList[131] = new BlockingCell[]
		{
			new BlockingCell(86, 1f)
		};
		s_aBlockingList[132] = new BlockingCell[]
		{
			new BlockingCell(87, 1f)
		};
		s_aBlockingList[133] = new BlockingCell[]
		{
			new BlockingCell(88, 1f)
		};
		s_aBlockingList[134] = new BlockingCell[]
		{
			new BlockingCell(89, 1f)
		};
		// Top-layer lists hold the two tiles each straddling tile rests on, mirroring s_aUpBlocks.
		// 135 is named by 95 and 96, and 136 by 96 and 98. Tile 96 therefore appears in both
		// lists.
		s_aBlockingList[135] = new BlockingCell[]
		{
			new BlockingCell(95, 1f),
			new BlockingCell(96, 1f)
		};
		s_aBlockingList[136] = new BlockingCell[]
		{
			new BlockingCell(96, 1f),
			new BlockingCell(98, 1f)
		};
		// Tile 137 is named only by 108, because it covers that single tile.
		s_aBlockingList[137] = new BlockingCell[]
		{
			new BlockingCell(108, 1f)
		};
		// Tiles 138, 139 and 140 list overlapping pairs down the x 289 column: 109 and 114, then
		// 114 and 116, then 116 and 117.
		s_aBlockingList[138] = new BlockingCell[]
		{
			new BlockingCell(109, 1f),
			new BlockingCell(114, 1f)
		};
		s_aBlockingList[139] = new BlockingCell[]
		{
			new BlockingCell(114, 1f),
			new BlockingCell(116, 1f)
		};
		s_aBlockingList[140] = new BlockingCell[]
		{
			new BlockingCell(116, 1f),
			new BlockingCell(117, 1f)
		};
		// Tiles 141, 142 and 143 list the overlapping pairs 128 and 129, 129 and 130, and 130 and
		// 131 down the x 633 column.
		s_aBlockingList[141] = new BlockingCell[]
		{
			new BlockingCell(128, 1f),
			new BlockingCell(129, 1f)
		};
		s_aBlockingList[142] = new BlockingCell[]
		{
			new BlockingCell(129, 1f),
			new BlockingCell(130, 1f)
		};
		s_aBlockingList[143] = new BlockingCell[]
		{
			new BlockingCell(130, 1f),
			new BlockingCell(131, 1f)
		};
		// s_aHeightTile gives each tile's layer: 0 for indices 0–44, 1 for 45–89, 2 for 90–134 and
		// 3 for 135–143. This matches the (-6, -8) shift per layer in s_aTilesPosition and the i +
		// 45 up links. Moving a tile to another layer means changing its height, position, block
		// arrays and blocking lists together so the tables stay in step.
		s_aHeightTile[0] = 0;
		s_aHeightTile[1] = 0;
		s_aHeightTile[2] = 0;
		s_aHeightTile[3] = 0;
		s_aHeightTile[4] = 0;
		s_aHeightTile[5] = 0;
		s_aHeightTile[6] = 0;
		s_aHeightTile[7] = 0;
		s_aHeightTile[8] = 0;
		s_aHeightTile[9] = 0;
		s_aHeightTile[10] = 0;
		s_aHeightTile[11] = 0;
		s_aHeightTile[12] = 0;
		s_aHeightTile[13] = 0;
		s_aHeightTile[14] = 0;
		s_aHeightTile[15] = 0;
		s_aHeightTile[16] = 0;
		s_aHeightTile[17] = 0;
		s_aHeightTile[18] = 0;
		s_aHeightTile[19] = 0;
		s_aHeightTile[20] = 0;
		s_aHeightTile[21] = 0;
		s_aHeightTile[22] = 0;
		s_aHeightTile[23] = 0;
		s_aHeightTile[24] = 0;
		s_aHeightTile[25] = 0;
		s_aHeightTile[26] = 0;
		s_aHeightTile[27] = 0;
		s_aHeightTile[28] = 0;
		s_aHeightTile[29] = 0;
		s_aHeightTile[30] = 0;
		s_aHeightTile[31] = 0;
		s_aHeightTile[32] = 0;
		s_aHeightTile[33] = 0;
		s_aHeightTile[34] = 0;
		s_aHeightTile[35] = 0;
		s_aHeightTile[36] = 0;
		s_aHeightTile[37] = 0;
		s_aHeightTile[38] = 0;
		s_aHeightTile[39] = 0;
		s_aHeightTile[40] = 0;
		s_aHeightTile[41] = 0;
		s_aHeightTile[42] = 0;
		s_aHeightTile[43] = 0;
		s_aHeightTile[44] = 0;
		// Layer 1 begins at index 45, the first tile that has another tile beneath it in
		// s_aUpBlocks.
		s_aHeightTile[45] = 1;
		s_aHeightTile[46] = 1;
		s_aHeightTile[47] = 1;
		s_aHeightTile[48] = 1;
		s_aHeightTile[49] = 1;
		s_aHeightTile[50] = 1;
		s_aHeightTile[51] = 1;
		s_aHeightTile[52] = 1;
		s_aHeightTile[53] = 1;
		s_aHeightTile[54] = 1;
		s_aHeightTile[55] = 1;
		s_aHeightTile[56] = 1;
		s_aHeightTile[57] = 1;
		s_aHeightTile[58] = 1;
		s_aHeightTile[59] = 1;
		s_aHeightTile[60] = 1;
		s_aHeightTile[61] = 1;
		s_aHeightTile[62] = 1;
		s_aHeightTile[63] = 1;
		s_aHeightTile[64] = 1;
		s_aHeightTile[65] = 1;
		s_aHeightTile[66] = 1;
		s_aHeightTile[67] = 1;
		s_aHeightTile[68] = 1;
		s_aHeightTile[69] = 1;
		s_aHeightTile[70] = 1;
		s_aHeightTile[71] = 1;
		s_aHeightTile[72] = 1;
		s_aHeightTile[73] = 1;
		s_aHeightTile[74] = 1;
		s_aHeightTile[75] = 1;
		s_aHeightTile[76] = 1;
		s_aHeightTile[77] = 1;
		s_aHeightTile[78] = 1;
		s_aHeightTile[79] = 1;
		s_aHeightTile[80] = 1;
		s_aHeightTile[81] = 1;
		s_aHeightTile[82] = 1;
		s_aHeightTile[83] = 1;
		s_aHeightTile[84] = 1;
		s_aHeightTile[85] = 1;
		s_aHeightTile[86] = 1;
		s_aHeightTile[87] = 1;
		s_aHeightTile[88] = 1;
		s_aHeightTile[89] = 1;
		// Layer 2 begins at index 90, one more 45-step up, matching the second (-6, -8) shift in
		// the positions.
		s_aHeightTile[90] = 2;
		s_aHeightTile[91] = 2;
		s_aHeightTile[92] = 2;
		s_aHeightTile[93] = 2;
		s_aHeightTile[94] = 2;
		s_aHeightTile[95] = 2;
		s_aHeightTile[96] = 2;
		s_aHeightTile[97] = 2;
		s_aHeightTile[98] = 2;
		s_aHeightTile[99] = 2;
		s_aHeightTile[100] = 2;
		s_aHeightTile[101] = 2;
		s_aHeightTile[102] = 2;
		s_aHeightTile[103] = 2;
		s_aHeightTile[104] = 2;
		s_aHeightTile[105] = 2;
		s_aHeightTile[106] = 2;
		s_aHeightTile[107] = 2;
		s_aHeightTile[108] = 2;
		s_aHeightTile[109] = 2;
		s_aHeightTile[110] = 2;
		s_aHeightTile[111] = 2;
		s_aHeightTile[112] = 2;
		s_aHeightTile[113] = 2;
		s_aHeightTile[114] = 2;
		s_aHeightTile[115] = 2;
		s_aHeightTile[116] = 2;
		s_aHeightTile[117] = 2;
		s_aHeightTile[118] = 2;
		s_aHeightTile[119] = 2;
		s_aHeightTile[120] = 2;
		s_aHeightTile[121] = 2;
		s_aHeightTile[122] = 2;
		s_aHeightTile[123] = 2;
		s_aHeightTile[124] = 2;
		s_aHeightTile[125] = 2;
		s_aHeightTile[126] = 2;
		s_aHeightTile[127] = 2;
		s_aHeightTile[128] = 2;
		s_aHeightTile[129] = 2;
		s_aHeightTile[130] = 2;
		s_aHeightTile[131] = 2;
		s_aHeightTile[132] = 2;
		s_aHeightTile[133] = 2;
		s_aHeightTile[134] = 2;
		// Only the nine top-layer tiles, 135 to 143, get height 3. The layout holds 45 + 45 + 45 +
		// 9 = 144 tiles in all.
		s_aHeightTile[135] = 3;
		s_aHeightTile[136] = 3;
		s_aHeightTile[137] = 3;
		s_aHeightTile[138] = 3;
		s_aHeightTile[139] = 3;
		s_aHeightTile[140] = 3;
		s_aHeightTile[141] = 3;
		s_aHeightTile[142] = 3;
		s_aHeightTile[143] = 3;
	}
}
