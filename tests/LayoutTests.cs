/*
 * Checks every public static initLayout method of CLayoutSettings, found by reflection, against
 * the rules the game depends on. Layouts yields one case per method name; that list is both
 * counted and used to drive the theory. The theory runs each layout into the shared static arrays
 * and checks all 144 tiles.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LayoutTests
{
    public static IEnumerable<object[]> Layouts()
    {
        return typeof(CLayoutSettings).GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(oMethod => oMethod.Name.StartsWith("initLayout"))
            .Select(oMethod => new object[] { oMethod.Name });
    }

    [Fact]
    public void ThereAreThirtySixLayouts()
    {
        Assert.Equal(36, Layouts().Count());
        Assert.Contains(Layouts(), aName => (string)aName[0] == "initLayoutSnowman");
    }

    [Theory]
    [MemberData(nameof(Layouts))]
    public void EveryLayoutKeepsTheRulesTheGameRestsOn(string szLayout)
    {
        // The NaN and -1 values make any tile the layout leaves unset fail the position and height
        // asserts, and clearing the lists stops a previous case leaking into this one.
        CLayoutSettings.s_aTilesPosition = Enumerable.Repeat(new Vector2(float.NaN, float.NaN), 144).ToArray();
        CLayoutSettings.s_aHeightTile = Enumerable.Repeat(-1, 144).ToArray();
        CLayoutSettings.s_aUpBlocks.Clear();
        CLayoutSettings.s_aLeftBlocks.Clear();
        CLayoutSettings.s_aRightBlocks.Clear();
        CLayoutSettings.s_aBlockingList.Clear();

        typeof(CLayoutSettings).GetMethod(szLayout).Invoke(null, null);

        int iFree = 0;
        for (int i = 0; i < 144; i++)
        {
            Assert.False(float.IsNaN(CLayoutSettings.s_aTilesPosition[i].x), "position " + i);
            Assert.True(CLayoutSettings.s_aHeightTile[i] >= 0, "height " + i);
            int[] aBlockers = CLayoutSettings.s_aUpBlocks[i].Concat(CLayoutSettings.s_aLeftBlocks[i]).Concat(CLayoutSettings.s_aRightBlocks[i]).ToArray();
            Assert.DoesNotContain(i, aBlockers);

            // Tile i blocks exactly the tiles whose up/left/right lists hold i.
            int[] aExpected = Enumerable.Range(0, 144).Where(j => CLayoutSettings.s_aUpBlocks[j].Contains(i)
                || CLayoutSettings.s_aLeftBlocks[j].Contains(i) || CLayoutSettings.s_aRightBlocks[j].Contains(i)).ToArray();
            // A blocked neighbour may appear more than once in a tile's cells, so the indices are
            // deduplicated and sorted to match the ascending list built above.
            int[] aBlocked = CLayoutSettings.s_aBlockingList[i].Select(oCell => oCell.index).Distinct().OrderBy(j => j).ToArray();
            Assert.Equal(aExpected, aBlocked);

            // A tile is free with nothing on top and one open side; with fewer than two such
            // tiles, no couple could be played first.
            if (CLayoutSettings.s_aUpBlocks[i].Length == 0 && (CLayoutSettings.s_aLeftBlocks[i].Length == 0 || CLayoutSettings.s_aRightBlocks[i].Length == 0))
            {
                iFree++;
            }
        }
        Assert.True(iFree >= 2, szLayout + " has no free couple at the start");
    }
}
