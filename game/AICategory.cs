/*
 * Holds only empty Start and Update methods, so it has no behaviour.
 */
using UnityEngine;

public class AICategory {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
