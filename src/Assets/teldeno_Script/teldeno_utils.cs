/*
 * Screen helpers: the diagonal in inches from pixels over dpi, and dp scaled by dpi/160, so 48 dp
 * at 320 dpi is 96 px.
 */
using UnityEngine;

public class teldeno_utils
{
	public static float DeviceDiagonalSizeInInches()
	{
		float fScreenWidth 	= Screen.width / Screen.dpi;
		float fScreenHeight = Screen.height / Screen.dpi;

		return Mathf.Sqrt(fScreenWidth * fScreenWidth + fScreenHeight * fScreenHeight);
	}

	public static float DpToPixel(float fDp)
	{
		return fDp * (Screen.dpi / 160.0f);
	}
}
