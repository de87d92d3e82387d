/*
 * Reports the media file extensions, encoding parameters and capability settings a device
 * supports.
 */
namespace ZALRELIN.Device
{
	/// <summary>
	/// IMediaCapacitability
	/// </summary>
	public interface IMediaCapacitability
	{		
		string[] SupportFileExtensions { get; }
		IEncodeParams EncodeParams { get; }
		MediaCapacitability Capacitabilities { get; }
	}
}
