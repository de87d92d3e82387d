/*
 * Turns calls on a COM connection point into a .NET event. The constructor finds the container's
 * connection point for the IAddingHostEventHandlers interface and registers this object as the
 * sink, keeping the returned cookie. When the source calls OnLanguageChanged through that
 * interface, the call is passed on to the LanguageChanged event. Dispose or the finalizer later
 * unregisters the sink and releases the connection point.
 */
using System;
using System.Threading;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ZALRELIN.Addins {
    internal class AddingHostEventEventProvider : IAddingHostEvents, IAddingHostEventHandlers, IDisposable {
        /// <summary>
        /// Cookie from Advise, which Unadvise needs to remove this sink; it stays 0 when no
        /// connection point was found.
        /// </summary>
        private int cookie;
        private IConnectionPoint connectionPoint;
        private IConnectionPointContainer connectionPointContainer;
        public event EventHandler LanguageChanged;

        public AddingHostEventEventProvider(IConnectionPointContainer container) {
            this.connectionPointContainer = container;
            Guid gUID = typeof(IAddingHostEventHandlers).GUID;
            this.connectionPointContainer.FindConnectionPoint(ref gUID, out this.connectionPoint);
            // With no connection point, no sink is registered and LanguageChanged is never raised.
            if (this.connectionPoint != null) {
                this.connectionPoint.Advise(this, out this.cookie);
            }
        }

        ~AddingHostEventEventProvider() {
            this.Dispose(false);
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both Dispose and the finalizer do the same work whatever disposing is. Nulling
        /// connectionPoint under the lock makes any later call skip Unadvise and the release, and
        /// exceptions from them are swallowed.
        /// </summary>
        private void Dispose(bool disposing) {
            Monitor.Enter(this);
            try {
                if (this.connectionPoint != null) {
                    this.connectionPoint.Unadvise(this.cookie);
                    Marshal.ReleaseComObject(this.connectionPoint);
                    this.connectionPoint = null;
                }
            }
            catch (Exception) { }
            finally {
                Monitor.Exit(this);
            }
        }

        void IAddingHostEventHandlers.OnLanguageChanged(object sender, EventArgs e) {
            this.OnLanguageChanged(sender, e);
        }

        protected void OnLanguageChanged(object sender, EventArgs e) {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler eventHandler = this.LanguageChanged;
            if (eventHandler != null) {
                eventHandler(sender, e);
            }
        }
    }
}
