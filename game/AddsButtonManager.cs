/*
 * Hides a purchase button once GamePlugin reports the ads purchase. On iPhone, Awake registers
 * this object's name with the Receiver on INAPPPUCHASEMANAGER so the purchase callback can
 * deactivate it. After a purchase, Update keeps the texture hidden and moves both menu animations'
 * end positions to (10,10,10).
 */
using UnityEngine;

public class AddsButtonManager : MonoBehaviour {
	
	private GUITexture myGUITexture;
	public MenuItemEntryAnim _entryAnim;
	public MenuItemExitAnim _exitAnim;
	
	// Use this for initialization
	void Start () {
		myGUITexture = guiTexture;
	}
	
	void Awake()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			GameObject g = GameObject.Find("INAPPPUCHASEMANAGER");
			Receiver r=g.GetComponent<Receiver>();
			r.SetPuchaseButtonObject(gameObject.name);
			if(GamePlugin.CheckAddsInAppPurchase())
			{
				guiTexture.enabled=false;
				Debug.Log("\n\nIs Purchased:"+GamePlugin.CheckAddsInAppPurchase());
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(GamePlugin.CheckAddsInAppPurchase())
		{
			guiTexture.enabled=false;
			guiTexture.color=new Color(0,0,0,0);
			_entryAnim._EndPos=new Vector3(10,10,10);
			_exitAnim._EndPos=new Vector3(10,10,10);
		}
	}
}
