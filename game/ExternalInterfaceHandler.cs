using UnityEngine;

/// <summary>
/// Hands the game's requests for ads, the store and the leaderboard to the platform: on Android to
/// GamePlugin's Java class with the current activity, elsewhere to GamePlugin's functions, which
/// act on iPhone alone.
/// </summary>
public class ExternalInterfaceHandler 
{
	public static readonly ExternalInterfaceHandler Instance = new ExternalInterfaceHandler();

	//callback, when given, is called once the request is handed on
	public void SendRequest(eEXTERNAL_REQ_TYPE type, string data, System.Action callback)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			GamePlugin.javaClass.CallStatic("sendRequest", GamePlugin.getCurrentActivity(), type.ToString(), data);
		}
		else if(type == eEXTERNAL_REQ_TYPE.Show_Banner_Bottom_Ads)
		{
			GamePlugin.OnAddsPositionChange(true);
			GamePlugin.ShowAdds(true);
		}
		else if(type == eEXTERNAL_REQ_TYPE.Hide_Banner_Ads)
		{
			GamePlugin.ShowAdds(false);
		}
		else if(type == eEXTERNAL_REQ_TYPE.Show_FullScreen_Ads)
		{
			GamePlugin.ShowChartBoost();
		}
		else if(type == eEXTERNAL_REQ_TYPE.Send_Score)
		{
			GamePlugin.PostScore(int.Parse(data));
		}
		else if(type == eEXTERNAL_REQ_TYPE.Show_Score)
		{
			GamePlugin.ShowLeaderBoard();
		}
		else if(type == eEXTERNAL_REQ_TYPE.InAppNonConsumable)
		{
			GamePlugin.RemoveAdds();
		}
		else if(type == eEXTERNAL_REQ_TYPE.InAppConsumable)
		{
			GamePlugin.PurchasePowerUp();
		}

		if(callback != null)
		{
			callback();
		}
	}
}
