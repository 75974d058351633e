using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

public class BuyPanelBehaviour : MonoBehaviour
{
	#region Fields
	/// <summary>
	/// Panel background (with no requirements) performance label
	/// </summary>
	public Text PerformanceTextWR;
	
	/// <summary>
	/// Panel background (with no requirements)
	/// </summary>
	public Transform BackgroundWR;
	
	/// <summary>
	/// Panel background with requirements gameobject performance label
	/// </summary>
	public Text PerformanceText;
	
	/// <summary>
	/// Panel background with requirements gameobject
	/// </summary>
	public Transform Background;
	
	/// <summary>
	/// Text for both WR and noWR
	/// </summary>
	public Text MoneyText;
	
	/// <summary>
	/// Panel behaviour to load if there are requirements
	/// </summary>
	public BikeRequirementsBehaviour BikeRequirementsBehaviour;
	
	/// <summary>
	/// Reference to the fields of the bikerecord for this behaviour
	/// </summary>
	private BikeRecord _bikeRecord;
	#endregion

	/// <summary>
	/// Setup Buy Panel UI for the specified bikerecord
	/// </summary>
	/// <param name="record">Record.</param>
	public void SetUp(BikeRecord record)
	{
		// Stored first because every helper below reads the record from this field.
		this._bikeRecord = record;
		
		this.ShowBackgroundRequirements(this._bikeRecord.Requirements.HasRequirements);
		this.SetMoneyText();
		this.SetPerformanceStat();
	}

	/// <summary>
	/// Sets the text for the Bike's Price
	/// </summary>
	private void SetMoneyText()
	{
		this.MoneyText.text = this.TransformIntToMoneyFormat(_bikeRecord.Price);
	}

	/// <summary>
	/// Sets the text for the Bike's Performance stat
	/// </summary>
	private void SetPerformanceStat()
	{
		string percentText = this._bikeRecord.Upgrades.GetPerformaceText();
		// Both layouts get the caption, so whichever background is active shows it.
		this.PerformanceTextWR.text = this.PerformanceText.text = percentText;
	}
	
	/// <summary>
	/// Shows the background requirements.
	/// </summary>
	private void ShowBackgroundRequirements(bool withRequirements)
	{
		// Exactly one background is active: Background when the bike has requirements,
		// BackgroundWR when it has none.
		this.Background.gameObject.SetActive(withRequirements);
		this.BackgroundWR.gameObject.SetActive(!withRequirements);
		
		if (withRequirements)
		{
			// Requirements panel is initialised only for bikes that have requirements.
			this.BikeRequirementsBehaviour.Init(this._bikeRecord.Requirements);
		}
	}
	
	/// <summary>
	/// Transforms the int to money format.
	/// </summary>
	/// <returns>The int to money format.</returns>
	/// <param name="amount">Amount.</param>
	private string TransformIntToMoneyFormat(int amount)
	{
		// Cloned because the invariant culture's format info is read-only, and setting a separator
		// on it would throw.
		NumberFormatInfo numberInfo = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
		numberInfo.NumberGroupSeparator = " ";
		// Groups thousands with spaces, e.g. 1234567 becomes "1 234 567"; zero still shows "0".
		return amount.ToString("#,0", numberInfo);
	}
}
