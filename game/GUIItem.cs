using UnityEngine;

/// <summary>
/// A button of a screen: a tap released on its GUITexture, once the screen has settled, hands it
/// to the screen's OnSelectedEvent, which reads the button's name.
/// </summary>
public class GUIItem : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)
			&& transform.parent.GetComponent<GUIItemsManager>().meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			OnTapped();
		}
	}

	protected virtual void OnTapped()
	{
		transform.parent.GetComponent<GUIItemsManager>().OnSelectedEvent(this);
	}
}
