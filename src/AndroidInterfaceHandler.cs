/*
 * Android-side version of the request dispatcher. sendRequest records the request type so the
 * inherited Receiver can check it, and for a few types parses the first string argument as an
 * integer and logs it. MoreGames is passed to gameConfigs.moreGames(). Unlike the base method, it
 * never stores or calls the callback and always returns true.
 */
using UnityEngine;

class AndroidInterfaceHandler : InterfaceHandler
{
	public override bool sendRequest(eREQUEST_TYPE requestType, string leaderboardData, string reuestData, InterfaceCallBack _callBack)
	{
		eRequestType = requestType; 
		int leaderBoardValue = 0;
		int inAppID = 0;
		switch(eRequestType)
		{
			case eREQUEST_TYPE.Rate:
			{
				Debug.Log("Rate Game Button -- ");
				break;
			}
			case eREQUEST_TYPE.MoreGames:
			{
				Debug.Log("More Games");
				gameConfigs.moreGames();
				break;    // more games menu
			}
			case eREQUEST_TYPE.SubmitScore:
			{
				// int.TryParse leaves 0 when parsing fails, so "abc" or null gives a value of 0,
				// not an exception.
				int.TryParse(leaderboardData, out leaderBoardValue);
				int.TryParse(leaderboardData, out inAppID);
				Debug.Log("Submit Score");
				break;
			}
			case eREQUEST_TYPE.SubmitAchievement:
			{
				break;
			}
			case eREQUEST_TYPE.ShowLeaderboard:
			{
				int.TryParse(leaderboardData, out leaderBoardValue);
				Debug.Log("Show Leaderboard Id  " + leaderBoardValue);
				break;
			}
			case eREQUEST_TYPE.ShowAchievement:
			{
				break;
			}
			case eREQUEST_TYPE.INAPP_Consumable:
			{
				break;
			}
			case eREQUEST_TYPE.INAPP_NonConsumable:
			{
				
				// The in-app ID comes from the first string argument, not from reuestData.
				int.TryParse(leaderboardData, out inAppID);
				Debug.Log("InaPP ID -- "+ inAppID);
				break;
			}
			case eREQUEST_TYPE.ShowBannerAds:
			{
				break;
			}
			case eREQUEST_TYPE.HideBannerAds:
			{
				break;
			}
			case eREQUEST_TYPE.ShareOnFB:
			{
				break;
			}
			case eREQUEST_TYPE.ShareOnGooglePlus:
			{
				break;
			}
			case eREQUEST_TYPE.ShareOnTwitter:
			{
				break;
			}
			case eREQUEST_TYPE.ShareOnWhatsApp:
			{
				break;
			}
		}
		return true;
	}
}
