/*
 * While the button is held in a running game, keeps a trail object 10 units along the camera ray
 * under the pointer. It swaps the trail's texture between the default and power-up images on
 * request.
 */
using UnityEngine;

public class TrailTest : MonoBehaviour {
	Ray ray;
	Transform myTransform;
	public Transform mainCamera;
	float distance;
	
	public Texture _defaultTrail;
	public Texture _powerUpTrail;
	
	public TrailRenderer _myTrail;
	// Use this for initialization
	void Start () {
		myTransform=transform;
		distance=Vector3.Distance(myTransform.position,mainCamera.position);
	}
	
	// Update is called once per frame
	void Update () {
		if(StatusOfGame.instance._currentState==StatusOfGame._gameStates.RUNNING)
		{
			if(Input.GetMouseButton(0))
			{
				ray=Camera.main.ScreenPointToRay(Input.mousePosition);
				myTransform.position = ray.GetPoint(10);
			}
		}
	}
	
	
	public void SetDefaultTrail()
	{
		_myTrail.material.mainTexture=_defaultTrail;
	}
	
	public void SetPowerUpTrail()
	{
		_myTrail.material.mainTexture=_powerUpTrail;
	}
}
