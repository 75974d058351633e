/*
 * Exposes an inspector-set flag read through IsMakingLevel.
 */
using UnityEngine;

public class InEditModeBehaviour : MonoBehaviour {
	
	[SerializeField]
	bool isMakingLevel=false;
		
	public bool IsMakingLevel() {
		return isMakingLevel;
	}
}
