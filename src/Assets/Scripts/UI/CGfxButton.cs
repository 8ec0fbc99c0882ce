/*
 * A clickable sprite button that reacts to the mouse through its collider. A press shrinks it to
 * 90% of the scale captured in Awake, calls the callback in slot 0 and plays the press sound. A
 * release restores the scale and calls slot 1, and leaving the button restores it and calls slot
 * 3. All callbacks receive the one shared parameter array. changeState picks one of two sprites,
 * enable toggles the collider and desaturation, and setPulse starts a timed pulse driven from
 * Update.
 */
using UnityEngine;

public class CGfxButton : MonoBehaviour {
	
	private Vector3 _iScale;
	
	private bool _bAnimPulse;
	private float _iTimeElaps;
	
	public delegate void ActionWithParam(params object[] aParam);
	
	public Sprite _oButState0;
	public Sprite _oButState1;
	
	public bool _bScale = true;
	public bool _bState = true;
	
	public object[] _aParam;
	
	private ActionWithParam[] _aCbCompleted = new ActionWithParam[6];

	void Awake(){
		_bScale = true;
		_bState = true;
		
		_bAnimPulse = false;
		_iTimeElaps = 0;
		
		// Every scale animation and the press, release and exit resets are computed from this
		// base, so later changes to localScale are not picked up.
		_iScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
	}

	public void enableScale(bool bVal){
		_bScale = bVal;
	}
	
	public void enable(bool bVal){
		gameObject.GetComponent<BoxCollider2D>().enabled = bVal;
		desaturate(!bVal);
	}	
	
	/// <summary>
	/// True swaps in an instantiated copy of the "shaders/saturation" material, and false goes back
	/// to a new default sprite material; enable(false) passes true here.
	/// </summary>
	public void desaturate(bool bVal){
		if(!bVal){
			gameObject.transform.GetComponent<SpriteRenderer>().material = new Material(Shader.Find("Sprites/Default"));
		}else{
			gameObject.transform.GetComponent<SpriteRenderer>().material = Instantiate(Resources.Load("shaders/saturation",typeof(Material))) as Material;
		}
	}
	
	/// <summary>
	/// iEvent indexes the six-slot array, and an index outside 0 to 5 throws. An empty parameter
	/// list keeps the previously stored parameters for every slot.
	/// </summary>
	public void addEventListener(int iEvent,ActionWithParam cbCompleted,params object[] aParam){
		_aCbCompleted[iEvent] = cbCompleted;
		if(aParam.Length>0){
			_aParam = aParam;
		}
	}
	
	public void changeSprite(string szPath){
		_oButState0 = Instantiate(Resources.Load(szPath,typeof(Sprite))) as Sprite;
		_oButState1 = Instantiate(Resources.Load(szPath,typeof(Sprite))) as Sprite;
		gameObject.GetComponent<SpriteRenderer>().sprite = _oButState0;
	}
	
	public void changeState(bool bVal){
		_bState = bVal;
		if(_bState){
			gameObject.GetComponent<SpriteRenderer>().sprite = _oButState0;
		}else{
			gameObject.GetComponent<SpriteRenderer>().sprite = _oButState1;
		}
	}
	
	/// <summary>
	/// Shrinks to 90% over 0.85 s and grows back over 0.65 s, then calls itself again, so each
	/// cycle lasts 1.5 s.
	/// </summary>
	public void pulseAnimation(){
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x*0.9f, _iScale.y*0.9f, _iScale.z*0.9f), "time", 0.85f, "easetype", "easeOutQuad"));
		iTween.ScaleTo(gameObject, iTween.Hash("scale", _iScale, "delay",0.85f, "time", 0.65f, "easetype", "easeOutQuad", "oncompletetarget", gameObject, "oncomplete", "pulseAnimation"));
	}
	
	public void setPulse(){
		_bAnimPulse = true;
	}
	
	public void _pulse(){
		// The offsets go +0.1, +0.05 and +0.15 at 0.2 s steps, then back to base from 0.6 s to 1.2
		// s, with z held at 1.
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x+0.1f, _iScale.y+0.1f, 1), "time", 0.2f));
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x+0.05f, _iScale.y+0.05f, 1), "time", 0.2f, "delay",0.2f));
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x+0.15f, _iScale.y+0.15f, 1), "time", 0.2f, "delay",0.4f));
		iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x, _iScale.y, 1), "time", 0.6f, "delay", 0.6f, "easetype", "easeInCubic"));
		
	}
	
	void OnMouseOver(){
		if(Input.GetMouseButtonDown(0)){
			if(_bScale){
				transform.localScale = new Vector3(_iScale.x*0.9f, _iScale.x*0.9f, _iScale.z*0.9f);
			}
			
			if(_aCbCompleted[0]!= null){
				_aCbCompleted[0](_aParam);
			}
			
			CSoundManager.s_aSounds["press_button"].Play();
		}
		
		if(Input.GetMouseButtonUp(0)){
			if(_bScale){
				transform.localScale = _iScale;
			}
			
			if(_aCbCompleted[1]!= null){
				_aCbCompleted[1](_aParam);
			}
		}
	}
	
	void OnMouseExit(){
		transform.localScale = _iScale;
		if(_aCbCompleted[3]!= null){
			_aCbCompleted[3](_aParam);
		}
	}
	
	void Update(){
		if(_bAnimPulse){
			// This counts milliseconds, so a pulse fires about every 3 seconds after setPulse.
			_iTimeElaps += Time.deltaTime*1000;
			if(_iTimeElaps > 3000){
				_iTimeElaps = 0;
				_pulse();
			}
		}
	}
}
