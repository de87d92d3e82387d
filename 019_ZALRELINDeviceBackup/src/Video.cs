/*
 * Wraps one video as a playable media item over VideoRecord, made from a stored record or for a
 * new file with an Id; FileManager comes through the folder's owner device, and Resolution lives
 * in the record.
 */
using System.Drawing;

using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup
{
	/// <summary>
	/// Summary description for Video
	/// </summary>
	class Video : PlayableMedia<VideoRecord>, IVideo
	{
		public Video(VideoFolder folder, VideoRecord record)
		{
			this.folder = folder;
			this.Record = record;
		}

		public Video(VideoFolder folder, long id, string fullName, MediaCategoryType category)
			: base(fullName, category)
		{
			this.folder = folder;
			this.Record.Id = id;
			this.MediaType = MediaType.Video;
		}

		public override FileManager FileManager
		{
			get { return this.folder.Owner.Device.FileManager; }
		}

		public override void Assign(object source)
		{
			base.Assign(source);

			// Resolution is copied only from IVideo sources; any other source leaves it unchanged.
			IVideo src = source as IVideo;
			if (src != null)
				this.Record.Resolution = src.Resolution;
		}

		public Size Resolution
		{
			get { return this.Record.Resolution; }
			set { this.Record.Resolution = value; }
		}

		#region
		VideoFolder folder = null;
		#endregion
	}
}
