/*
 * Plays an optional clip, then after 0.2 seconds grows the object from zero to its original scale,
 * and once at full size drifts it upward while fading its GUITexture. Start saves the target scale
 * and starting alpha that Update needs; the object is destroyed once its y position passes 1.2.
 */
using UnityEngine;

public class ScoreTextureMovement : MonoBehaviour 
{

	public float _speed;
	public float _scaleSpeed;
	public AudioClip _onLoadClip;


	private Transform myTransform;
	private Vector3 _targetScale;
	private float alpha;
	private float _mStartTime;

	void Start () 
	{
		if(_onLoadClip != null)
		{
			AudioSource.PlayClipAtPoint(_onLoadClip,Vector3.zero);
		}

		myTransform=transform;
		_targetScale=myTransform.localScale;
		myTransform.localScale=Vector3.zero;

		alpha=guiTexture.color.a;

		_mStartTime=Time.time;

	}
	
	
	void Update () 
	{

		if(Time.time-_mStartTime>=0.2)
		{
			myTransform.localScale=Vector3.MoveTowards(myTransform.localScale,_targetScale,_scaleSpeed*Time.deltaTime);

			if(myTransform.localScale==_targetScale)
			{
				myTransform.Translate(Vector3.up*_speed*Time.deltaTime);
				
				// Alpha drops 0.015 each frame, so from 1 it reaches zero after about 67 frames.
				alpha-=0.015f;
				guiTexture.color=new Color(guiTexture.color.r,guiTexture.color.g,guiTexture.color.b,alpha);
				
			}
		}

		if(myTransform.position.y>1.2f)
		{
			Destroy(gameObject);
		}
	}
}
