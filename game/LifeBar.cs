using UnityEngine;

public class LifeBar : MonoBehaviour {

	// Update is called once per frame
	void Update () {
			// Pointer height maps to 0 at the bottom edge, 1 at the top, clamped outside.
			renderer.material.SetFloat("_Cutoff", Mathf.InverseLerp(0, Screen.height, Input.mousePosition.y));				
	}
}
