public class DataBackupManager
{
	public static DataBackupManager backupData = new DataBackupManager();

	/// <summary>
	/// Asks for the player's data to be backed up at the next chance.
	/// </summary>
	public bool ForceBackup;
}
