/*
 * Fades this object's sprite alpha from 0 to 1 over one second with iTween, then calls the stored
 * callback with the saved parameters. completeAnimation fades alpha back to 0 and then deactivates
 * the object, and it does nothing unless playAnimation has started the screen first.
 */
using UnityEngine;

public class CLoadingScreen : MonoBehaviour 
{
	
	public delegate void ActionWithParam(params object[] aParam);
	
	private bool _bStartUpdate;
	
	public object[]	_aParam;
	
	private GameObject 	_oLoadingScreen;

	private CLoadingScreen.ActionWithParam _oCbCompleted;
	
	private void Awake()
	{
		_bStartUpdate = false;
		
		_oLoadingScreen = this.gameObject;
	}
	
	
	public void playAnimation(CLoadingScreen.ActionWithParam cbCompleted, params object[] aParam){
		
		_oCbCompleted = cbCompleted;
		
		// An empty call keeps the previous _aParam, which is null until some call passes values.
		if(aParam.Length > 0){
			_aParam = aParam;
		}
		
		_bStartUpdate = true;
		
		iTween.ValueTo (this.gameObject, iTween.Hash("from",0f, "to", 1f, "time", 1.0f, "onUpdate", "_changeColor", "oncomplete", "_onFinishFade"));
		
	}
	
	
	/// <summary>
	/// Keeps the sprite's RGB and sets alpha to the tween value.
	/// </summary>
	private void _changeColor(float i){
		GetComponent<SpriteRenderer>().color = new Color(
			GetComponent<SpriteRenderer>().color.r, 
			GetComponent<SpriteRenderer>().color.g, 
			GetComponent<SpriteRenderer>().color.b, 
			i);
	}
	
	private void _onFinishFade()
	{
		_oCbCompleted( _aParam );
	}
	
	public void completeAnimation()
	{
		if(!_bStartUpdate)
		{
			return;
		}
		
		iTween.ValueTo (this.gameObject, iTween.Hash("from",1f, "to", 0f, "time", 1.0f, "onUpdate", "_changeColor", "oncomplete", "_onFinishAnimation"));
	}
	
	/// <summary>
	/// Clearing the flag makes later completeAnimation calls do nothing until playAnimation runs
	/// again.
	/// </summary>
	public void _onFinishAnimation()
	{
		_bStartUpdate = false;	
		
		this.gameObject.SetActive(false);
	}
}
