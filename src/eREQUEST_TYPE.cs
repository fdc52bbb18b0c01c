/// <summary>
/// Request kinds numbered implicitly from zero: rating, scores, leaderboards, ads, social sharing
/// and consumable or non-consumable purchases.
/// </summary>
public enum eREQUEST_TYPE
{
	Rate,
	MoreGames,
	SubmitScore,
	SubmitAchievement,
	ShowLeaderboard,
	ShowAchievement,
	ShowFullScreenAds,
	ShowBannerAds,
	HideBannerAds,
	ShareOnFB,
	ShareOnTwitter,
	ShareOnWhatsApp,  
	ShareOnGooglePlus,
	INAPP_Consumable,
	INAPP_NonConsumable
	
}
