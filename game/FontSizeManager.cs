/*
 * Scales this GUIText's font size by screen width relative to 480 pixels, once at start; size 20
 * becomes 40 at 960.
 */
using UnityEngine;

public class FontSizeManager : MonoBehaviour {
	
	
	
	void Start()
	{
		guiText.fontSize=(int)(guiText.fontSize*Screen.width/480.0f);
	}
}
