/*
 * Reports scores to Unity Social leaderboards. Start registers this component in
 * s_oLeaderboardManager and builds the table from layout name to leaderboard ID. sendScore copies
 * the score and the selected layout from CMain, then submits to a difficulty board and to that
 * layout's board; sendMemoryScore submits to one fixed board. Each submission loads the global
 * leaderboard, adds the local user's stored score to the new score and reports the sum, so the
 * boards hold running totals rather than best scores.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;

public class CLeaderboardManager : MonoBehaviour 
{
	/// <summary>
	/// Matched against CMain.s_iDifficultyMode in _sendToDifficulty.
	/// </summary>
	private const int DIFFICULTY_EASY	= 0;
	private const int DIFFICULTY_MEDIUM	= 1;
	private const int DIFFICULTY_HARD	= 2;

	public delegate void ActionWithParam();

	public CLeaderboardManager.ActionWithParam _oCbCompleted;

	public static CLeaderboardManager 	s_oLeaderboardManager;
	
	private long 	_iScore;
	private string 	_szLayout;
	
	private Dictionary<string, string>	_aLayoutID;
	
	// Use this for initialization
	void Start () 
	{
		s_oLeaderboardManager = this.GetComponent<CLeaderboardManager>();
		
		// Must run before sendScore, because _sendToSpecific indexes _aLayoutID.
		_setChartValue ();
	}

	/// <summary>
	/// Both submissions start their own asynchronous load-and-report and do not wait for each
	/// other.
	/// </summary>
	public void sendScore(long iScore){
		_iScore 		= iScore;
		_szLayout		= CMain.s_szLayoutSelected;
		
		_sendToDifficulty();
		_sendToSpecific();
	}
	
	public void sendMemoryScore(long iScore){
		
		print ("MEMORYSCORE:"+iScore);
		_sendToChart (iScore, "LEADERBOARD_ID_MEMORY", this.nullFunc);
	}
	
	
	private void _sendToDifficulty(){		
		// Any mode other than 0, 1 or 2 sends nothing to a difficulty board, though the layout
		// board is still reported.
		switch (CMain.s_iDifficultyMode) {
			case DIFFICULTY_EASY:
				_sendToChart (_iScore, "LEADERBOARD_ID_EASY",this.nullFunc);
			break;
			case DIFFICULTY_MEDIUM:
				_sendToChart (_iScore, "LEADERBOARD_ID_MEDIUM", this.nullFunc);
			break;
			case DIFFICULTY_HARD:
				_sendToChart (_iScore, "LEADERBOARD_ID_HARD", this.nullFunc);
			break;
		}
	}
	
	private void _sendToSpecific(){		
		
		// A layout name that is not a key of _aLayoutID makes the indexer throw
		// KeyNotFoundException, so no layout report is made even though the difficulty report has
		// already started.
		print ("SPECIFIC:"+_aLayoutID[_szLayout]);
		_sendToChart (_iScore, _aLayoutID[_szLayout], this.nullFunc);
	}
	
	private void _sendToChart(long iScore, string szChartName, CLeaderboardManager.ActionWithParam oCallback  ){
		Debug.Log ("DEBUG SCORE TO POPULATE");
		
		// The local user's ID, used below to check that the loaded local score is this user's.
		string[] names = { Social.localUser.id };
		
		ILeaderboard leaderboard = Social.CreateLeaderboard();
		leaderboard.id = szChartName;
		leaderboard.userScope = UnityEngine.SocialPlatforms.UserScope.Global;
		
		Debug.Log ("CREATE LEADERBOARD:"+leaderboard.id);
		
		// LoadScores is asynchronous, so the previous score and the report are handled inside its
		// callback.
		leaderboard.LoadScores(result => {
			Debug.Log ("LEADERRESULT:"+result);
			long iPrevScore = 0;
			// If there is no local score, or it belongs to another user ID, the previous score
			// stays 0.
			if( leaderboard.localUserScore != null && leaderboard.localUserScore.userID == names[0] ){
				iPrevScore = leaderboard.localUserScore.value;
			}
				
				// Example: a stored 1200 plus a new 300 reports 1500.
				long iScoreToUpdate = iScore + iPrevScore;
				
				
				Debug.Log ("iPrevScore:" + iPrevScore);
				Debug.Log ("_iScore:" + iScore);
				Debug.Log ("iScoreToUpdate:" + iScoreToUpdate);
					
					// The callback runs whatever value success has.
					Social.ReportScore(iScoreToUpdate,szChartName,success=>
						{
	        				//The 1st arg is the score, the 2nd is the ID of the leaderboard you got from the Developer
	        				//Console, And the 3rd is a callback function that should display whether or not the report
	        				//happened with concern to the leaderboard..	
        				Debug.Log ("_iScoreSUCCESS:" + success);
						oCallback();
					}
				);
		});
	}
	
	
	private void _setChartValue(){		

		// Keys must equal the layout names set in CMain.s_szLayoutSelected, the same strings
		// passed to CLayoutButton.init in the level menu.
		_aLayoutID = new Dictionary<string, string>();
		
		_aLayoutID["classic"]			  = "LEADERBOARD_ID_CLASSIC";
		_aLayoutID["monument"]			  = "LEADERBOARD_ID_MONUMENT";
		_aLayoutID["pyramids"]			  = "LEADERBOARD_ID_PYRAMIDS";
		_aLayoutID["arena"]				  = "LEADERBOARD_ID_ARENA";
		_aLayoutID["four"]				  = "LEADERBOARD_ID_FOUR";
		_aLayoutID["the_wall"]			  = "LEADERBOARD_ID_THE_WALL";
		_aLayoutID["fortress"]			  = "LEADERBOARD_ID_FORTRESS";
		_aLayoutID["spider"]			  = "LEADERBOARD_ID_SPIDER";
		_aLayoutID["circle"]			  = "LEADERBOARD_ID_CIRCLE";
		_aLayoutID["ship"]				  = "LEADERBOARD_ID_SHIP";
		_aLayoutID["heart"]				  = "LEADERBOARD_ID_HEART";
		_aLayoutID["ruins"]				  = "LEADERBOARD_ID_RUINS";
		_aLayoutID["arrow"]				  = "LEADERBOARD_ID_ARROW";
		_aLayoutID["temple"]			  = "LEADERBOARD_ID_TEMPLE";
		_aLayoutID["west"] 				  = "LEADERBOARD_ID_WEST";
		_aLayoutID["hourglass"]			  = "LEADERBOARD_ID_HOURGLASS";
		_aLayoutID["letters"]			  = "LEADERBOARD_ID_LETTERS";
		_aLayoutID["fighter"]			  = "LEADERBOARD_ID_FIGHTER";
		_aLayoutID["artemis_temple"]	  = "LEADERBOARD_ID_ARTEMIS_TEMPLE";
		_aLayoutID["zeus"]				  = "LEADERBOARD_ID_ZEUS";
		_aLayoutID["hanging_gardens"]	  = "LEADERBOARD_ID_HANGING_GARDENS";
		_aLayoutID["lighthouse"]		  = "LEADERBOARD_ID_LIGHTHOUSE";
		_aLayoutID["colossus"]			  = "LEADERBOARD_ID_COLOSSUS";
		_aLayoutID["mausoleum"]			  = "LEADERBOARD_ID_MAUSOLEUM";
		_aLayoutID["great_pyramid"]		  = "LEADERBOARD_ID_GREAT_PYRAMID";
		_aLayoutID["snowflake"]			  = "LEADERBOARD_ID_SNOWFLAKE";
		_aLayoutID["snowman"]			  = "LEADERBOARD_ID_SNOWMAN";
		_aLayoutID["umbrella"]			  = "LEADERBOARD_ID_UMBRELLA";
		_aLayoutID["ice_skate"]			  = "LEADERBOARD_ID_ICE_SKATE";
		_aLayoutID["hot_chocolate"]		  = "LEADERBOARD_ID_HOT_CHOCOLATE";
		_aLayoutID["fir_tree"]			  = "LEADERBOARD_ID_FIR_TREE";
		_aLayoutID["scorpion"]			  = "LEADERBOARD_ID_SCORPION";
		_aLayoutID["tiger"]				  = "LEADERBOARD_ID_TIGER";
		_aLayoutID["dog"]				  = "LEADERBOARD_ID_DOG";
		_aLayoutID["bird"]				  = "bird";
	
	}

	/// <summary>
	/// Empty callback for submissions that need no follow-up.
	/// </summary>
	private void nullFunc(){
		
	}
}
