/*
 * Presents the backup device's app documents as a resource manager with media capabilities. It
 * owns one AppDocumentList created against itself, and its load override runs that list's own load
 * task nested inside the caller's task, so loading the manager loads the list. The interface-typed
 * and concrete Apps properties both return that same list instance. The capability members report
 * a single "*" extension entry, no encode parameters, and file-list, folder and thumbnail support.
 */
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Events;
using ZALRELIN.Device.Utilities;
using ISO.Tasks;
using ZALRELIN.Device.MediaConvertor;
using ZALRELIN.Device.Multimedia;

namespace ZALRELIN.Device.Backup
{
    class AppDocumentManager : BaseMobileReadSync, IAppDocumentManager, IMobileResManager, IMediaCapacitability
    {
        private BackupDevice device;
        private AppDocumentList documents;

        public AppDocumentManager(BackupDevice device)
        {
            this.device = device;
            this.documents = new AppDocumentList(this);
        }

        #region BaseMobileReadSync Overrides

        /// <summary>
        /// The nested list task gets no callback or user state of its own, and whatever ExecuteTask
        /// returns is taken as this load's success flag.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState)
        {
            AsyncTask loadTask = documents.GetLoadTask(null, null);

            // Execute Sync inside Task
            return task.ExecuteTask(loadTask, 1);
        }
        #endregion

        #region IMobileComponent Members

        public BackupDevice Device
        {
            get { return device; }
        }

        #endregion

        #region IAppDocumentManager Members

        IAppDocumentList IAppDocumentManager.Apps
        {
            get { return documents; }
        }

        public AppDocumentList Apps
        {
            get { return documents; }
        }
        #endregion

        #region Capacitability Support
        static string[] supportFileExtensions = { "*" };

        public string[] SupportFileExtensions
        {
            get { return supportFileExtensions; }
        }

        public IEncodeParams EncodeParams
        {
            get { return null; }
        }

        public MediaCapacitability Capacitabilities
        {
            get
            {
                return MediaCapacitability.FileList
                    | MediaCapacitability.Folder
                    | MediaCapacitability.Thumbnailable;
            }
        }
        #endregion
    }
}
