/*
 * Adds the source device's model and serial number to backup file info.
 */
namespace ZALRELIN.Device
{
	/// <summary>
	/// IIOSBackupFileInfo
	/// </summary>
	public interface IIOSBackupFileInfo : IBackupFileInfo
	{
		string Model { get; }	
		string SerialNumber { get;} 
	}
}
