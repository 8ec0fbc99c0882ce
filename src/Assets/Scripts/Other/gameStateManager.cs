/*
 * Stores CMain's coins and per-pack flags in PlayerPrefs under coins and layout_pack_0,
 * layout_pack_1 and so on, reads them back into those same static fields, then calls the optional
 * callback with no arguments.
 */
using UnityEngine;

// Saves and loads the player's coins and open layout packs.
public static class gameStateManager
{
    public delegate void ActionWithParam(params object[] aParam);

    private const string COINS_KEY = "coins";
    private const string PACK_KEY = "layout_pack_";

    public static void setData(ActionWithParam cbCompleted){
        PlayerPrefs.SetInt(COINS_KEY, CMain.s_iCoins);
        for(int i=0; i<CMain.s_aEnabledLayoutPack.Length; i++){
            PlayerPrefs.SetInt(PACK_KEY+i, CMain.s_aEnabledLayoutPack[i] ? 1 : 0);
        }
        PlayerPrefs.Save();

        if(cbCompleted != null){
            cbCompleted();
        }
    }

    public static void initData(ActionWithParam cbCompleted){
        CMain.s_iCoins = PlayerPrefs.GetInt(COINS_KEY, CMain.s_iCoins);
        for(int i=0; i<CMain.s_aEnabledLayoutPack.Length; i++){
            // Current values serve as defaults, so a key never saved leaves that field as it was.
            CMain.s_aEnabledLayoutPack[i] = PlayerPrefs.GetInt(PACK_KEY+i, CMain.s_aEnabledLayoutPack[i] ? 1 : 0) == 1;
        }

        if(cbCompleted != null){
            cbCompleted();
        }
    }
}
