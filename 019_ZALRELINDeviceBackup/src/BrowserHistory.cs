/*
 * Wraps one browser-history record so that it can be kept in a device backup list. Each property
 * reads or writes a field of the record held by the ThumbnailMedia base. The owning manager is
 * used only to reach the device's FileManager. Assign copies base state and then the history
 * fields from any IBrowserHistory source.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Common;

namespace ZALRELIN.Device.Backup {
    internal class BrowserHistory : ThumbnailMedia<BrowserHistoryRecord>, IBrowserHistory {
        //フィールド
        private BrowserHistoryManager owner;

        /// <summary>
        /// Wraps a record that was already loaded, as BrowserHistoryList.OnLoad does for each entry
        /// in the saved file.
        /// </summary>
        public BrowserHistory(BrowserHistoryManager owner, BrowserHistoryRecord record) : base(record) {
            this.owner = owner;
        }

        /// <summary>
        /// Builds a new entry from its values. The fields are written onto the Record exposed by
        /// the base, and the Id is left for BrowserHistoryList.Add to set.
        /// </summary>
        public BrowserHistory(BrowserHistoryManager owner, string title, string url, DateTime visitTime) {
            this.owner = owner;
            Record.Title = title;
            Record.Url = url;
            Record.VisitTime = visitTime;
        }

        /// <summary>
        /// The Id is not copied, so the target keeps its own identity within its list. A source
        /// that is not an IBrowserHistory gets only the base class's copy.
        /// </summary>
        public override void Assign(object src) {
            base.Assign(src);
            IBrowserHistory item = src as IBrowserHistory;
            if (item != null) {
                this.Title = item.Title;
                this.Url = item.Url;
                this.VisitTime = item.VisitTime;
                this.VisitCount = item.VisitCount;
                this.LoadSuccessful = item.LoadSuccessful;
            }
        }

        /// <summary>
        /// Resolved through owner.Device on each call, so the owner passed to either constructor
        /// must already have its Device set.
        /// </summary>
        public override FileManager FileManager {
            get {
                return owner.Device.FileManager;
            }
        }

        #region IBrowserHistory Members

        public int Id {
            get {
                return Record.Id;
            }
            set {
                Record.Id = value;
            }
        }

        public string Title {
            get {
                return Record.Title;
            }
            set {
                Record.Title = value;
            }
        }

        public string Url {
            get {
                return Record.Url;
            }
            set {
                Record.Url = value;
            }
        }

        public DateTime VisitTime {
            get {
                return Record.VisitTime;
            }
            set {
                Record.VisitTime = value;
            }
        }

        public int VisitCount {
            get {
                return Record.VisitCount;
            }
            set {
                Record.VisitCount = value;
            }
        }

        public bool LoadSuccessful {
            get {
                return Record.LoadSuccessful;
            }
            set {
                Record.LoadSuccessful = value;
            }
        }

        #endregion

    }
}
