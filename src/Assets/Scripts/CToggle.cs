/*
 * Two-state sprite button: starts on, with sprites loaded from sprites/NAME_on and
 * sprites/NAME_off where NAME is the object's name, and flips its state on each mouse release.
 */
using UnityEngine;

public class CToggle : MonoBehaviour {
    public delegate void ActionWithParam(params object[] aParam);

    public Sprite _oSpriteOn;
    public Sprite _oSpriteOff;

    private bool _bActive;
    private object[] _aParam;
    private ActionWithParam[] _aCbCompleted = new ActionWithParam[6];

    void Awake(){
        _bActive = true;
        // These loads replace whatever sprites the public fields held; a missing resource leaves
        // null, so no sprite shows in that state.
        _oSpriteOn = Resources.Load("sprites/"+gameObject.name+"_on", typeof(Sprite)) as Sprite;
        _oSpriteOff = Resources.Load("sprites/"+gameObject.name+"_off", typeof(Sprite)) as Sprite;
        changeState(_bActive);
    }

    public void addEventListener(int iEvent, ActionWithParam cbCompleted, params object[] aParam){
        _aCbCompleted[iEvent] = cbCompleted;
        if(aParam.Length>0){
            _aParam = aParam;
        }
    }

    public void changeState(bool bVal){
        _bActive = bVal;
        gameObject.GetComponent<SpriteRenderer>().sprite = _bActive ? _oSpriteOn : _oSpriteOff;
    }

    void OnMouseOver(){
        if(Input.GetMouseButtonDown(0)){
            CSoundManager.s_aSounds["press_button"].Play();
            if(_aCbCompleted[0]!= null){
                _aCbCompleted[0](_aParam);
            }
        }

        if(Input.GetMouseButtonUp(0)){
            // The state flips before the release callback runs, so the sprite already shows the
            // new state when it fires.
            changeState(!_bActive);
            if(_aCbCompleted[1]!= null){
                _aCbCompleted[1](_aParam);
            }
        }
    }
}
