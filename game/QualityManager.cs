using UnityEngine;

/// <summary>
/// Holds device-specific background sets; nothing is done with them yet.
/// </summary>
public class QualityManager : MonoBehaviour {

	public GameObject[] iphone5Bgs;

	#region iPad related Objects

	public GameObject[] ipadBgs;
	#endregion

	// Use this for initialization
	void Start () {
	}

}//End of Class
