/*
 * Fades this GUITexture's alpha back and forth between minAlpha and maxAlpha, moving it by
 * changeSpeed each frame.
 */
using UnityEngine;

public class MyPingPongValue : MonoBehaviour
{
	public float changeSpeed;
	public float minAlpha;    // must say between 0 and 1
	public float maxAlpha;    // must say between 0 and 1
	
	private float targetAlpha;
	
	private void Start()
	{
		targetAlpha = maxAlpha;
	}
	
	private void Update()
	{
		Color nowColor = guiTexture.color;

		// The direction flips only when alpha sits at an end. MoveTowards never overshoots, so
		// each end is reached: with min 0.2, max 1 and speed 0.1, alpha takes 8 frames from 0.2 to
		// 1.
		if (Mathf.Approximately (nowColor.a, minAlpha))

			targetAlpha = maxAlpha;
		else if (Mathf.Approximately (guiTexture.color.a, maxAlpha))
		
				targetAlpha = minAlpha;

		guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, Mathf.MoveTowards(guiTexture.color.a, targetAlpha, changeSpeed));
	}
	
}
