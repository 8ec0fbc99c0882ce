public static partial class CLayoutSettings
{
    /// <summary>
    /// Writes the layout for one 144-tile board into the static arrays of CLayoutSettings: a
    /// position per tile, three per-tile lists of tile indexes (up, left and right), a reverse list
    /// built from those three, and a height level per tile. Slots 0 to 143 of each array are all
    /// assigned, so every array must already exist with at least 144 elements. A shorter array
    /// throws IndexOutOfRangeException at the first write past its end, and the writes made before
    /// that stay in place. Every value is a constant, so calling this again stores the same data.
    /// </summary>
    public static void initLayoutShip()
    {
        // Stored as one vector on its own. None of the tile positions below have it added in, and
        // this method never combines the two.
        s_pBoardPos = new UnityEngine.Vector2(30, 60);

        // Two plain scalars set before the tile tables. With the multiplier at 1, any value
        // multiplied by it stays the same. The win bonus is the constant 10 for this layout.
        s_iScoreMultByDifficulty = 1;
        s_iCoinsBonusForWin = 10;

        // The bottom layer is indexes 0 to 74, grouped into diagonal runs that the trailing index
        // comments mark. Within a run, each next tile sits 43 further along x and 57 lower in y.
        // Tiles 0 to 4 show this: (129,228), (172,171), (215,114), (258,57), (301,0). The 43 by 57
        // spacing is the grid that the side lists and the upper layers below are measured against.
        s_aTilesPosition[0] = new UnityEngine.Vector2(129, 228); //0
        s_aTilesPosition[1] = new UnityEngine.Vector2(172, 171);
        s_aTilesPosition[2] = new UnityEngine.Vector2(215, 114);
        s_aTilesPosition[3] = new UnityEngine.Vector2(258, 57);
        s_aTilesPosition[4] = new UnityEngine.Vector2(301, 0);

        // Run 5 starts two grid steps away from its next tile. Tile 5 is at (86,342) and tile 6 at
        // (172,228), a jump of 86 and -114, which is twice the usual step, so one diagonal slot
        // between them holds no tile. Run 10 jumps the same way from 10 at (129,342) to 11 at
        // (215,228).
        s_aTilesPosition[5] = new UnityEngine.Vector2(86, 342); //5
        s_aTilesPosition[6] = new UnityEngine.Vector2(172, 228);
        s_aTilesPosition[7] = new UnityEngine.Vector2(215, 171);
        s_aTilesPosition[8] = new UnityEngine.Vector2(258, 114);
        s_aTilesPosition[9] = new UnityEngine.Vector2(301, 57);

        s_aTilesPosition[10] = new UnityEngine.Vector2(129, 342); //10
        s_aTilesPosition[11] = new UnityEngine.Vector2(215, 228);
        s_aTilesPosition[12] = new UnityEngine.Vector2(258, 171);
        s_aTilesPosition[13] = new UnityEngine.Vector2(301, 114);
        // Tile 14 at (387,0) also follows a double step, from 13 at (301,114). Run lengths and
        // gaps differ from run to run, so a tile's index can't be computed from its grid position
        // with a fixed formula.
        s_aTilesPosition[14] = new UnityEngine.Vector2(387, 0);

        s_aTilesPosition[15] = new UnityEngine.Vector2(129, 399); //15
        s_aTilesPosition[16] = new UnityEngine.Vector2(172, 342);
        s_aTilesPosition[17] = new UnityEngine.Vector2(258, 228);
        s_aTilesPosition[18] = new UnityEngine.Vector2(301, 171);
        s_aTilesPosition[19] = new UnityEngine.Vector2(387, 57);

        s_aTilesPosition[20] = new UnityEngine.Vector2(172, 399); //20
        s_aTilesPosition[21] = new UnityEngine.Vector2(215, 342);
        s_aTilesPosition[22] = new UnityEngine.Vector2(301, 228);
        s_aTilesPosition[23] = new UnityEngine.Vector2(387, 114);
        s_aTilesPosition[24] = new UnityEngine.Vector2(473, 0);

        // Run 25 is the first run to start at y 456, the largest y in the bottom layer. Runs 30
        // through 72 also start at y 456, each one 43 further right than the last.
        s_aTilesPosition[25] = new UnityEngine.Vector2(172, 456); //25
        s_aTilesPosition[26] = new UnityEngine.Vector2(215, 399);
        s_aTilesPosition[27] = new UnityEngine.Vector2(258, 342);
        s_aTilesPosition[28] = new UnityEngine.Vector2(387, 171);
        s_aTilesPosition[29] = new UnityEngine.Vector2(473, 57);

        s_aTilesPosition[30] = new UnityEngine.Vector2(215, 456); //30
        s_aTilesPosition[31] = new UnityEngine.Vector2(258, 399);
        s_aTilesPosition[32] = new UnityEngine.Vector2(301, 342);
        s_aTilesPosition[33] = new UnityEngine.Vector2(387, 228);
        s_aTilesPosition[34] = new UnityEngine.Vector2(473, 114);
        // Runs 30, 36 and 42 hold six tiles instead of five, so the run-start indexes in the
        // trailing comments grow by 6 here. Later runs shrink to 5, 4 and then 3 tiles as the
        // board narrows. The trailing index comments are the only markers of where a run begins.
        s_aTilesPosition[35] = new UnityEngine.Vector2(516, 57);

        s_aTilesPosition[36] = new UnityEngine.Vector2(258, 456); //36
        s_aTilesPosition[37] = new UnityEngine.Vector2(301, 399);
        s_aTilesPosition[38] = new UnityEngine.Vector2(344, 342);
        s_aTilesPosition[39] = new UnityEngine.Vector2(387, 285);
        s_aTilesPosition[40] = new UnityEngine.Vector2(473, 171);
        s_aTilesPosition[41] = new UnityEngine.Vector2(516, 114);

        s_aTilesPosition[42] = new UnityEngine.Vector2(301, 456); //42
        s_aTilesPosition[43] = new UnityEngine.Vector2(344, 399);
        s_aTilesPosition[44] = new UnityEngine.Vector2(387, 342);
        s_aTilesPosition[45] = new UnityEngine.Vector2(473, 228);
        s_aTilesPosition[46] = new UnityEngine.Vector2(516, 171);
        s_aTilesPosition[47] = new UnityEngine.Vector2(559, 114);

        s_aTilesPosition[48] = new UnityEngine.Vector2(344, 456); //48
        s_aTilesPosition[49] = new UnityEngine.Vector2(387, 399);
        s_aTilesPosition[50] = new UnityEngine.Vector2(430, 342);
        s_aTilesPosition[51] = new UnityEngine.Vector2(516, 228);
        s_aTilesPosition[52] = new UnityEngine.Vector2(559, 171);

        s_aTilesPosition[53] = new UnityEngine.Vector2(387, 456); //53
        s_aTilesPosition[54] = new UnityEngine.Vector2(430, 399);
        s_aTilesPosition[55] = new UnityEngine.Vector2(473, 342);
        s_aTilesPosition[56] = new UnityEngine.Vector2(559, 228);
        s_aTilesPosition[57] = new UnityEngine.Vector2(602, 171);

        s_aTilesPosition[58] = new UnityEngine.Vector2(430, 456); //58
        s_aTilesPosition[59] = new UnityEngine.Vector2(473, 399);
        s_aTilesPosition[60] = new UnityEngine.Vector2(516, 342);
        s_aTilesPosition[61] = new UnityEngine.Vector2(602, 228);

        s_aTilesPosition[62] = new UnityEngine.Vector2(473, 456); //62
        s_aTilesPosition[63] = new UnityEngine.Vector2(516, 399);
        s_aTilesPosition[64] = new UnityEngine.Vector2(559, 342);
        s_aTilesPosition[65] = new UnityEngine.Vector2(645, 228);

        s_aTilesPosition[66] = new UnityEngine.Vector2(516, 456); //66
        s_aTilesPosition[67] = new UnityEngine.Vector2(559, 399);
        s_aTilesPosition[68] = new UnityEngine.Vector2(602, 342);

        s_aTilesPosition[69] = new UnityEngine.Vector2(559, 456); //69
        s_aTilesPosition[70] = new UnityEngine.Vector2(602, 399);
        s_aTilesPosition[71] = new UnityEngine.Vector2(645, 342);

        // The last three runs hold three tiles each. The final tile, 74 at (688,342), has the
        // largest x of any tile on the board.
        s_aTilesPosition[72] = new UnityEngine.Vector2(602, 456); //72
        s_aTilesPosition[73] = new UnityEngine.Vector2(645, 399);
        s_aTilesPosition[74] = new UnityEngine.Vector2(688, 342);

        // The second layer is indexes 75 to 133. Each tile here is one bottom-layer tile's
        // position shifted by exactly -6 in x and -8 in y. For example, 75 at (166,220) matches
        // tile 6 at (172,228), and s_aUpBlocks[6] below names 75. When moving a tile in one layer,
        // move its partner in the other layer by the same amount to keep this offset.
        s_aTilesPosition[75] = new UnityEngine.Vector2(166, 220); //75
        s_aTilesPosition[76] = new UnityEngine.Vector2(209, 163);
        s_aTilesPosition[77] = new UnityEngine.Vector2(252, 106);
        s_aTilesPosition[78] = new UnityEngine.Vector2(295, 49);

        // Each second-layer run starts over a bottom tile: 75 over 6, 79 over 10, 84 over 16, 88
        // over 20, 92 over 26, 96 over 30, and so on up to 131 over 69. No second-layer tile lies
        // over bottom tiles 0 to 5.
        s_aTilesPosition[79] = new UnityEngine.Vector2(123, 334); //79
        s_aTilesPosition[80] = new UnityEngine.Vector2(209, 220);
        s_aTilesPosition[81] = new UnityEngine.Vector2(252, 163);
        s_aTilesPosition[82] = new UnityEngine.Vector2(295, 106);
        // Tile 83 lies over tile 14 at (387,0), so subtracting 8 gives it a y of -8. It is the
        // only negative coordinate in the table.
        s_aTilesPosition[83] = new UnityEngine.Vector2(381, -8);

        s_aTilesPosition[84] = new UnityEngine.Vector2(166, 334); //84
        s_aTilesPosition[85] = new UnityEngine.Vector2(252, 220);
        s_aTilesPosition[86] = new UnityEngine.Vector2(295, 163);
        s_aTilesPosition[87] = new UnityEngine.Vector2(381, 49);

        s_aTilesPosition[88] = new UnityEngine.Vector2(166, 391); //88
        s_aTilesPosition[89] = new UnityEngine.Vector2(209, 334);
        s_aTilesPosition[90] = new UnityEngine.Vector2(295, 220);
        s_aTilesPosition[91] = new UnityEngine.Vector2(381, 106);

        s_aTilesPosition[92] = new UnityEngine.Vector2(209, 391); //92
        s_aTilesPosition[93] = new UnityEngine.Vector2(252, 334);
        // Runs in this layer skip the same empty slots as the layer beneath. Tile 94 at (381,163)
        // follows 93 at (252,334) with a jump of 129 and -171, three grid steps, matching tiles 28
        // and 27 below it.
        s_aTilesPosition[94] = new UnityEngine.Vector2(381, 163);
        s_aTilesPosition[95] = new UnityEngine.Vector2(467, 49);

        s_aTilesPosition[96] = new UnityEngine.Vector2(209, 448); //96
        s_aTilesPosition[97] = new UnityEngine.Vector2(252, 391);
        s_aTilesPosition[98] = new UnityEngine.Vector2(295, 334);
        s_aTilesPosition[99] = new UnityEngine.Vector2(381, 220);
        s_aTilesPosition[100] = new UnityEngine.Vector2(467, 106);

        s_aTilesPosition[101] = new UnityEngine.Vector2(252, 448); //101
        s_aTilesPosition[102] = new UnityEngine.Vector2(295, 391);
        s_aTilesPosition[103] = new UnityEngine.Vector2(338, 334);
        s_aTilesPosition[104] = new UnityEngine.Vector2(381, 277);
        s_aTilesPosition[105] = new UnityEngine.Vector2(467, 163);
        s_aTilesPosition[106] = new UnityEngine.Vector2(510, 106);

        s_aTilesPosition[107] = new UnityEngine.Vector2(295, 448); //107
        s_aTilesPosition[108] = new UnityEngine.Vector2(338, 391);
        s_aTilesPosition[109] = new UnityEngine.Vector2(381, 334);
        s_aTilesPosition[110] = new UnityEngine.Vector2(467, 220);
        s_aTilesPosition[111] = new UnityEngine.Vector2(510, 163);

        s_aTilesPosition[112] = new UnityEngine.Vector2(338, 448); //112
        s_aTilesPosition[113] = new UnityEngine.Vector2(381, 391);
        s_aTilesPosition[114] = new UnityEngine.Vector2(424, 334);
        s_aTilesPosition[115] = new UnityEngine.Vector2(510, 220);
        s_aTilesPosition[116] = new UnityEngine.Vector2(553, 163);

        s_aTilesPosition[117] = new UnityEngine.Vector2(381, 448); //117
        s_aTilesPosition[118] = new UnityEngine.Vector2(424, 391);
        s_aTilesPosition[119] = new UnityEngine.Vector2(467, 334);
        s_aTilesPosition[120] = new UnityEngine.Vector2(553, 220);

        s_aTilesPosition[121] = new UnityEngine.Vector2(424, 448); //121
        s_aTilesPosition[122] = new UnityEngine.Vector2(467, 391);
        s_aTilesPosition[123] = new UnityEngine.Vector2(510, 334);
        s_aTilesPosition[124] = new UnityEngine.Vector2(596, 220);

        s_aTilesPosition[125] = new UnityEngine.Vector2(467, 448); //125
        s_aTilesPosition[126] = new UnityEngine.Vector2(510, 391);
        s_aTilesPosition[127] = new UnityEngine.Vector2(553, 334);

        s_aTilesPosition[128] = new UnityEngine.Vector2(510, 448); //128
        s_aTilesPosition[129] = new UnityEngine.Vector2(553, 391);
        s_aTilesPosition[130] = new UnityEngine.Vector2(596, 334);

        // The last second-layer tile, 133 at (639,334), lies over 71 at (645,342). No tile is
        // placed over 72 to 74.
        s_aTilesPosition[131] = new UnityEngine.Vector2(553, 448); //131
        s_aTilesPosition[132] = new UnityEngine.Vector2(596, 391);
        s_aTilesPosition[133] = new UnityEngine.Vector2(639, 334);

        // The third layer, indexes 134 to 141, is laid out as two columns instead of diagonal
        // runs. Tiles 134 to 137 are at x 289 and tiles 138 to 141 at x 461, with y growing by 57
        // down each column. Each one is again a second-layer position shifted by -6 and -8. For
        // example, 134 at (289,41) comes from 78 at (295,49), and 138 at (461,41) from 95 at
        // (467,49).
        s_aTilesPosition[134] = new UnityEngine.Vector2(289, 41); //134
        s_aTilesPosition[135] = new UnityEngine.Vector2(289, 98); //135
        s_aTilesPosition[136] = new UnityEngine.Vector2(289, 155); //136
        s_aTilesPosition[137] = new UnityEngine.Vector2(289, 212); //137
        s_aTilesPosition[138] = new UnityEngine.Vector2(461, 41); //138
        s_aTilesPosition[139] = new UnityEngine.Vector2(461, 98); //139
        s_aTilesPosition[140] = new UnityEngine.Vector2(461, 155); //140
        s_aTilesPosition[141] = new UnityEngine.Vector2(461, 212); //141
        // The top layer is 142 and 143, each shifted -6 and -8 from the last tile of one column.
        // Tile 142 at (283,204) comes from 137 at (289,212), and 143 at (455,204) from 141 at
        // (461,212).
        s_aTilesPosition[142] = new UnityEngine.Vector2(283, 204); //142
        s_aTilesPosition[143] = new UnityEngine.Vector2(455, 204); //143

        // Up lists: s_aUpBlocks[i] names the tile placed over tile i in the next layer, which is
        // the tile at i's position shifted by -6 and -8. A tile with nothing listed over it gets
        // an empty array, not null, so code reading these arrays can loop over them directly.
        // Bottom tiles 0 to 5 have all three lists empty.
        s_aUpBlocks[0] = new int[]{ };
        s_aLeftBlocks[0] = new int[]{ };
        s_aRightBlocks[0] = new int[]{ };
        //0
        s_aUpBlocks[1] = new int[]{ };
        s_aLeftBlocks[1] = new int[]{ };
        s_aRightBlocks[1] = new int[]{ };
        //1
        s_aUpBlocks[2] = new int[]{ };
        s_aLeftBlocks[2] = new int[]{ };
        s_aRightBlocks[2] = new int[]{ };
        //2
        s_aUpBlocks[3] = new int[]{ };
        s_aLeftBlocks[3] = new int[]{ };
        s_aRightBlocks[3] = new int[]{ };
        //3
        s_aUpBlocks[4] = new int[]{ };
        s_aLeftBlocks[4] = new int[]{ };
        s_aRightBlocks[4] = new int[]{ };
        //4

        s_aUpBlocks[5] = new int[]{ };
        s_aLeftBlocks[5] = new int[]{ };
        s_aRightBlocks[5] = new int[]{ };
        //5

        s_aUpBlocks[6] = new int[]{ 75 };
        // Side lists: left and right name the tiles in the same layer that have the same y and an
        // x 43 smaller or larger. Tile 6 at (172,228) lists 0 at (129,228) on its left and 11 at
        // (215,228) on its right, and its up list names 75.
        s_aLeftBlocks[6] = new int[]{ 0 };
        s_aRightBlocks[6] = new int[]{ 11 };
        //6
        s_aUpBlocks[7] = new int[]{ 76 };
        s_aLeftBlocks[7] = new int[]{ 1 };
        s_aRightBlocks[7] = new int[]{ 12 };
        //7
        s_aUpBlocks[8] = new int[]{ 77 };
        s_aLeftBlocks[8] = new int[]{ 2 };
        s_aRightBlocks[8] = new int[]{ 13 };
        //8
        s_aUpBlocks[9] = new int[]{ 78 };
        // Tile 9 has an up entry, 78, while both of its side lists are empty. The up list and the
        // side lists are filled in separately.
        s_aLeftBlocks[9] = new int[]{ };
        s_aRightBlocks[9] = new int[]{ };
        //9

        s_aUpBlocks[10] = new int[]{ 79 };
        // For tile 10 at (129,342), the side tiles are 5 at (86,342) and 16 at (172,342), and 79
        // at (123,334) is the tile over it.
        s_aLeftBlocks[10] = new int[]{ 5 };
        s_aRightBlocks[10] = new int[]{ 16 };
        //10
        s_aUpBlocks[11] = new int[]{ 80 };
        s_aLeftBlocks[11] = new int[]{ 6 };
        s_aRightBlocks[11] = new int[]{ 17 };
        //11
        s_aUpBlocks[12] = new int[]{ 81 };
        s_aLeftBlocks[12] = new int[]{ 7 };
        s_aRightBlocks[12] = new int[]{ 18 };
        //12
        s_aUpBlocks[13] = new int[]{ 82 };
        s_aLeftBlocks[13] = new int[]{ };
        s_aRightBlocks[13] = new int[]{ };
        //13

        s_aUpBlocks[14] = new int[]{ 83 };
        // Tile 14 at (387,0) lists 83, the tile whose y drops below zero.
        s_aLeftBlocks[14] = new int[]{ };
        s_aRightBlocks[14] = new int[]{ };
        //14
        s_aUpBlocks[15] = new int[]{ };
        s_aLeftBlocks[15] = new int[]{ };
        s_aRightBlocks[15] = new int[]{ };
        //15

        s_aUpBlocks[16] = new int[]{ 84 };
        // Tiles 16 and 17 have no trailing comment but follow the same pattern. Tile 84 is over
        // 16, and 10 and 21 lie beside it at x 129 and 215 with y 342.
        s_aLeftBlocks[16] = new int[]{ 10 };
        s_aRightBlocks[16] = new int[]{ 21 };

        s_aUpBlocks[17] = new int[]{ 85 };
        s_aLeftBlocks[17] = new int[]{ 11 };
        s_aRightBlocks[17] = new int[]{ 22 };

        s_aUpBlocks[18] = new int[]{ 86 };
        s_aLeftBlocks[18] = new int[]{ };
        s_aRightBlocks[18] = new int[]{ };
        //18

        s_aUpBlocks[19] = new int[]{ 87 };
        s_aLeftBlocks[19] = new int[]{ };
        s_aRightBlocks[19] = new int[]{ };

        s_aUpBlocks[20] = new int[]{ 88 };
        s_aLeftBlocks[20] = new int[]{ 15 };
        s_aRightBlocks[20] = new int[]{ 26 };
        //20
        s_aUpBlocks[21] = new int[]{ 89 };
        s_aLeftBlocks[21] = new int[]{ 16 };
        s_aRightBlocks[21] = new int[]{ 27 };
        //21
        s_aUpBlocks[22] = new int[]{ 90 };
        s_aLeftBlocks[22] = new int[]{ };
        s_aRightBlocks[22] = new int[]{ };
        //22

        s_aUpBlocks[23] = new int[]{ 91 };
        s_aLeftBlocks[23] = new int[]{ };
        s_aRightBlocks[23] = new int[]{ };

        s_aUpBlocks[24] = new int[]{ };
        s_aLeftBlocks[24] = new int[]{ };
        s_aRightBlocks[24] = new int[]{ };
        //24
        s_aUpBlocks[25] = new int[]{ };
        s_aLeftBlocks[25] = new int[]{ };
        s_aRightBlocks[25] = new int[]{ };
        //25

        s_aUpBlocks[26] = new int[]{ 92 };
        s_aLeftBlocks[26] = new int[]{ 20 };
        s_aRightBlocks[26] = new int[]{ 31 };
        //26
        s_aUpBlocks[27] = new int[]{ 93 };
        s_aLeftBlocks[27] = new int[]{ 21 };
        s_aRightBlocks[27] = new int[]{ 32 };
        //27
        s_aUpBlocks[28] = new int[]{ 94 };
        s_aLeftBlocks[28] = new int[]{ };
        s_aRightBlocks[28] = new int[]{ };
        //28
        s_aUpBlocks[29] = new int[]{ 95 };
        s_aLeftBlocks[29] = new int[]{ };
        s_aRightBlocks[29] = new int[]{ };
        //29

        s_aUpBlocks[30] = new int[]{ 96 };
        // Tile 30 at (215,456) is on the bottom row. Its left is 25 at (172,456), its right is 36
        // at (258,456), and 96 at (209,448) is over it.
        s_aLeftBlocks[30] = new int[]{ 25 };
        s_aRightBlocks[30] = new int[]{ 36 };

        s_aUpBlocks[31] = new int[]{ 97 };
        s_aLeftBlocks[31] = new int[]{ 26 };
        s_aRightBlocks[31] = new int[]{ 37 };

        s_aUpBlocks[32] = new int[]{ 98 };
        s_aLeftBlocks[32] = new int[]{ 27 };
        s_aRightBlocks[32] = new int[]{ 38 };

        s_aUpBlocks[33] = new int[]{ 99 };
        s_aLeftBlocks[33] = new int[]{ };
        s_aRightBlocks[33] = new int[]{ };

        s_aUpBlocks[34] = new int[]{ 100 };
        s_aLeftBlocks[34] = new int[]{ };
        s_aRightBlocks[34] = new int[]{ };

        s_aUpBlocks[35] = new int[]{ };
        s_aLeftBlocks[35] = new int[]{ };
        s_aRightBlocks[35] = new int[]{ };

        s_aUpBlocks[36] = new int[]{ 101 };
        // Tile 36 has 30 on its left and 42 on its right. The index differences between side tiles
        // change with run length (6 and 6 here, but 6 and 5 for tile 6), so they can't be found by
        // a fixed stride.
        s_aLeftBlocks[36] = new int[]{ 30 };
        s_aRightBlocks[36] = new int[]{ 42 };

        s_aUpBlocks[37] = new int[]{ 102 };
        s_aLeftBlocks[37] = new int[]{ 31 };
        s_aRightBlocks[37] = new int[]{ 43 };

        s_aUpBlocks[38] = new int[]{ 103 };
        s_aLeftBlocks[38] = new int[]{ 32 };
        s_aRightBlocks[38] = new int[]{ 44 };

        s_aUpBlocks[39] = new int[]{ 104 };
        s_aLeftBlocks[39] = new int[]{ };
        s_aRightBlocks[39] = new int[]{ };

        s_aUpBlocks[40] = new int[]{ 105 };
        s_aLeftBlocks[40] = new int[]{ };
        s_aRightBlocks[40] = new int[]{ };

        s_aUpBlocks[41] = new int[]{ 106 };
        // Tile 41 at (516,114) lists 34 at (473,114) and 47 at (559,114) beside it, and 106 at
        // (510,106) over it.
        s_aLeftBlocks[41] = new int[]{ 34 };
        s_aRightBlocks[41] = new int[]{ 47 };
        //41

        s_aUpBlocks[42] = new int[]{ 107 };
        s_aLeftBlocks[42] = new int[]{ 36 };
        s_aRightBlocks[42] = new int[]{ 48 };

        s_aUpBlocks[43] = new int[]{ 108 };
        s_aLeftBlocks[43] = new int[]{ 37 };
        s_aRightBlocks[43] = new int[]{ 49 };
        //43

        s_aUpBlocks[44] = new int[]{ 109 };
        s_aLeftBlocks[44] = new int[]{ 38 };
        s_aRightBlocks[44] = new int[]{ 50 };

        s_aUpBlocks[45] = new int[]{ 110 };
        s_aLeftBlocks[45] = new int[]{ };
        s_aRightBlocks[45] = new int[]{ };

        s_aUpBlocks[46] = new int[]{ 111 };
        s_aLeftBlocks[46] = new int[]{ 40 };
        s_aRightBlocks[46] = new int[]{ 52 };
        //46

        s_aUpBlocks[47] = new int[]{ };
        s_aLeftBlocks[47] = new int[]{ };
        s_aRightBlocks[47] = new int[]{ };

        s_aUpBlocks[48] = new int[]{ 112 };
        s_aLeftBlocks[48] = new int[]{ 42 };
        s_aRightBlocks[48] = new int[]{ 53 };
        //48

        s_aUpBlocks[49] = new int[]{ 113 };
        s_aLeftBlocks[49] = new int[]{ 43 };
        s_aRightBlocks[49] = new int[]{ 54 };

        s_aUpBlocks[50] = new int[]{ 114 };
        s_aLeftBlocks[50] = new int[]{ 44 };
        s_aRightBlocks[50] = new int[]{ 55 };
        //50

        s_aUpBlocks[51] = new int[]{ 115 };
        s_aLeftBlocks[51] = new int[]{ 45 };
        s_aRightBlocks[51] = new int[]{ 56 };

        s_aUpBlocks[52] = new int[]{ 116 };
        // Tile 52 at (559,171) has 46 at (516,171) on its left and 57 at (602,171) on its right.
        // Tile 116 is over it.
        s_aLeftBlocks[52] = new int[]{ 46 };
        s_aRightBlocks[52] = new int[]{ 57 };
        //52

        s_aUpBlocks[53] = new int[]{ 117 };
        s_aLeftBlocks[53] = new int[]{ 48 };
        s_aRightBlocks[53] = new int[]{ 58 };
        //53

        s_aUpBlocks[54] = new int[]{ 118 };
        s_aLeftBlocks[54] = new int[]{ 49 };
        s_aRightBlocks[54] = new int[]{ 59 };

        s_aUpBlocks[55] = new int[]{ 119 };
        s_aLeftBlocks[55] = new int[]{ 50 };
        s_aRightBlocks[55] = new int[]{ 60 };
        //55

        s_aUpBlocks[56] = new int[]{ 120 };
        s_aLeftBlocks[56] = new int[]{ 51 };
        s_aRightBlocks[56] = new int[]{ 61 };

        s_aUpBlocks[57] = new int[]{ };
        s_aLeftBlocks[57] = new int[]{ };
        s_aRightBlocks[57] = new int[]{ };
        //57

        s_aUpBlocks[58] = new int[]{ 121 };
        s_aLeftBlocks[58] = new int[]{ 53 };
        s_aRightBlocks[58] = new int[]{ 62 };
        //58

        s_aUpBlocks[59] = new int[]{ 122 };
        s_aLeftBlocks[59] = new int[]{ 54 };
        s_aRightBlocks[59] = new int[]{ 63 };

        s_aUpBlocks[60] = new int[]{ 123 };
        s_aLeftBlocks[60] = new int[]{ 55 };
        s_aRightBlocks[60] = new int[]{ 64 };
        //60

        s_aUpBlocks[61] = new int[]{ 124 };
        s_aLeftBlocks[61] = new int[]{ 56 };
        s_aRightBlocks[61] = new int[]{ 65 };

        s_aUpBlocks[62] = new int[]{ 125 };
        s_aLeftBlocks[62] = new int[]{ 58 };
        s_aRightBlocks[62] = new int[]{ 66 };
        //62

        s_aUpBlocks[63] = new int[]{ 126 };
        s_aLeftBlocks[63] = new int[]{ 59 };
        s_aRightBlocks[63] = new int[]{ 67 };

        s_aUpBlocks[64] = new int[]{ 127 };
        s_aLeftBlocks[64] = new int[]{ 60 };
        s_aRightBlocks[64] = new int[]{ 68 };
        //64

        s_aUpBlocks[65] = new int[]{ };
        s_aLeftBlocks[65] = new int[]{ };
        s_aRightBlocks[65] = new int[]{ };

        s_aUpBlocks[66] = new int[]{ 128 };
        s_aLeftBlocks[66] = new int[]{ 62 };
        s_aRightBlocks[66] = new int[]{ 69 };
        //66

        s_aUpBlocks[67] = new int[]{ 129 };
        s_aLeftBlocks[67] = new int[]{ 63 };
        s_aRightBlocks[67] = new int[]{ 70 };

        s_aUpBlocks[68] = new int[]{ 130 };
        s_aLeftBlocks[68] = new int[]{ 64 };
        s_aRightBlocks[68] = new int[]{ 71 };
        //68

        s_aUpBlocks[69] = new int[]{ 131 };
        s_aLeftBlocks[69] = new int[]{ 66 };
        s_aRightBlocks[69] = new int[]{ 72 };

        s_aUpBlocks[70] = new int[]{ 132 };
        s_aLeftBlocks[70] = new int[]{ 67 };
        s_aRightBlocks[70] = new int[]{ 73 };
        //70

        s_aUpBlocks[71] = new int[]{ 133 };
        s_aLeftBlocks[71] = new int[]{ 68 };
        s_aRightBlocks[71] = new int[]{ 74 };

        // The bottom layer's last three tiles, 72 to 74, have no up entry and no side entries.
        s_aUpBlocks[72] = new int[]{ };
        s_aLeftBlocks[72] = new int[]{ };
        s_aRightBlocks[72] = new int[]{ };

        s_aUpBlocks[73] = new int[]{ };
        s_aLeftBlocks[73] = new int[]{ };
        s_aRightBlocks[73] = new int[]{ };

        s_aUpBlocks[74] = new int[]{ };
        s_aLeftBlocks[74] = new int[]{ };
        s_aRightBlocks[74] = new int[]{ };

        // Second-layer tiles 75 to 77 list nothing. Side lists in this layer refer only to other
        // second-layer tiles, never to bottom tiles.
        s_aUpBlocks[75] = new int[]{ };
        s_aLeftBlocks[75] = new int[]{ };
        s_aRightBlocks[75] = new int[]{ };

        s_aUpBlocks[76] = new int[]{ };
        s_aLeftBlocks[76] = new int[]{ };
        s_aRightBlocks[76] = new int[]{ };

        s_aUpBlocks[77] = new int[]{ };
        s_aLeftBlocks[77] = new int[]{ };
        s_aRightBlocks[77] = new int[]{ };

        // Tile 134 at (289,41) is 78's position (295,49) shifted by -6 and -8. This is the same
        // offset used between the two lower layers.
        s_aUpBlocks[78] = new int[]{ 134 };
        s_aLeftBlocks[78] = new int[]{ };
        s_aRightBlocks[78] = new int[]{ };

        s_aUpBlocks[79] = new int[]{ };
        s_aLeftBlocks[79] = new int[]{ };
        s_aRightBlocks[79] = new int[]{ };

        s_aUpBlocks[80] = new int[]{ };
        // Tile 80 at (209,220) sits between 75 at (166,220) and 85 at (252,220), using the same 43
        // step as the bottom layer.
        s_aLeftBlocks[80] = new int[]{ 75 };
        s_aRightBlocks[80] = new int[]{ 85 };
        //80

        s_aUpBlocks[81] = new int[]{ };
        s_aLeftBlocks[81] = new int[]{ 76 };
        s_aRightBlocks[81] = new int[]{ 86 };
        //81

        s_aUpBlocks[82] = new int[]{ 135 };
        s_aLeftBlocks[82] = new int[]{ };
        s_aRightBlocks[82] = new int[]{ };
        //82

        s_aUpBlocks[83] = new int[]{ };
        s_aLeftBlocks[83] = new int[]{ };
        s_aRightBlocks[83] = new int[]{ };

        s_aUpBlocks[84] = new int[]{ };
        // Tile 84 at (166,334) repeats this pattern one row lower, with 79 at (123,334) and 89 at
        // (209,334) beside it.
        s_aLeftBlocks[84] = new int[]{ 79 };
        s_aRightBlocks[84] = new int[]{ 89 };
        //84

        s_aUpBlocks[85] = new int[]{ };
        s_aLeftBlocks[85] = new int[]{ 80 };
        s_aRightBlocks[85] = new int[]{ 90 };
        //85

        s_aUpBlocks[86] = new int[]{ 136 };
        s_aLeftBlocks[86] = new int[]{ };
        s_aRightBlocks[86] = new int[]{ };
        //86

        s_aUpBlocks[87] = new int[]{ };
        s_aLeftBlocks[87] = new int[]{ };
        s_aRightBlocks[87] = new int[]{ };

        s_aUpBlocks[88] = new int[]{ };
        s_aLeftBlocks[88] = new int[]{ };
        s_aRightBlocks[88] = new int[]{ };

        s_aUpBlocks[89] = new int[]{ };
        s_aLeftBlocks[89] = new int[]{ 84 };
        s_aRightBlocks[89] = new int[]{ 93 };
        //89

        s_aUpBlocks[90] = new int[]{ 137 };
        s_aLeftBlocks[90] = new int[]{ };
        s_aRightBlocks[90] = new int[]{ };
        //90

        s_aUpBlocks[91] = new int[]{ };
        s_aLeftBlocks[91] = new int[]{ };
        s_aRightBlocks[91] = new int[]{ };

        s_aUpBlocks[92] = new int[]{ };
        s_aLeftBlocks[92] = new int[]{ 88 };
        s_aRightBlocks[92] = new int[]{ 97 };
        //92

        s_aUpBlocks[93] = new int[]{ };
        s_aLeftBlocks[93] = new int[]{ 89 };
        s_aRightBlocks[93] = new int[]{ 98 };
        //93

        s_aUpBlocks[94] = new int[]{ };
        s_aLeftBlocks[94] = new int[]{ };
        s_aRightBlocks[94] = new int[]{ };
        //94

        s_aUpBlocks[95] = new int[]{ 138 };
        // Tiles 95, 100, 105 and 110 name 138 to 141 in order, so each tile of the right
        // third-layer column is linked to one second-layer tile. Tiles 78, 82, 86 and 90 do the
        // same for 134 to 137.
        s_aLeftBlocks[95] = new int[]{ };
        s_aRightBlocks[95] = new int[]{ };

        s_aUpBlocks[96] = new int[]{ };
        s_aLeftBlocks[96] = new int[]{ };
        s_aRightBlocks[96] = new int[]{ };

        s_aUpBlocks[97] = new int[]{ };
        s_aLeftBlocks[97] = new int[]{ 92 };
        s_aRightBlocks[97] = new int[]{ 102 };

        s_aUpBlocks[98] = new int[]{ };
        s_aLeftBlocks[98] = new int[]{ 93 };
        s_aRightBlocks[98] = new int[]{ 103 };
        //98

        s_aUpBlocks[99] = new int[]{ };
        s_aLeftBlocks[99] = new int[]{ };
        s_aRightBlocks[99] = new int[]{ };
        //99

        s_aUpBlocks[100] = new int[]{ 139 };
        s_aLeftBlocks[100] = new int[]{ };
        s_aRightBlocks[100] = new int[]{ };
        //100

        s_aUpBlocks[101] = new int[]{ };
        s_aLeftBlocks[101] = new int[]{ 96 };
        s_aRightBlocks[101] = new int[]{ 107 };

        s_aUpBlocks[102] = new int[]{ };
        s_aLeftBlocks[102] = new int[]{ 97 };
        s_aRightBlocks[102] = new int[]{ 108 };
        //102

        s_aUpBlocks[103] = new int[]{ };
        s_aLeftBlocks[103] = new int[]{ 98 };
        s_aRightBlocks[103] = new int[]{ 109 };
        //103

        s_aUpBlocks[104] = new int[]{ };
        s_aLeftBlocks[104] = new int[]{ };
        s_aRightBlocks[104] = new int[]{ };

        s_aUpBlocks[105] = new int[]{ 140 };
        s_aLeftBlocks[105] = new int[]{ };
        s_aRightBlocks[105] = new int[]{ };
        //105
        s_aUpBlocks[106] = new int[]{ };
        s_aLeftBlocks[106] = new int[]{ };
        s_aRightBlocks[106] = new int[]{ };

        s_aUpBlocks[107] = new int[]{ };
        s_aLeftBlocks[107] = new int[]{ 101 };
        s_aRightBlocks[107] = new int[]{ 112 };
        //107
        s_aUpBlocks[108] = new int[]{ };
        s_aLeftBlocks[108] = new int[]{ 102 };
        s_aRightBlocks[108] = new int[]{ 113 };

        s_aUpBlocks[109] = new int[]{ };
        s_aLeftBlocks[109] = new int[]{ 103 };
        s_aRightBlocks[109] = new int[]{ 114 };

        s_aUpBlocks[110] = new int[]{ 141 };
        s_aLeftBlocks[110] = new int[]{ };
        s_aRightBlocks[110] = new int[]{ };
        //110
        s_aUpBlocks[111] = new int[]{ };
        // Tile 111 at (510,163) names 105 at (467,163) on its left and 116 at (553,163) on its
        // right, and has nothing over it.
        s_aLeftBlocks[111] = new int[]{ 105 };
        s_aRightBlocks[111] = new int[]{ 116 };
        //111
        s_aUpBlocks[112] = new int[]{ };
        s_aLeftBlocks[112] = new int[]{ 107 };
        s_aRightBlocks[112] = new int[]{ 117 };

        s_aUpBlocks[113] = new int[]{ };
        s_aLeftBlocks[113] = new int[]{ 108 };
        s_aRightBlocks[113] = new int[]{ 118 };

        s_aUpBlocks[114] = new int[]{ };
        s_aLeftBlocks[114] = new int[]{ 109 };
        s_aRightBlocks[114] = new int[]{ 119 };

        s_aUpBlocks[115] = new int[]{ };
        s_aLeftBlocks[115] = new int[]{ 110 };
        s_aRightBlocks[115] = new int[]{ 120 };
        //115
        s_aUpBlocks[116] = new int[]{ };
        s_aLeftBlocks[116] = new int[]{ };
        s_aRightBlocks[116] = new int[]{ };

        s_aUpBlocks[117] = new int[]{ };
        s_aLeftBlocks[117] = new int[]{ 112 };
        s_aRightBlocks[117] = new int[]{ 121 };

        s_aUpBlocks[118] = new int[]{ };
        s_aLeftBlocks[118] = new int[]{ 113 };
        s_aRightBlocks[118] = new int[]{ 122 };

        s_aUpBlocks[119] = new int[]{ };
        s_aLeftBlocks[119] = new int[]{ 114 };
        s_aRightBlocks[119] = new int[]{ 123 };

        s_aUpBlocks[120] = new int[]{ };
        s_aLeftBlocks[120] = new int[]{ 115 };
        s_aRightBlocks[120] = new int[]{ 124 };

        s_aUpBlocks[121] = new int[]{ };
        s_aLeftBlocks[121] = new int[]{ 117 };
        s_aRightBlocks[121] = new int[]{ 125 };

        s_aUpBlocks[122] = new int[]{ };
        s_aLeftBlocks[122] = new int[]{ 118 };
        s_aRightBlocks[122] = new int[]{ 126 };

        s_aUpBlocks[123] = new int[]{ };
        s_aLeftBlocks[123] = new int[]{ 119 };
        s_aRightBlocks[123] = new int[]{ 127 };

        s_aUpBlocks[124] = new int[]{ };
        s_aLeftBlocks[124] = new int[]{ };
        s_aRightBlocks[124] = new int[]{ };

        s_aUpBlocks[125] = new int[]{ };
        // Tile 125 at (467,448) has 121 at (424,448) and 128 at (510,448) beside it.
        s_aLeftBlocks[125] = new int[]{ 121 };
        s_aRightBlocks[125] = new int[]{ 128 };

        s_aUpBlocks[126] = new int[]{ };
        s_aLeftBlocks[126] = new int[]{ 122 };
        s_aRightBlocks[126] = new int[]{ 129 };

        s_aUpBlocks[127] = new int[]{ };
        s_aLeftBlocks[127] = new int[]{ 123 };
        s_aRightBlocks[127] = new int[]{ 130 };

        s_aUpBlocks[128] = new int[]{ };
        s_aLeftBlocks[128] = new int[]{ 125 };
        s_aRightBlocks[128] = new int[]{ 131 };

        s_aUpBlocks[129] = new int[]{ };
        s_aLeftBlocks[129] = new int[]{ 126 };
        s_aRightBlocks[129] = new int[]{ 132 };

        s_aUpBlocks[130] = new int[]{ };
        s_aLeftBlocks[130] = new int[]{ 127 };
        s_aRightBlocks[130] = new int[]{ 133 };

        s_aUpBlocks[131] = new int[]{ };
        s_aLeftBlocks[131] = new int[]{ };
        s_aRightBlocks[131] = new int[]{ };

        s_aUpBlocks[132] = new int[]{ };
        s_aLeftBlocks[132] = new int[]{ };
        s_aRightBlocks[132] = new int[]{ };

        s_aUpBlocks[133] = new int[]{ };
        s_aLeftBlocks[133] = new int[]{ };
        s_aRightBlocks[133] = new int[]{ };

        // Third-layer tiles 134 to 136 and 138 to 140 list nothing. Only the bottom tile of each
        // column, 137 and 141, has a fourth-layer tile over it.
        s_aUpBlocks[134] = new int[]{ };
        s_aLeftBlocks[134] = new int[]{ };
        s_aRightBlocks[134] = new int[]{ };

        s_aUpBlocks[135] = new int[]{ };
        s_aLeftBlocks[135] = new int[]{ };
        s_aRightBlocks[135] = new int[]{ };

        s_aUpBlocks[136] = new int[]{ };
        s_aLeftBlocks[136] = new int[]{ };
        s_aRightBlocks[136] = new int[]{ };

        // Tile 142 is over 137. The top layer is reached only through this up entry and the one
        // for 141.
        s_aUpBlocks[137] = new int[]{ 142 };
        s_aLeftBlocks[137] = new int[]{ };
        s_aRightBlocks[137] = new int[]{ };

        s_aUpBlocks[138] = new int[]{ };
        s_aLeftBlocks[138] = new int[]{ };
        s_aRightBlocks[138] = new int[]{ };

        s_aUpBlocks[139] = new int[]{ };
        s_aLeftBlocks[139] = new int[]{ };
        s_aRightBlocks[139] = new int[]{ };

        s_aUpBlocks[140] = new int[]{ };
        s_aLeftBlocks[140] = new int[]{ };
        s_aRightBlocks[140] = new int[]{ };

        s_aUpBlocks[141] = new int[]{ 143 };
        s_aLeftBlocks[141] = new int[]{ };
        s_aRightBlocks[141] = new int[]{ };

        // Top tiles 142 and 143 have all three lists empty.
        s_aUpBlocks[142] = new int[]{ };
        s_aLeftBlocks[142] = new int[]{ };
        s_aRightBlocks[142] = new int[]{ };

        s_aUpBlocks[143] = new int[]{ };
        s_aLeftBlocks[143] = new int[]{ };
        s_aRightBlocks[143] = new int[]{ };

        //blocking

        s_aBlockingList[0] = new BlockingCell[]{ new BlockingCell(6, 1f) };
        s_aBlockingList[1] = new BlockingCell[]{ new BlockingCell(7, 1f) };
        s_aBlockingList[2] = new BlockingCell[]{ new BlockingCell(8, 1f) };
        // Tiles 3 and 4 appear in none of the three lists, so their entries are empty arrays.
        s_aBlockingList[3] = new BlockingCell[]{ };
        s_aBlockingList[4] = new BlockingCell[]{ };
        s_aBlockingList[5] = new BlockingCell[]{ new BlockingCell(10, 1f) };
        s_aBlockingList[6] = new BlockingCell[]{ new BlockingCell(11, 1f) };
        s_aBlockingList[7] = new BlockingCell[]{ new BlockingCell(12, 1f) };
        s_aBlockingList[8] = new BlockingCell[]{ };
        s_aBlockingList[9] = new BlockingCell[]{ };
        s_aBlockingList[10] = new BlockingCell[]{ new BlockingCell(16, 1f) };
        // Tile 11 is named twice: as the right tile of 6 and as the left tile of 17. That gives
        // two entries, written in ascending index order like every multi-tile entry in this table.
        s_aBlockingList[11] = new BlockingCell[]{ new BlockingCell(6, 1f), new BlockingCell(17, 1f) };
        s_aBlockingList[12] = new BlockingCell[]{ new BlockingCell(7, 1f) };
        s_aBlockingList[13] = new BlockingCell[]{ new BlockingCell(8, 1f) };
        s_aBlockingList[14] = new BlockingCell[]{ };
        s_aBlockingList[15] = new BlockingCell[]{ new BlockingCell(20, 1f) };
        s_aBlockingList[16] = new BlockingCell[]{ new BlockingCell(10, 1f), new BlockingCell(21, 1f) };
        s_aBlockingList[17] = new BlockingCell[]{ new BlockingCell(11, 1f) };
        s_aBlockingList[18] = new BlockingCell[]{ new BlockingCell(12, 1f) };
        s_aBlockingList[19] = new BlockingCell[]{ };
        s_aBlockingList[20] = new BlockingCell[]{ new BlockingCell(26, 1f) };
        s_aBlockingList[21] = new BlockingCell[]{ new BlockingCell(16, 1f), new BlockingCell(27, 1f) };
        s_aBlockingList[22] = new BlockingCell[]{ new BlockingCell(17, 1f) };
        s_aBlockingList[23] = new BlockingCell[]{ };
        s_aBlockingList[24] = new BlockingCell[]{ };
        s_aBlockingList[25] = new BlockingCell[]{ new BlockingCell(30, 1f) };
        s_aBlockingList[26] = new BlockingCell[] { new BlockingCell(20, 1f), new BlockingCell(31, 1f) };
        s_aBlockingList[27] = new BlockingCell[] { new BlockingCell(21, 1f), new BlockingCell(32, 1f) };
        s_aBlockingList[28] = new BlockingCell[]{ };
        s_aBlockingList[29] = new BlockingCell[]{ };
        s_aBlockingList[30] = new BlockingCell[] { new BlockingCell(36, 1f) };
        s_aBlockingList[31] = new BlockingCell[] { new BlockingCell(26, 1f), new BlockingCell(37, 1f) };
        s_aBlockingList[32] = new BlockingCell[] { new BlockingCell(27, 1f), new BlockingCell(38, 1f) };
        s_aBlockingList[33] = new BlockingCell[]{ };
        // Tile 34 has only 41, which lists it on its left. Tile 35 appears in no list and gets an
        // empty array.
        s_aBlockingList[34] = new BlockingCell[]{ new BlockingCell(41, 1f) };
        s_aBlockingList[35] = new BlockingCell[]{ };
        s_aBlockingList[36] = new BlockingCell[] { new BlockingCell(30, 1f), new BlockingCell(42, 1f) };
        s_aBlockingList[37] = new BlockingCell[] { new BlockingCell(31, 1f), new BlockingCell(43, 1f) };
        s_aBlockingList[38] = new BlockingCell[] { new BlockingCell(32, 1f), new BlockingCell(44, 1f) };
        s_aBlockingList[39] = new BlockingCell[]{ };
        s_aBlockingList[40] = new BlockingCell[]{ new BlockingCell(46, 1f) };
        s_aBlockingList[41] = new BlockingCell[]{ };
        s_aBlockingList[42] = new BlockingCell[] { new BlockingCell(36, 1f), new BlockingCell(48, 1f) };
        s_aBlockingList[43] = new BlockingCell[] { new BlockingCell(37, 1f), new BlockingCell(49, 1f) };
        s_aBlockingList[44] = new BlockingCell[] { new BlockingCell(38, 1f), new BlockingCell(50, 1f) };
        s_aBlockingList[45] = new BlockingCell[] { new BlockingCell(51, 1f) };
        s_aBlockingList[46] = new BlockingCell[] { new BlockingCell(52, 1f) };
        s_aBlockingList[47] = new BlockingCell[]{ new BlockingCell(41, 1f) };
        s_aBlockingList[48] = new BlockingCell[] { new BlockingCell(42, 1f), new BlockingCell(53, 1f) };
        s_aBlockingList[49] = new BlockingCell[] { new BlockingCell(43, 1f), new BlockingCell(54, 1f) };
        s_aBlockingList[50] = new BlockingCell[] { new BlockingCell(44, 1f), new BlockingCell(55, 1f) };
        s_aBlockingList[51] = new BlockingCell[] { new BlockingCell(56, 1f) };
        s_aBlockingList[52] = new BlockingCell[] { new BlockingCell(46, 1f) };
        s_aBlockingList[53] = new BlockingCell[] { new BlockingCell(48, 1f), new BlockingCell(58, 1f) };
        s_aBlockingList[54] = new BlockingCell[] { new BlockingCell(49, 1f), new BlockingCell(59, 1f) };
        s_aBlockingList[55] = new BlockingCell[] { new BlockingCell(50, 1f), new BlockingCell(60, 1f) };
        s_aBlockingList[56] = new BlockingCell[] { new BlockingCell(51, 1f), new BlockingCell(61, 1f) };
        s_aBlockingList[57] = new BlockingCell[] { new BlockingCell(52, 1f) };
        s_aBlockingList[58] = new BlockingCell[] { new BlockingCell(53, 1f), new BlockingCell(62, 1f) };
        s_aBlockingList[59] = new BlockingCell[] { new BlockingCell(54, 1f), new BlockingCell(63, 1f) };
        s_aBlockingList[60] = new BlockingCell[] { new BlockingCell(55, 1f), new BlockingCell(64, 1f) };
        s_aBlockingList[61] = new BlockingCell[] { new BlockingCell(56, 1f) };
        s_aBlockingList[62] = new BlockingCell[] { new BlockingCell(58, 1f), new BlockingCell(66, 1f) };
        s_aBlockingList[63] = new BlockingCell[] { new BlockingCell(59, 1f), new BlockingCell(67, 1f) };
        s_aBlockingList[64] = new BlockingCell[] { new BlockingCell(60, 1f), new BlockingCell(68, 1f) };
        s_aBlockingList[65] = new BlockingCell[] { new BlockingCell(61, 1f) };
        s_aBlockingList[66] = new BlockingCell[]{ new BlockingCell(62, 1f), new BlockingCell(69, 1f) };
        s_aBlockingList[67] = new BlockingCell[]{ new BlockingCell(63, 1f), new BlockingCell(70, 1f) };
        s_aBlockingList[68] = new BlockingCell[]{ new BlockingCell(64, 1f), new BlockingCell(71, 1f) };
        s_aBlockingList[69] = new BlockingCell[]{ new BlockingCell(66, 1f) };
        s_aBlockingList[70] = new BlockingCell[]{ new BlockingCell(67, 1f) };
        s_aBlockingList[71] = new BlockingCell[]{ new BlockingCell(68, 1f) };
        s_aBlockingList[72] = new BlockingCell[]{ new BlockingCell(69, 1f) };
        s_aBlockingList[73] = new BlockingCell[]{ new BlockingCell(70, 1f) };
        s_aBlockingList[74] = new BlockingCell[]{ new BlockingCell(71, 1f) };
        // Second-layer entries combine both sources. Tile 75 is in 6's up list and in 80's left
        // list, so its entry holds 6 and 80.
        s_aBlockingList[75] = new BlockingCell[]{ new BlockingCell(6, 1f), new BlockingCell(80, 1f) };
        s_aBlockingList[76] = new BlockingCell[]{ new BlockingCell(7, 1f), new BlockingCell(81, 1f) };
        s_aBlockingList[77] = new BlockingCell[]{ new BlockingCell(8, 1f) };
        s_aBlockingList[78] = new BlockingCell[]{ new BlockingCell(9, 1f) };
        s_aBlockingList[79] = new BlockingCell[]{ new BlockingCell(10, 1f), new BlockingCell(84, 1f) };
        s_aBlockingList[80] = new BlockingCell[]{ new BlockingCell(11, 1f), new BlockingCell(85, 1f) };
        s_aBlockingList[81] = new BlockingCell[]{ new BlockingCell(12, 1f) };
        s_aBlockingList[82] = new BlockingCell[]{ new BlockingCell(13, 1f) };
        s_aBlockingList[83] = new BlockingCell[]{ new BlockingCell(14, 1f) };
        s_aBlockingList[84] = new BlockingCell[]{ new BlockingCell(16, 1f), new BlockingCell(89, 1f) };
        // Tile 85 holds 17 and 80: 17 names 85 as the tile over it, and 80 names 85 on its right.
        s_aBlockingList[85] = new BlockingCell[]{ new BlockingCell(17, 1f), new BlockingCell(80, 1f) };
        s_aBlockingList[86] = new BlockingCell[]{ new BlockingCell(18, 1f), new BlockingCell(81, 1f) };
        s_aBlockingList[87] = new BlockingCell[]{ new BlockingCell(19, 1f) };
        s_aBlockingList[88] = new BlockingCell[]{ new BlockingCell(20, 1f), new BlockingCell(92, 1f) };
        // Tile 89 has three entries because three lists name it: the up list of 21, the right list
        // of 84 and the left list of 93.
        s_aBlockingList[89] = new BlockingCell[]{ new BlockingCell(21, 1f), new BlockingCell(84, 1f), new BlockingCell(93, 1f) };
        s_aBlockingList[90] = new BlockingCell[]{ new BlockingCell(22, 1f), new BlockingCell(85, 1f) };
        s_aBlockingList[91] = new BlockingCell[]{ new BlockingCell(23, 1f) };
        s_aBlockingList[92] = new BlockingCell[]{ new BlockingCell(26, 1f), new BlockingCell(97, 1f) };
        s_aBlockingList[93] = new BlockingCell[]{ new BlockingCell(27, 1f), new BlockingCell(89, 1f), new BlockingCell(98, 1f)};
        s_aBlockingList[94] = new BlockingCell[]{ new BlockingCell(28, 1f) };
        s_aBlockingList[95] = new BlockingCell[]{ new BlockingCell(29, 1f) };
        s_aBlockingList[96] = new BlockingCell[]{ new BlockingCell(30, 1f), new BlockingCell(101, 1f) };
        s_aBlockingList[97] = new BlockingCell[]{ new BlockingCell(31, 1f), new BlockingCell(92, 1f), new BlockingCell(102, 1f) };
        s_aBlockingList[98] = new BlockingCell[]{ new BlockingCell(32, 1f), new BlockingCell(93, 1f), new BlockingCell(103, 1f) };
        s_aBlockingList[99] = new BlockingCell[]{ new BlockingCell(33, 1f) };
        s_aBlockingList[100] = new BlockingCell[]{ new BlockingCell(34, 1f) };
        s_aBlockingList[101] = new BlockingCell[]{ new BlockingCell(36, 1f), new BlockingCell(107, 1f) };
        s_aBlockingList[102] = new BlockingCell[]{ new BlockingCell(37, 1f), new BlockingCell(97, 1f), new BlockingCell(108, 1f) };
        s_aBlockingList[103] = new BlockingCell[]{ new BlockingCell(38, 1f), new BlockingCell(98, 1f), new BlockingCell(109, 1f) };
        s_aBlockingList[104] = new BlockingCell[]{ new BlockingCell(39, 1f) };
        s_aBlockingList[105] = new BlockingCell[]{ new BlockingCell(40, 1f), new BlockingCell(111, 1f) };
        s_aBlockingList[106] = new BlockingCell[]{ new BlockingCell(41, 1f) };
        s_aBlockingList[107] = new BlockingCell[]{ new BlockingCell(42, 1f), new BlockingCell(101, 1f), new BlockingCell(112, 1f) };
        s_aBlockingList[108] = new BlockingCell[]{ new BlockingCell(43, 1f), new BlockingCell(102, 1f), new BlockingCell(113, 1f) };
        s_aBlockingList[109] = new BlockingCell[]{ new BlockingCell(44, 1f), new BlockingCell(103, 1f), new BlockingCell(114, 1f) };
        s_aBlockingList[110] = new BlockingCell[]{ new BlockingCell(45, 1f), new BlockingCell(115, 1f) };
        // Tile 111 holds only 46, because 46 names 111 as the tile over it while neither side list
        // of 105 or 116 names 111.
        s_aBlockingList[111] = new BlockingCell[] { new BlockingCell(46, 1f) };
        s_aBlockingList[112] = new BlockingCell[]{ new BlockingCell(48, 1f), new BlockingCell(107, 1f), new BlockingCell(117, 1f) };
        s_aBlockingList[113] = new BlockingCell[]{ new BlockingCell(49, 1f), new BlockingCell(108, 1f), new BlockingCell(118, 1f) };
        s_aBlockingList[114] = new BlockingCell[]{ new BlockingCell(50, 1f), new BlockingCell(109, 1f), new BlockingCell(119, 1f) };
        s_aBlockingList[115] = new BlockingCell[]{ new BlockingCell(51, 1f), new BlockingCell(120, 1f) };
        // Tile 116 holds 52, the tile under it, and 111, which names 116 on its right.
        s_aBlockingList[116] = new BlockingCell[]{ new BlockingCell(52, 1f), new BlockingCell(111, 1f) };
        s_aBlockingList[117] = new BlockingCell[]{ new BlockingCell(53, 1f), new BlockingCell(112, 1f), new BlockingCell(121, 1f) };
        s_aBlockingList[118] = new BlockingCell[]{ new BlockingCell(54, 1f), new BlockingCell(113, 1f), new BlockingCell(122, 1f) };
        s_aBlockingList[119] = new BlockingCell[]{ new BlockingCell(55, 1f), new BlockingCell(114, 1f), new BlockingCell(123, 1f) };
        s_aBlockingList[120] = new BlockingCell[]{ new BlockingCell(56, 1f), new BlockingCell(115, 1f) };
        s_aBlockingList[121] = new BlockingCell[]{ new BlockingCell(58, 1f), new BlockingCell(117, 1f), new BlockingCell(125, 1f) };
        s_aBlockingList[122] = new BlockingCell[]{ new BlockingCell(59, 1f), new BlockingCell(118, 1f), new BlockingCell(126, 1f) };
        s_aBlockingList[123] = new BlockingCell[]{ new BlockingCell(60, 1f), new BlockingCell(119, 1f), new BlockingCell(127, 1f) };
        s_aBlockingList[124] = new BlockingCell[]{ new BlockingCell(61, 1f), new BlockingCell(120, 1f) };
        s_aBlockingList[125] = new BlockingCell[]{ new BlockingCell(62, 1f), new BlockingCell(121, 1f), new BlockingCell(128, 1f) };
        s_aBlockingList[126] = new BlockingCell[]{ new BlockingCell(63, 1f), new BlockingCell(122, 1f), new BlockingCell(129, 1f) };
        s_aBlockingList[127] = new BlockingCell[]{ new BlockingCell(64, 1f), new BlockingCell(123, 1f), new BlockingCell(130, 1f) };
        s_aBlockingList[128] = new BlockingCell[]{ new BlockingCell(66, 1f), new BlockingCell(125, 1f) };
        s_aBlockingList[129] = new BlockingCell[]{ new BlockingCell(67, 1f), new BlockingCell(126, 1f) };
        s_aBlockingList[130] = new BlockingCell[]{ new BlockingCell(68, 1f), new BlockingCell(127, 1f) };
        s_aBlockingList[131] = new BlockingCell[]{ new BlockingCell(69, 1f), new BlockingCell(128, 1f) };
        s_aBlockingList[132] = new BlockingCell[]{ new BlockingCell(70, 1f), new BlockingCell(129, 1f) };
        s_aBlockingList[133] = new BlockingCell[]{ new BlockingCell(71, 1f), new BlockingCell(130, 1f) };
        // Each third-layer entry holds one tile, the second-layer tile whose up list names it: 134
        // comes from 78, 135 from 82, and so on up to 141 from 110.
        s_aBlockingList[134] = new BlockingCell[] { new BlockingCell(78, 1f) };
        s_aBlockingList[135] = new BlockingCell[] { new BlockingCell(82, 1f) };
        s_aBlockingList[136] = new BlockingCell[] { new BlockingCell(86, 1f) };
        s_aBlockingList[137] = new BlockingCell[] { new BlockingCell(90, 1f) };
        s_aBlockingList[138] = new BlockingCell[] { new BlockingCell(95, 1f) };
        s_aBlockingList[139] = new BlockingCell[] { new BlockingCell(100, 1f) };
        s_aBlockingList[140] = new BlockingCell[] { new BlockingCell(105, 1f) };
        s_aBlockingList[141] = new BlockingCell[] { new BlockingCell(110, 1f) };
        // Entries 142 and 143 come from the up lists of 137 and 141, the bottom tiles of the two
        // columns.
        s_aBlockingList[142] = new BlockingCell[] { new BlockingCell(137, 1f) };
        s_aBlockingList[143] = new BlockingCell[] { new BlockingCell(141, 1f) };

        // Height levels: 0 for the 75 bottom tiles, 0 to 74. Across this method, each up entry
        // links a tile at one height to a tile exactly one height higher, such as 6 at 0 to 75 at
        // 1, 78 at 1 to 134 at 2, and 137 at 2 to 142 at 3. Side lists never cross heights.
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
        s_aHeightTile[45] = 0;
        s_aHeightTile[46] = 0;
        s_aHeightTile[47] = 0;

        s_aHeightTile[48] = 0;
        s_aHeightTile[49] = 0;
        s_aHeightTile[50] = 0;
        s_aHeightTile[51] = 0;
        s_aHeightTile[52] = 0;

        s_aHeightTile[53] = 0;
        s_aHeightTile[54] = 0;
        s_aHeightTile[55] = 0;
        s_aHeightTile[56] = 0;
        s_aHeightTile[57] = 0;

        s_aHeightTile[58] = 0;
        s_aHeightTile[59] = 0;
        s_aHeightTile[60] = 0;
        s_aHeightTile[61] = 0;

        s_aHeightTile[62] = 0;
        s_aHeightTile[63] = 0;
        s_aHeightTile[64] = 0;
        s_aHeightTile[65] = 0;

        s_aHeightTile[66] = 0;
        s_aHeightTile[67] = 0;
        s_aHeightTile[68] = 0;

        s_aHeightTile[69] = 0;
        s_aHeightTile[70] = 0;
        s_aHeightTile[71] = 0;

        s_aHeightTile[72] = 0;
        s_aHeightTile[73] = 0;
        s_aHeightTile[74] = 0;

        // Height 1 for the 59 second-layer tiles, 75 to 133. These are the tiles whose positions
        // are shifted by -6 and -8 from a bottom tile.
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
        s_aHeightTile[90] = 1;
        s_aHeightTile[91] = 1;

        s_aHeightTile[92] = 1;
        s_aHeightTile[93] = 1;
        s_aHeightTile[94] = 1;
        s_aHeightTile[95] = 1;

        s_aHeightTile[96] = 1;
        s_aHeightTile[97] = 1;
        s_aHeightTile[98] = 1;
        s_aHeightTile[99] = 1;
        s_aHeightTile[100] = 1;

        s_aHeightTile[101] = 1;
        s_aHeightTile[102] = 1;
        s_aHeightTile[103] = 1;
        s_aHeightTile[104] = 1;
        s_aHeightTile[105] = 1;
        s_aHeightTile[106] = 1;

        s_aHeightTile[107] = 1;
        s_aHeightTile[108] = 1;
        s_aHeightTile[109] = 1;
        s_aHeightTile[110] = 1;
        s_aHeightTile[111] = 1;

        s_aHeightTile[112] = 1;
        s_aHeightTile[113] = 1;
        s_aHeightTile[114] = 1;
        s_aHeightTile[115] = 1;
        s_aHeightTile[116] = 1;

        s_aHeightTile[117] = 1;
        s_aHeightTile[118] = 1;
        s_aHeightTile[119] = 1;
        s_aHeightTile[120] = 1;

        s_aHeightTile[121] = 1;
        s_aHeightTile[122] = 1;
        s_aHeightTile[123] = 1;
        s_aHeightTile[124] = 1;

        s_aHeightTile[125] = 1;
        s_aHeightTile[126] = 1;
        s_aHeightTile[127] = 1;

        s_aHeightTile[128] = 1;
        s_aHeightTile[129] = 1;
        s_aHeightTile[130] = 1;

        s_aHeightTile[131] = 1;
        s_aHeightTile[132] = 1;
        s_aHeightTile[133] = 1;

        // Height 2 for the 8 third-layer tiles, 134 to 141, which form the two columns at x 289
        // and x 461.
        s_aHeightTile[134] = 2;
        s_aHeightTile[135] = 2;
        s_aHeightTile[136] = 2;
        s_aHeightTile[137] = 2;
        s_aHeightTile[138] = 2;
        s_aHeightTile[139] = 2;
        s_aHeightTile[140] = 2;
        s_aHeightTile[141] = 2;

        // Height 3 for the two top tiles. The four levels together cover 75 + 59 + 8 + 2 = 144
        // slots, matching the 144 positions set at the top.
        s_aHeightTile[142] = 3;
        s_aHeightTile[143] = 3;
    }
}
