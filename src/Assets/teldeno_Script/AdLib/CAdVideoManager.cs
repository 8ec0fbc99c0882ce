/*
 * Plays a rewarded video through Unity Ads, with only the first instance initializing the SDK, and
 * calls the caller's callback only when the video is watched to the end.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class CAdVideoManager : MonoBehaviour
{
	private const string GAME_ID			= "YOUR_UNITY_ADS_GAME_ID";
	private const string PLACEMENT_ID		= "rewardedVideo";

	public delegate void ActionWithParam();

	public static CAdVideoManager s_oAdVideoManager = null;

	private ActionWithParam _oCbVideoFinished;

	void Awake()
	{
		if(s_oAdVideoManager){
			return;
		}
		s_oAdVideoManager = this;

		Advertisement.Initialize(GAME_ID, false);
	}

	public void playVideo(ActionWithParam cbFinished)
	{
		if(!Advertisement.IsReady(PLACEMENT_ID)){
			// When nothing is ready a message box opens and the callback is dropped, never called.
			GameObject oMessageBox = Instantiate(Resources.Load("prefab/MessageBox")) as GameObject;
			oMessageBox.GetComponent<CMessageBox>().startScene();
			return;
		}

		// Stored for _handleShowResult; a second playVideo before a result replaces it.
		_oCbVideoFinished = cbFinished;
		ShowOptions oOptions = new ShowOptions();
		oOptions.resultCallback = _handleShowResult;
		Advertisement.Show(PLACEMENT_ID, oOptions);
	}

	private void _handleShowResult(ShowResult eResult)
	{
		switch(eResult){
			case ShowResult.Finished:
				Debug.Log("The video was watched to the end");
				_oCbVideoFinished();
				break;
			// Skipped and Failed only log; no reward callback runs.
			case ShowResult.Skipped:
				Debug.Log("The video was skipped before reaching the end");
				break;
			case ShowResult.Failed:
				Debug.LogError("The video failed to be shown");
				break;
		}
	}
}
