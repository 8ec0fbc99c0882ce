/*
 * Keeps one shared AudioSource per named sound for the whole game, filled by the first instance to
 * wake; later instances return early and leave it untouched.
 */
using System.Collections.Generic;
using UnityEngine;

public class CSoundManager : MonoBehaviour {
    public static CSoundManager s_oSoundManager = null;
    public static Dictionary<string, AudioSource> s_aSounds = new Dictionary<string, AudioSource>();

    private static readonly string[] SOUNDS = {"press_button", "game_over", "select_tile", "remove_tile", "card_flip"};

    void Awake(){
        if(s_oSoundManager){
            return;
        }
        s_oSoundManager = this;

        // Replaced rather than cleared, then filled from the sounds child, each clip loaded from
        // sounds/NAME in Resources.
        s_aSounds = new Dictionary<string, AudioSource>();
        foreach(string szSound in SOUNDS){
            AudioSource oSource = transform.Find("sounds").Find(szSound).GetComponent<AudioSource>();
            oSource.clip = Resources.Load("sounds/"+szSound, typeof(AudioClip)) as AudioClip;
            s_aSounds[szSound] = oSource;
        }
        // Mute follows the audio setting read from CMain.
        muteAllSounds(!CMain.s_bAudioActive);
    }

    public void muteAllSounds(bool bMute){
        foreach(AudioSource oSource in s_aSounds.Values){
            oSource.mute = bMute;
        }
    }
}
