/*
 * Gives the game static calls into platform code. Each public method checks Application.platform
 * at call time and, on an iPhone player, forwards its argument to the matching native function
 * linked into the app; elsewhere those methods do nothing. CheckAddsInAppPurchase alone goes to
 * Android, calling a static Java method with Unity's current activity. The only state kept is the
 * cached Java class.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class GamePlugin
{
	
	static AndroidJavaClass _javaClass;
	/// <summary>
	/// Made on its first use, which comes on Android alone, since off Android no Java class can be made.
	/// </summary>
	public static AndroidJavaClass javaClass { get { return _javaClass ?? (_javaClass = new AndroidJavaClass("com.galrirel.unityandroid.JarClass")); } }

	/// <summary>
	/// "__Internal" binds these to functions statically linked into the iOS build, so they resolve
	/// only there; the platform checks keep other players from calling them.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void _removeAdds();
	
	[DllImport ("__Internal")]
	private static extern void _onAddsPositionChange(bool isBottom);
	
	[DllImport ("__Internal")]
	private static extern void _showAdds(bool showAdds);

	[DllImport ("__Internal")]
	private static extern void _postScore(int score);

	[DllImport ("__Internal")]
	private static extern void _showLeaderBoard();

	[DllImport ("__Internal")]
	private static extern void _showChartBoost();

	[DllImport ("__Internal")]
	private static extern bool _checkAddsInAppPurchase();
	
	[DllImport ("__Internal")]
	private static extern void _purchasePowerUp();

	// ANDROID
	public static AndroidJavaObject getCurrentActivity()
	{
		// The activity is looked up anew on each call and passed as the argument to the Java
		// method.
		AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");  
		
		return activity;
	}
	
	public static void RemoveAdds()
	{
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			_removeAdds();
		}
		
		// android komutu yok
	}
	
	public static void OnAddsPositionChange(bool isBottom)
	{
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			_onAddsPositionChange(isBottom);
		}
		
		// android komutu yok
	}
	
	public static void ShowAdds(bool showAdds)
	{
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			_showAdds(showAdds);
		}
		
		// android komutu yok
	}
	
	public static void PostScore(int score)
	{
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			_postScore(score);
		}
		
		// android komutu yok
	}
	
	public static void ShowLeaderBoard()
	{
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			_showLeaderBoard();
		}
		
		// android komutu yok
	}
	
	public static void ShowChartBoost()
	{
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			_showChartBoost();
		}
		
		// android komutu yok
	}
	
	public static bool CheckAddsInAppPurchase()
	{
		if ( Application.platform == RuntimePlatform.Android ) {
			return javaClass.CallStatic<bool>("inappStatus", getCurrentActivity());
		}
		
		// iPhone also reaches this line, so iOS callers always get false from this method.
		return false;
	}
	
	public static void PurchasePowerUp()
	{
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			_purchasePowerUp();
		}
		
		// android komutu yok
	}
}
