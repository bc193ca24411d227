using UnityEngine;

/// <summary>
/// Moves its menu item to _EndPos over _duration seconds while its screen is in the state the
/// animation plays in.
/// </summary>
public abstract class MenuItemAnim : MonoBehaviour 
{
	public Vector3 _EndPos;
	public float _duration = 0.3f;

	private float _mStartTime = -1;
	private Vector3 _mStartPos;

	public abstract eGUI_ITEMS_MANAGER_STATE PlaysIn();

	// Update is called once per frame
	void Update () 
	{
		GUIItemsManager _screen = transform.parent.GetComponent<GUIItemsManager>();

		if(_screen.meState != PlaysIn())
			return;

		if(_mStartTime < 0)
		{
			_mStartTime = Time.time;
			_mStartPos = transform.position;
		}

		transform.position = Vector3.Lerp(_mStartPos, _EndPos, (Time.time - _mStartTime) / _duration);

		_screen.CheckAnimations();
	}
}
