using UnityEngine;

public static class screen_manager
{
    // The game is laid out for a 16:9 screen 10 units high; the offsets are what a wider or taller screen adds on each side.
    private const float DESIGN_HALF_WIDTH = 8.888889f;
    private const float DESIGN_HALF_HEIGHT = 5f;

    public static float s_iOffsetX = 0;
    public static float s_iOffsetY = 0;

    public static void sizeHandler(){
        float iAspect = (float)Screen.width/Screen.height;
        if(iAspect >= DESIGN_HALF_WIDTH/DESIGN_HALF_HEIGHT){
            Camera.main.orthographicSize = DESIGN_HALF_HEIGHT;
            s_iOffsetX = DESIGN_HALF_HEIGHT*iAspect - DESIGN_HALF_WIDTH;
            s_iOffsetY = 0;
        }else{
            Camera.main.orthographicSize = DESIGN_HALF_WIDTH/iAspect;
            s_iOffsetX = 0;
            s_iOffsetY = Camera.main.orthographicSize - DESIGN_HALF_HEIGHT;
        }
    }

    // Moves an element placed for the 16:9 layout to the same corner or edge of the real screen.
    public static void anchorElement(Transform oElement, TextAnchor iAnchor){
        float iX = 0;
        float iY = 0;
        string szAnchor = iAnchor.ToString();
        if(szAnchor.StartsWith("Upper")){
            iY = s_iOffsetY;
        }else if(szAnchor.StartsWith("Lower")){
            iY = -s_iOffsetY;
        }
        if(szAnchor.EndsWith("Left")){
            iX = -s_iOffsetX;
        }else if(szAnchor.EndsWith("Right")){
            iX = s_iOffsetX;
        }
        oElement.localPosition = new Vector3(oElement.localPosition.x+iX, oElement.localPosition.y+iY, oElement.localPosition.z);
    }
}
