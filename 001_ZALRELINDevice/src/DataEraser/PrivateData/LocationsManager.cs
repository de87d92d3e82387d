/*
 * Owns the LocationList that the load and delete tasks share, and reaches the backup through the
 * WipeDevice owner. Load and Eraser each build their task, start it right away and return it, so
 * the caller can track the work that is still running.
 */
using System;
using System.Collections;
using ZALRELIN.Device.PrivateData.Locations;

namespace ZALRELIN.Device.DataEraser.PrivateData
{
    class LocationsManager : ILocationManager, IEraserSync, IDisposable
    {
        private WipeDevice owner;
        private LocationList locationlist;

        public LocationsManager(WipeDevice owner)
        {
            this.owner = owner;
            this.locationlist = new LocationList(this);
        }

        #region IEraserSync Members

        public IAsyncTask Load(SyncCompletedHandler completed, object userstate)
        {
            LoadLocationTask task = new LoadLocationTask(this, completed, userstate);
            task.Start();
            return task;
        }

        public IAsyncTask Eraser(ICollection deleteList, SyncCompletedHandler completed, object userstate)
        {
            DeleteLocationTask task = new DeleteLocationTask(this, deleteList, completed, userstate);
            task.Start();
            return task;
        }

        #endregion

        #region ILocationManager Members

        /// <summary>
        /// The interface and public LocationsList return the same instance.
        /// </summary>
        ILocationList ILocationManager.LocationsList
        {
            get { return this.locationlist; }
        }

        #endregion

        public LocationList LocationsList
        {
            get { return this.locationlist; }
        }

        public WipeDevice Owner
        {
            get { return this.owner; }
        }

        #region IDisposable Members

        /// <summary>
        /// Only the list is cleared here; the owner and any running tasks are left alone.
        /// </summary>
        public void Dispose()
        {
            locationlist.Clear();
        }

        #endregion
    }
}
