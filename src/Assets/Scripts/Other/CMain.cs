/*
 * Persistent controller that survives scene loads and keeps global game settings in static fields:
 * audio and pan flags, coins, layout packs, difficulty, selected layout and language. Each goto
 * method shows the loading screen and plays its animation, passing changeScene as the callback and
 * the scene name as its parameter. When Unity reports the scene loaded, OnLevelLoaded resizes the
 * screen and finishes the animation. stopUpdate and startUpdate pause and resume the game through
 * the time scale and sound muting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CMain : MonoBehaviour {
    public static bool s_bAudioActive = true;
    public static bool s_bPanActive = true;
    public static bool s_bFirstTimePlay = true;
    public static int s_iCoins = 0;
    public static bool [] s_aEnabledLayoutPack = settings.START_LAYOUT_PACK_ENABLED;

    public static int s_iDifficultyMode = 0;
    public static string s_szLayoutSelected = "monument";

    public static string s_szLang = "english";

    public static CMain s_oMain = null;

    private int _iState;
    private GameObject _oLoadingScreen;
    
    void Awake(){       
            // Only the first instance becomes s_oMain and persists. Any later copy is destroyed
            // and returns early, so the sceneLoaded handler is added only once.
            if(s_oMain == null){
                s_oMain = this;
                DontDestroyOnLoad(gameObject);
            }else{
                Destroy(gameObject);
                return;
            }

            _iState = 0;

            screen_manager.sizeHandler();
           
            Application.targetFrameRate = 60;

            _oLoadingScreen = transform.Find("LoadingScreen").gameObject;

            SceneManager.sceneLoaded += OnLevelLoaded;

            if(s_bFirstTimePlay){
                // The system language enum name is lowercased, so SystemLanguage.English gives
                // "english", the same form as the default s_szLang.
                s_szLang = Application.systemLanguage.ToString().ToLower();
                CLang.setLanguage(s_szLang);
            }
    }
    
    public void gotoMenu(){
        _iState = 1;
        _oLoadingScreen.SetActive(true);
        _oLoadingScreen.transform.GetComponent<CLoadingScreen>().playAnimation(changeScene, "menu");
    }

    public void gotoLevelMenu(){
        _iState = 1;
        _oLoadingScreen.SetActive(true);
        _oLoadingScreen.transform.GetComponent<CLoadingScreen>().playAnimation(changeScene, "levelselection");
    }

    public void gotoModeMenu(){
        _iState = 1;
        _oLoadingScreen.SetActive(true);
        _oLoadingScreen.transform.GetComponent<CLoadingScreen>().playAnimation(changeScene, "mode_menu");
    }
    
    public void gotoMemoryGame(){
        _iState = 3;
        _oLoadingScreen.SetActive(true);
        _oLoadingScreen.transform.GetComponent<CLoadingScreen>().playAnimation(changeScene, "game_memory");
    }

    public void gotoGame(string szLayout, int iDifficulty ){
        _iState = 3;
        s_iDifficultyMode = iDifficulty;
        s_szLayoutSelected = szLayout;
        _oLoadingScreen.SetActive(true);
        _oLoadingScreen.transform.GetComponent<CLoadingScreen>().playAnimation(changeScene, "game");
    }

    public void changeScene( object [] aParam ){
        // aParam[0] holds the scene name that the goto method passed to playAnimation.
        SceneManager.LoadScene((string)aParam[0]);
    }

    public void stopUpdate() {
        Time.timeScale = 0;
        CSoundManager.s_oSoundManager.muteAllSounds(true);
    }

    public void startUpdate(){
        Time.timeScale = 1;
        // On resume, sounds stay muted if audio is switched off.
        CSoundManager.s_oSoundManager.muteAllSounds(!s_bAudioActive);
    }
    
    private void showLoadingScreen(){
        _oLoadingScreen.SetActive(true);
    }
    
    void OnLevelLoaded(Scene scene, LoadSceneMode mode){  
        screen_manager.sizeHandler(); 
        _oLoadingScreen.transform.GetComponent<CLoadingScreen>().completeAnimation();
    }
    
}
