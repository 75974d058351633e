/// <summary>
/// A serializable class with no fields.
/// </summary>
[System.Serializable]
public class DirtSettings
{
}
