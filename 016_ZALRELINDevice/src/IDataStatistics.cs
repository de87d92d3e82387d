namespace ZALRELIN.Device
{
	/// <summary>
	/// IDataStatistics
	/// 
	/// <para />Get an instance of IDataStatistics by IFileManager.GetDataStatistics method;
	/// </summary>
	public interface IDataStatistics : IMobileReadSync
	{
		/// <summary>
		/// Get IStatItem for Contacts
		/// </summary>
		IStatItem Contacts { get; }

		/// <summary>
		/// Get IStatItem for SMS
		/// </summary>
		IStatItem Sms { get; }

		/// <summary>
		/// Get IStatItem for Apps
		/// </summary>
		IStatItem AppInfo { get; }

		/// <summary>
		/// Get IStatItem for Photos
		/// </summary>
		IStatItem Photos { get; }

		/// <summary>
		/// Get IStatItem for Musics
		/// </summary>
		IStatItem Musics { get; }

		/// <summary>
		/// Get IStatItem for Medias
		/// </summary>
		IStatItem Medias { get; }

		/// <summary>
		/// Get IStatItem for Play list
		/// </summary>
		IStatItem Playlists { get; }

		/// <summary>
		/// Get IStatItem for Movies
		/// </summary>
		IStatItem Movies { get; }

		/// <summary>
		/// Get IStatItem for Events
		/// </summary>
		IStatItem Events { get; }

		/// <summary>
		/// Get IStatItem for Callog
		/// </summary>
		IStatItem Calllog { get; }

		/// <summary>
		/// Get IStatItem for E-Book
		/// </summary>
		IStatItem Books { get; }

		/// <summary>
		/// Get IStatItem for MMS
		/// </summary>
		IStatItem MMS { get; }

		/// <summary>
		/// Get IStatItem for Message
		/// </summary>
		IStatItem Msg { get; }

		/// <summary>
		/// Get IStatItem for Cameras
		/// </summary>
		IStatItem Cameras { get; }

		/// <summary>
		/// Get IStatItem for Recordings
		/// </summary>
		IStatItem Recordings { get; }

		/// <summary>
		/// Get IStatItem for Ringtones
		/// </summary>
		IStatItem Ringtones { get; }

		/// <summary>
		/// Get IStatItem for UserData
		/// </summary>
		IStatItem UserData { get; }

		/// <summary>
		/// Get IStatItem for Pictures
		/// </summary>
		IStatItem Pictures { get; }
	}

	/// <summary>
	/// IDataStatistics2
	/// </summary>
	public interface IDataStatistics2 : IMobileReadSync
	{
		/// <summary>
		/// Get Stat Items for data
		/// </summary>
		IStatItems Stats { get; }
	}
}
