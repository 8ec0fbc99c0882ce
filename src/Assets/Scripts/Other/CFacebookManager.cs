/*
 * Wraps the Facebook Unity SDK for login, logout, friend invites and score sharing.
 * accessWithFacebook stores the caller's callback, initializes the SDK if needed, then logs in.
 * Once logged in, it sends one Graph request per granted email or public_profile permission, and a
 * shared counter goes down as each reply arrives. When the counter reaches zero, the stored
 * callback gets the login result and a form with email, OS and IP is posted to a server.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;
using System.Collections.Generic;
using System;

public class CFacebookManager : MonoBehaviour{
    /// <summary>
    /// Set in Start so other scripts can reach this component statically.
    /// </summary>
    public static CFacebookManager s_oFacebookManager;
    /// <summary>
    /// Fetched profile fields, keyed by Graph field name ("email", "name").
    /// </summary>
    public static IDictionary<string, string> s_aFacebookUserInfo = new Dictionary<string, string>(); 
    

    FacebookDelegate<ILoginResult> authorizationCallback;
    ILoginResult _oLoginResult;
    /// <summary>
    /// Graph requests still pending for the current login; reset to zero in loginFacebook.
    /// </summary>
    int _iNumUserInfo;
       
        
	// Use this for initialization
	void Start () {
        s_oFacebookManager = GetComponent<CFacebookManager>();
	}
	
    public void accessWithFacebook(FacebookDelegate<ILoginResult> myCallback){
        initFacebook();

        authorizationCallback = myCallback;
    }

    public void exitWithFacebook(){
        FB.LogOut();
    }
    
    void initFacebook(){
        if (!FB.IsInitialized){
            // Initialize the Facebook SDK
            FB.Init(InitCallback, OnHideUnity);

        }else{
        	FB.ActivateApp(); 
			loginFacebook();
            
        }
    }

    private void InitCallback(){
        if (FB.IsInitialized){            
			FB.ActivateApp(); 			
			loginFacebook();
			
        }else{
        }
    }
    
    void loginFacebook(){
    	_iNumUserInfo = 0;
    	
    	// Only email and public_profile grants lead to a fetch in AuthCallback; user_friends is
    	// requested but not read back.
    	List<string> perms = new List<string>(){"public_profile", "email","user_friends"};
		FB.LogInWithReadPermissions(perms,AuthCallback);
    }

	void AuthCallback (ILoginResult result){
        _oLoginResult = result;
        
		// If the login fails or is cancelled, the callback gets the result at once and no user
		// info is fetched.
		if (FB.IsLoggedIn){
				
			AccessToken oAccessToken = AccessToken.CurrentAccessToken;
			foreach (string perm in oAccessToken.Permissions){
				switch(perm){
					case "email":
						_iNumUserInfo++;
                        getUserInfo("email");
						break;
						
					// public_profile maps to the "name" field; with both permissions granted the
					// counter reaches 2, and the callback fires after the second reply.
					case "public_profile":
						_iNumUserInfo++;
                        getUserInfo("name");
						break;
				} 	
			
			}


		} else {
			Debug.Log("User cancelled login");
            authorizationCallback(_oLoginResult);

		}
	}
	
	void getUserInfo(string field){
		FB.API("/me?fields="+field, HttpMethod.GET, delegate (IGraphResult graphResult) {
            // An errored reply still counts down, so the callback does not wait on it.
            if(!System.String.IsNullOrEmpty(graphResult.Error)){
                _onAllUserInfoGet();
                return;
            }
			s_aFacebookUserInfo[field] = graphResult.ResultDictionary[field] as string;
            
            Debug.Log(field+":"+s_aFacebookUserInfo[field]);
            
            _onAllUserInfoGet();
		}, null);
	}

    void _onAllUserInfoGet(){
       _iNumUserInfo--;
       
       // Only the last pending reply triggers the callback and the server post.
       if(_iNumUserInfo == 0){
         authorizationCallback(_oLoginResult);       
      
        //IP
        string strIpAddress;
        strIpAddress = Network.player.externalIP;  
        
        //S.O.
        string strOS = SystemInfo.operatingSystem;
        
        WWWForm form = new WWWForm();
        form.AddField( "a", "login");
        string strEmail;
        s_aFacebookUserInfo.TryGetValue("email", out strEmail);
        // A missing email is sent as an empty field.
        form.AddField("email", strEmail ?? "" );
        form.AddField("so", strOS );
        form.AddField("game", "dragon_mahjong" );
        form.AddField("ip", strIpAddress );
        WWW w = new WWW("https://your.server.address/",form);
            
        Debug.Log("---->"+strEmail + " " + strOS+" "+strIpAddress);
                            
        } 
        
    }
 	

    void OnHideUnity(bool isGameShown){
        
    }
    
    public void inviteFriends(){
        // Does nothing without a logged-in session.
        if(!FB.IsLoggedIn){
            return;
        }
        
        
        FB.AppRequest(CLang.FACEBOOK_TEXT_MYHIGHSCORE, null, null, null, null, null, null, delegate(IAppRequestResult resultReq){
        	return;
        });
    }
    
    public void shareScore(float iScore, FacebookDelegate<IShareResult> functionCallback){
        if(!FB.IsLoggedIn){
            return;
        }
        
		System.Uri link = new System.Uri("https://developers.facebook.com/");
		string linkName = CLang.FACEBOOK_TEXT_MYHIGHSCORE;
		// With a score of 120, the description is the localized prefix, then "120", then the
		// localized suffix.
		string linkDesc = CLang.FACEBOOK_TEXT_THINKYOU + iScore.ToString() + CLang.FACEBOOK_TEXT_SCORE;
		FB.ShareLink(link, linkName, linkDesc, null, functionCallback);
    }
}
