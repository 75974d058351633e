/*
 * Shows the upgrade rows for one bike. The panel stays hidden until at least one race has been run
 * and the bike is unlocked. After a purchase, each row calls back into SetPerformaceText so the
 * performance text refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradePanelBehaviour : MonoBehaviour {

	BikeRecord _bikeRecord;
	UpgradeRowBehaviour[] _rows;

	public Text PerformanceText;

	void Awake() {
		_rows=transform.Find("ScrollView/Content").GetComponentsInChildren<UpgradeRowBehaviour>();

		foreach(UpgradeRowBehaviour row in _rows)
		{
			row.Delegate=SetPerformaceText;
		}
	}	

	public void Set(BikeRecord bike) {

		_bikeRecord=bike;
		
		if(DataManager.RaceCount>0 && !bike.IsLocked())
			gameObject.SetActive(true);
		else
		{
			gameObject.SetActive(false);
			return;
		}

		// Row i shows upgrade i, with rows taken in the child order found in Awake.
		for(int i=0; i<_rows.Length; i++)
		{
			_rows[i].Set(_bikeRecord.Upgrades.GetUpgrade(i));
		}				

		SetPerformaceText();
	}

	private void SetPerformaceText() {
		// The null check covers a row callback arriving before Set has stored a bike.
		if(_bikeRecord!=null)
			PerformanceText.text= _bikeRecord.Upgrades.GetPerformaceText();
	}
	
}
