/// <summary>
/// A serializable settings type that declares no fields or members.
/// </summary>
[System.Serializable]
public class SmokeSettings
{
}
