/// <summary>
/// A serializable record type that declares no fields or members.
/// </summary>
[System.Serializable]
public class LocationRecord
{
}
