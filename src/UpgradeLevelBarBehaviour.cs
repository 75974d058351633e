/*
 * Shows an upgrade level as a row of child bar images, filled up to that level.
 */
using UnityEngine;


public class UpgradeLevelBarBehaviour: MonoBehaviour {
	
	MPWinBonusBarBehaviour[] _bars;
	
	public Sprite[] levelType = new Sprite[2];
	
	void Awake() {
		_bars=transform.GetComponentsInChildren<MPWinBonusBarBehaviour>();
	}
	
	public void Set(int level) {
		for(int i=0; i<_bars.Length; i++) {
			// E.g. with level 3, bars 0 to 2 get levelType[1] and the rest get levelType[0].
			if(i<level) {
				_bars[i].SetImage(levelType[1]);
			}
			else {
				_bars[i].SetImage(levelType[0]);
			}
		}
	}
}
