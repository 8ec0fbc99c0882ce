/*
 * Text button that shrinks to 90% on mouse down and restores on release or exit, calling a
 * registered callback at each: slot 0 on press, slot 1 on release, both with the shared parameter
 * array.
 */
using UnityEngine;
using UnityEngine.UI;

public class CTextButton : MonoBehaviour {
	
	public delegate void ActionWithParam(params object[] aParam);
	
	private Vector3 _iScale;
	private Text _oText;
	
	public object[] _aParam;
	
	/// <summary>
	/// Six slots indexed by event number; an index of 6 or more throws.
	/// </summary>
	private ActionWithParam[] _aCbCompleted = new ActionWithParam[6];

	void Awake(){
		_iScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
		
		_oText = transform.Find("Text").GetComponent<Text>();
		ctl_utils.setTextProps(_oText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");
	}
	
	public void addEventListener(int iEvent,ActionWithParam cbCompleted,params object[] aParam){
		_aCbCompleted[iEvent] = cbCompleted;
		// An empty params list keeps the parameters given earlier, so every slot shares the last
		// non-empty set.
		if(aParam.Length>0){
			_aParam = aParam;
		}
	}
	
	public void setText(string szText, string szAlign){
		_oText.text = szText;
		switch(szAlign){
		case "left":
			_oText.alignment = TextAnchor.MiddleLeft;
			break;
		case "right":
			_oText.alignment = TextAnchor.MiddleRight;
			break;
		default:
			_oText.alignment = TextAnchor.MiddleCenter;
			break;
		}
	}
	
	void OnMouseOver(){
		if(Input.GetMouseButtonDown(0)){
			transform.localScale = new Vector3(_iScale.x*0.9f, _iScale.y*0.9f, _iScale.z*0.9f);
			
			if(_aCbCompleted[0]!= null){
				_aCbCompleted[0](_aParam);
			}
			
			// Needs CSoundManager to have filled press_button; a missing key throws
			// KeyNotFoundException.
			CSoundManager.s_aSounds["press_button"].Play();
		}
		
		if(Input.GetMouseButtonUp(0)){
			transform.localScale = _iScale;
			
			if(_aCbCompleted[1]!= null){
				_aCbCompleted[1](_aParam);
			}
		}
	}
	
	void OnMouseExit(){
		transform.localScale = _iScale;
	}
}
