/*
 * Reports Google Play Games achievements through Unity's Social API, and shares one instance
 * through s_oAchievementsManager. Callers pass an achievement ID to checkAchievements, which does
 * nothing unless the player is authenticated and otherwise routes to a check for that achievement.
 * Most checks report 100 percent only when a condition holds, either on CMain.s_iDifficultyMode or
 * on a passed value. The master check first loads the player's achievements and reports only when
 * three others are already completed.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class CAchievementsManager : MonoBehaviour 
{
	/// <summary>
	/// Stays null until Start runs, so scripts that read it before then get null.
	/// </summary>
	public static CAchievementsManager s_oAchievementsManager = null;
	
	// Use this for initialization
	void Start () 
	{
		// Stores this component as the shared instance; another manager in the scene would
		// overwrite it when its own Start runs.
		s_oAchievementsManager = GetComponent<CAchievementsManager>();
		
		return;
	}

	private void _debugAchievements()
	{
		// Loads achievements asynchronously and logs one tab-indented line per entry with its ID,
		// percent, completed flag and last report date.
		Social.LoadAchievements(achievements => 
		{
			if (achievements.Length > 0)
			{
				Debug.Log("Got " + achievements.Length + " achievement instances");
				string myAchievements = "My achievements:\n"; 
				foreach (IAchievement achievement in achievements)
				{
					myAchievements += "\t" + 
						achievement.id + " " +
						achievement.percentCompleted + " " +
						achievement.completed + " " +
						achievement.lastReportedDate + "\n";
				}
				
				Debug.Log(myAchievements);     
			}
			else
			{
				Debug.Log("No achievements returned");
			}
		});
	}
	
	/// <summary>
	/// Unknown IDs fall to default and report nothing; aParam is read only by the fast achievement.
	/// </summary>
	public void checkAchievements(string szID, params object[] aParam)
	{
		if(!PlayGamesPlatform.Instance.IsAuthenticated()) return;
		
		switch(szID)
		{	
			case "YOUR_ACHIEVEMENT_WELCOME_ID":
				_checkWelcomeAchievement();
				break;
			
			case "YOUR_ACHIEVEMENT_BEGINNER_ID":
				_checkBeginnerAchievement();
				break;
				
			case "YOUR_ACHIEVEMENT_INTERMEDIATE_ID":
				_checkIntermediateAchievement();
				break;
				
			case "YOUR_ACHIEVEMENT_ADVANCED_ID":
				_checkAdvancedAchievement();
				break;
			
			case "YOUR_ACHIEVEMENT_MASTER_ID":
				_checkMasterAchievement();
				break;
				
			case "YOUR_ACHIEVEMENT_FAST_ID":
				_checkFastAchievement(aParam);
				break;
				
			default:
				break;
		}
	}
	
	public void showAchievements()
	{
		Social.ShowAchievementsUI();
	}

	private void _checkWelcomeAchievement()
	{
		Social.ReportProgress("YOUR_ACHIEVEMENT_WELCOME_ID", 100.0f, (bool success) => 
		                      {
		                      	return;
		                      });

		return;

	}
	
	private void _checkBeginnerAchievement()
	{
		// Mode 0 unlocks beginner, and the intermediate and advanced checks use 1 and 2, so one
		// call unlocks at most the achievement matching the current mode.
		if(CMain.s_iDifficultyMode == 0)
		{
			// The success flag is ignored, so a failed report is not retried by this class.
			Social.ReportProgress("YOUR_ACHIEVEMENT_BEGINNER_ID", 100.0f, (bool success) => 
			                      {
			                      	return;
			                      });
		}
		
		return;
	}
	
	private void _checkIntermediateAchievement()
	{
		if(CMain.s_iDifficultyMode == 1)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_INTERMEDIATE_ID", 100.0f, (bool success) => 
			                      {
			                      	return;
			                      });
		}
		
		return;
	}
	
	private void _checkAdvancedAchievement()
	{
		if(CMain.s_iDifficultyMode == 2)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ADVANCED_ID", 100.0f, (bool success) => 
			                      {
			                      	return;
			                      });
		}
		
		return;
	}

	private void _checkMasterAchievement()
	{
		// The flags start false, so an empty result or a missing entry leaves the master
		// achievement unreported.
		bool bBeginner = false;
		bool bIntermediate = false;
		bool bAdvanced = false;
		
		Social.LoadAchievements(achievements =>
		                        {
			if (achievements.Length > 0)
			{
				foreach (IAchievement achievement in achievements)
				{
					switch(achievement.id)
					{
						case "YOUR_ACHIEVEMENT_BEGINNER_ID":
							bBeginner = achievement.completed;
							break;
							
						case "YOUR_ACHIEVEMENT_INTERMEDIATE_ID":
							bIntermediate = achievement.completed;
							break;
							
						case "YOUR_ACHIEVEMENT_ADVANCED_ID":
							bAdvanced = achievement.completed;
							break;
					}
				}
			}
			
			// This runs inside the load callback after the flags are filled; the method itself
			// returns before the load completes.
			if(bBeginner && bIntermediate && bAdvanced)
			{
				Social.ReportProgress("YOUR_ACHIEVEMENT_MASTER_ID", 100.0f, (bool success) => 
				                      {
				                      	return;
				                      });
			}
			
			return;
		});
		
		return;
	}
	
	private void _checkFastAchievement(params object[] aParam)
	{
		// aParam[0] must be a boxed float: a boxed double or int throws InvalidCastException on
		// unboxing, and an empty array throws IndexOutOfRangeException. Example: 540.0f reports
		// the achievement, 600.0f does not.
		float fPreviousRecord = (float)aParam[0];
		if(fPreviousRecord < 600.0f)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_FAST_ID", 100.0f, (bool success) => 
			                      {
			                      	return;
			                      });
		}
		
		return;
	}
}
