/*
 * Keeps the voice recording list of a backup device and its count-and-size statistic. Loading
 * reads Recordings.list through the device FileManager into RecordingMedia items, and saving
 * writes the list's records back to the same file; both happen in the ReadWriteSync overrides
 * OnLoad and OnSave. LoadStat starts a load unless the data is already synchronized, then fills
 * the stat item from the list.
 */
using System;
using System.Collections.Generic;

using ZALRELIN.Device;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
	class RecordingManager : ReadWriteSync, IRecordingManager
	{
		/// <summary>
		/// 默认录音集合文件名称
		/// </summary>
		const string recordingsListFileName = "Recordings.list";

		public RecordingManager(BackupDevice device)
		{
			this.device = device;

			this.recordings = new RecordingList(this);
		}

		/// <summary>
		/// 异步加载列表(为了加载的统计信息)
		/// </summary>
		public IAsyncTask LoadStat(SyncCompletedHandler completed, object userState)
		{
			// When already synchronized, a DummyAsyncTask stands in for the load; combining the
			// delegates runs OnStatLoaded before the caller's handler, so statItem is current when
			// completed runs.
			if (base.SyncState == SyncState.Synchronized)
				return new DummyAsyncTask(true, this.OnStatLoaded + completed, userState);
			else
			{
				this.statItem.statState = SyncState.Loading;

				return base.Load(this.OnStatLoaded + completed, userState);
			}
		}

		/// <summary>
		/// 异步加载完成事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnStatLoaded(object sender, SyncCompletedEventArgs e)
		{
			// On success Count and Size come from the list, so three recordings of 100, 200 and
			// 300 bytes give Count 3 and Size 600; on failure only the state changes and the old
			// values stay.
			if (e.IsSuccessCompleted)
			{
				this.statItem.Count = this.recordings.Count;
				this.statItem.Size = this.recordings.TotalSize;

				this.statItem.statState = SyncState.Synchronized;
				this.statItem.IsDirtied = false;
			}
			else
				this.statItem.statState = SyncState.SyncError;
		}

		/// <summary>
		/// 加载列表
		/// </summary>
		/// <param name="task">加载任务</param>
		/// <returns>加载结果</returns>
		protected override bool OnLoad(AsyncTask task, object userState)
		{
			// Clearing first keeps a reload from adding the same recordings twice.
			this.recordings.ListClear();

			RecordingContent records = this.device.FileManager.LoadPList<RecordingContent>(recordingsListFileName);
			// A null result leaves the list empty and the load still reports success.
			if (records != null)
			{
				RecordingMedia media;
				foreach (RecordingMediaRecord record in records.Recordings)
				{
					media = new RecordingMedia(this, record);
					this.recordings.ListAdd(media);

					media.AcceptChanges();
				}
			}

			return true;
		}
		/// <summary>
		/// 保存所有数据到列表
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		protected override bool OnSave(AsyncTask task, object userState)
		{
			RecordingContent records = new RecordingContent();

			this.recordings.AcceptChanges();
			records.Recordings = this.recordings.GetRecords<RecordingMediaRecord>();

			bool result = this.device.FileManager.SavePList(recordingsListFileName, records);

			// The list's changes are accepted a second time only when the file was written.
			if (result)
				this.recordings.AcceptChanges();

			return result;
		}

		#region IRecordingManager Members
		public BackupDevice Device
		{
			get { return this.device; }
		}
		public IRecordingList Recordings
		{
			get { return this.recordings; }
		}

		/// <summary>
		/// 支持录音的格式
		/// </summary>
		public string[] SupportFileExtensions
		{
			get { return supportFileExtensions; }
		}
		public IEncodeParams EncodeParams
		{
			// A new parameter set is built on each read from the device screen size.
			get { return Conversion.EPEncodeParams.Build(device.DeviceInfo.ScreenSize, MediaType.Recording, MobilePlatformID.All); }
		}
		/// <summary>
		/// 录音的管理能力
		/// </summary>
		public MediaCapacitability Capacitabilities
		{
			get { return MediaCapacitability.List | MediaCapacitability.Append | MediaCapacitability.Modify; }
		}

		#endregion

		#region IMobileStatistics Members
		/// <summary>
		/// 统计项
		/// </summary>
		public IStatItem StatItem
		{
			get { return this.statItem; }
		}

		#endregion

		#region PrepareSaveSyncEmpty

		/// <summary>
		/// These explicit interface members only forward to the ReadWriteSync versions.
		/// </summary>
		IAsyncTask IMobilePrepareSaveSync.ClearAll(SyncCompletedHandler e, Object u) { return base.ClearAll(e, u); }
		IAsyncTask IMobilePrepareSaveSync.PrepareSave(PurposeOfPrepareSave p, SyncCompletedHandler e, Object u) { return base.PrepareSave(p, e, u); }
		IAsyncTask IMobilePrepareSaveSync.CheckSave(PurposeOfPrepareSave p, SyncCompletedHandler e, Object u) { return base.CheckSave(p, e, u); }

		#endregion PrepareSaveSyncEmpty

		#region "Fields"

		BackupDevice device;
		RecordingList recordings = null;
		StatItem statItem = new StatItem();
		private static string[] supportFileExtensions = new string[] { "*", "mp3", "mp2", "aac", "ogg", "m4a", "flac", "wav", "m4r" };
		#endregion
	}
}
