using System;
using System.Collections.Generic;
using System.Drawing;


namespace ZALRELIN.Device
{
    /// <summary>
    /// Mobile Device
    /// </summary>
    public interface IMobileDevice : IDisposable
    {
        /// <summary>
        /// Mobile Device Connection
        /// </summary>
        IDeviceConnection Connection { get; }


        /// <summary>
        /// Device Capacitabilities
        /// </summary>
        DeviceCapacitabilities Capacitabilities { get; }

        /// <summary>
        /// Device Information
        /// </summary>
        IDeviceInfo DeviceInfo { get; }

        /// <summary>
        /// 共享程序管理
        /// </summary>
        IDaemonManager DaemonManager { get; }        

        /// <summary>
        /// 获取屏幕截图
        /// </summary>
        Bitmap GetScreenshot();

        /// <summary>
        /// Device Settings
        /// </summary>
        IDeviceSettings Settings { get; }

        /// <summary>
        ///  Statistics
        /// </summary>
        IDataStatistics Statistics { get; }

        /// <summary>
        /// Have SDCard
        /// </summary>
        bool IsStorageExists { get; }


        /// <summary>
        /// StorageInfos
        /// </summary>
        IStorageSpaceInfos StorageInfos { get; }

        /// <summary>
        /// FileSystem Manager
        /// </summary>
        IFileManager FileManager { get; }

        /// <summary>
        /// Contact Manager
        /// </summary>
        IContactManager ContactManager { get; }

        /// <summary>
        /// Sms Manager
        /// </summary>
        ISmsManager SmsManager { get; }

        /// <summary>
        /// Photo Manager
        /// </summary>
        IPhotoManager PhotoManager { get; }

        /// <summary>
        /// Music Manager
        /// </summary>
        IMusicManager MusicManager { get; }

        /// <summary>
        /// Video Manager
        /// </summary>
        IVideoManager VideoManager { get; }

        /// <summary>
        /// Application Manager
        /// </summary>
        IAppManager AppManager { get; }

        /// <summary>
        /// Media Library Manager
        /// </summary>
        IMediaLibManager MediaManager { get; }

        /// <summary>
        /// Call History Manager
        /// </summary>
        ICallManager CallManager { get; }

        /// <summary>
        /// Calendar Manager
        /// </summary>
        ICalendarManager CalendarManager { get; }

        /// <summary>
        /// Blocked List Manager
        /// </summary>
        IBlockedListManager BlockedListManager { get; }

        /// <summary>
        /// Alarm Clock
        /// </summary>
        IAlarmClockManager AlarmManager { get; }

        /// <summary>
        /// Safari BookMark Manager
        /// </summary>
        IBrowserMarkManager BrowserMarkManager { get; }

        /// <summary>
        /// Safari History Manager
        /// </summary>
        IBrowserHistoryManager BrowserHistoryManager { get; }

        /// <summary>
        /// Note Manager
        /// </summary>
        INotesManager NotesManager { get; }

        /// <summary>
        /// Ringtone Manager
        /// </summary>
        IRingtoneManager RingtoneManager { get; }

        /// <summary>
        /// Recording Manager
        /// </summary>
        IRecordingManager RecordingManager { get; }

        /// <summary>
        /// Voicemail Manager
        /// </summary>
        IVoicemailManager VoicemailManager { get; }

        /// <summary>
        /// Reminder Manager
        /// </summary>
        IReminderManager ReminderManager { get; }

        /// <summary>
        /// Manager for application documents, separate from AppManager.
        /// </summary>
        IAppDocumentManager AppDocumentManager { get; }
        /// <summary>
        /// Manager for the application list, separate from AppManager.
        /// </summary>
        IAppListManager AppListManager { get; }
    }
}
