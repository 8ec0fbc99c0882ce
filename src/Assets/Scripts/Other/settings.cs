public static class settings
{
    // Layout packs in the level menu's order: base 1, base 2, pack 1, 7 wonders, winter.
    public static bool[] START_LAYOUT_PACK_ENABLED = { true, false, false, false, false };
    /// <summary>
    /// Cost of each pack, in the same order as START_LAYOUT_PACK_ENABLED.
    /// </summary>
    public static int[] LAYOUT_PACK_COST = { 100, 200, 300, 400, 500 };
}
