using UnityEngine;

public static class GarageCharacterManager
{
	/// <summary>
	/// The rider prefab that a bike's garage image names, from Resources/Prefabs/Riders.
	/// </summary>
	public static GameObject ReturnGarageChar(string garageImage)
	{
		return Resources.Load("Prefabs/Riders/" + garageImage) as GameObject;
	}
}
