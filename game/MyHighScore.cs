/*
 * On Awake, shows the stored best score when _getHighScore is set, or else a copy of the live
 * score text; on Android, under the main page clone, the text is anchored middle-left.
 */
using UnityEngine;

public class MyHighScore : MonoBehaviour {

	public bool _getHighScore;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	void Awake () 
	{

			if(_getHighScore == true)
			{
					guiText.text = PlayerPrefs.GetInt("DB_BestScore").ToString();

					if(Application.platform == RuntimePlatform.Android)
					{
							if(this.transform.parent.name == "MyMainPage(Clone)")
							{
									guiText.anchor = TextAnchor.MiddleLeft;
							}
					}

			}
			else
			{
					guiText.text = GameObject.Find("/GameManager/GameScoreManager/Text_GameScore").guiText.text;
			
			}
	}
}
