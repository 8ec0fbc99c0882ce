/*
 * Holds two shared static integer settings, both zero until assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class CLayoutSettings
{
	public static int s_iScoreMultByDifficulty;
	public static int s_iCoinsBonusForWin;
}
