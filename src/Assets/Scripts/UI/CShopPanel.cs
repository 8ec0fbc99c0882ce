/*
 * Store panel with one coin pack: buying starts a purchase for coins_pack_1, a paid result adds
 * 500 coins and saves them, an unpaid one shows a message box.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class CShopPanel : CPanel {
    private const string COINS_PACK_1_ID = "coins_pack_1";
    private const int COINS_PACK_1 = 500;

    protected override void Awake () {
        base.Awake();

        _setText(_oGeneralPanel.Find("text_title"), CLang.TEXT_STORE);

        Transform oPackBut = _oGeneralPanel.Find("but_pack_1");
        oPackBut.GetComponent<CGfxButton>().addEventListener(1, _onBuyPack);
        _setText(oPackBut.Find("text_name"), CLang.TEXT_BUY_COINS_PACK_1);
        // TEXT_BUY_COINS_AMOUNT gets 500 as its first format argument.
        _setText(oPackBut.Find("text_amount"), string.Format(CLang.TEXT_BUY_COINS_AMOUNT, COINS_PACK_1));

        _oGeneralPanel.Find("but_exit").GetComponent<CGfxButton>().addEventListener(1, _onExit);
    }

    // The options panel opens its shop_panel child again after it closes.
    public override void unload(){
        gameObject.SetActive(false);
    }

    void _onBuyPack(object[] aParam){
        Store.InitiatePurchase(COINS_PACK_1_ID, _onPurchase);
    }

    void _onPurchase(bool bPaid){
        if(bPaid){
            CMain.s_iCoins += COINS_PACK_1;
            // Saved straight away through PlayerPrefs, with no callback.
            gameStateManager.setData(null);
        }else{
            GameObject oMessage = Instantiate(Resources.Load("prefab/MessageBox")) as GameObject;
            oMessage.GetComponent<CMessageBox>().setExplText(CLang.TEXT_SHOP_NOT_READY);
            oMessage.GetComponent<CMessageBox>().startScene();
        }
    }

    void _onExit(object[] aParam){
        // exitScene ends in the overridden unload, so the panel is only deactivated.
        exitScene();
    }
}
