using UnityEngine;

/// <summary>
/// Keeps a GUI label over this object's screen position.
/// </summary>
public class twoDprojection : MonoBehaviour {
	
	public Transform _target;
	
	public Rect pos;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 position=Camera.main.WorldToScreenPoint(transform.position);
		// Screen y runs from the bottom but GUI y from the top, so the height is flipped.
		pos.x=position.x;
		pos.y=Screen.height-position.y;
	}
	
	void OnGUI()
	{
		GUI.Label(pos,"Hello");
	}
}
