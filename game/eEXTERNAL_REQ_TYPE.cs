		
/// <summary>Defines the service types we can request for.</summary>
public enum eEXTERNAL_REQ_TYPE
				{
					/// <summary>
					/// The position of each member is its underlying value; inserting one renumbers
					/// all after it.
					/// </summary>
					InAppConsumable,// To buy Coins.
		InAppNonConsumable,// To buy any other kind of In App purchase items.
		Show_Banner_Top_Ads,// To show banner ad
		Show_Banner_Bottom_Ads,// To show banner ad
		Show_FullScreen_Ads,// To show fullscreen ad
		Hide_Banner_Ads,// To hide banner ad
		Hide_FullScreen_Ads,//To hide fullScreen Ad
		/// <summary>
		/// StatusOfGame sends this with the final score as a string at game over.
		/// </summary>
		Send_Score,//To send Score 
		Send_Achievement,//To submit an achievement
		Show_Score,// To show Leaderboard
		Show_Achievement,// To show Achievements
		RateApplication,// To show the dialog to rate the app.
		
	}
