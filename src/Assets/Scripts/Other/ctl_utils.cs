/*
 * Shared helpers for styling UI text, turning hex strings into colours, formatting times and
 * measuring how far an object's children spread.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class ctl_utils
{
    public static void setTextProps(Text oText, string szFont, string szColor, string szOutlineColor){
        oText.font = Resources.Load(szFont, typeof(Font)) as Font;
        oText.color = _hexToColor(szColor);
        oText.GetComponent<Outline>().effectColor = _hexToColor(szOutlineColor);
    }

    // "RRGGBBAA"
    public static Color _hexToColor(string szHex){
        float[] aChannel = new float[4];
        for(int i=0; i<4; i++){
            // Each pair of hex digits becomes a channel from 0 to 1: "80" is 128, giving 128/255 ≈
            // 0.502; fewer than eight characters makes Substring throw.
            aChannel[i] = int.Parse(szHex.Substring(i*2, 2), NumberStyles.HexNumber)/255f;
        }
        return new Color(aChannel[0], aChannel[1], aChannel[2], aChannel[3]);
    }

    // milliseconds -> "mm:ss"
    public static string formatTime(float iTime){
        // 125500 ms floors to 125 s, giving "02:05"; past 99 minutes the minute part grows beyond
        // two digits.
        int iSec = (int)Math.Floor(iTime/1000);
        return (iSec/60).ToString("00") + ":" + (iSec%60).ToString("00");
    }

    // seconds -> "ss"
    public static string formatTime2(float iTime){
        return ((int)Math.Floor(iTime)).ToString("00");
    }

    // The width and height covered by the object's children.
    public static Vector2 _getMaxBounds(GameObject oObject){
        float iMinX = float.MaxValue, iMinY = float.MaxValue, iMaxX = float.MinValue, iMaxY = float.MinValue;
        // Only world pivot positions of active descendants at every depth count, not their sizes:
        // children at x 1 and 4 give a width of 3.
        foreach(Transform oChild in oObject.GetComponentsInChildren<Transform>()){
            if(oChild == oObject.transform){
                continue;
            }
            iMinX = Math.Min(iMinX, oChild.position.x);
            iMinY = Math.Min(iMinY, oChild.position.y);
            iMaxX = Math.Max(iMaxX, oChild.position.x);
            iMaxY = Math.Max(iMaxY, oChild.position.y);
        }
        // With no child the minimum stays above the maximum, so the result is zero.
        return iMaxX < iMinX ? Vector2.zero : new Vector2(iMaxX-iMinX, iMaxY-iMinY);
    }
}
