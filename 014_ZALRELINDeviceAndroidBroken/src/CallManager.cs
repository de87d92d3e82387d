using System;
using System.Collections.Generic;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
/// <summary>
/// Represents an object to access Call Manager in DUT.
/// </summary>
    internal class CallManager : ICallManager
    {
        const CallCapacitabilities capacitabilities = CallCapacitabilities.AddItem | CallCapacitabilities.DeleteItem;

        BrokenDevice device;
        CallItemList list;

        /// <summary>
        /// Initializes a new instance of the <see cref="CallManager"/> class with the specific owner <see cref="BrokenDevice"/>.
        /// </summary>
        /// <param name="device">The owner device</param>
        public CallManager(BrokenDevice device)
        {
            this.device = device;
            list = new CallItemList(this);
        }

        /// <summary>
        /// Raised through a copy of the field so that a handler removed on another thread cannot
        /// leave a null to be invoked.
        /// </summary>
        private CallInEventHandler callInNotification;
        private void OnCallInNotification(CallInEventArgs e)
        {
            CallInEventHandler handler = callInNotification;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #region ICallManager 成员
/// <summary>
/// Start the task that clears all call items
/// </summary>
/// <param name="completed">An optional delegate to receive asynchronous result</param>
/// <param name="userState">An optional user-defined object that is passed to the method represented by the callback parameter</param>
/// <returns>An object represents the async task</returns>
        public IAsyncTask ClearAll(SyncCompletedHandler completed, object userState)
        {
            return null;
        }

/// <summary>
/// Preprares saving, for example query all instance id, or clears all items.
/// </summary>
/// <param name="purpose">The purpose of preprares saving, can be sync items or others</param>
/// <param name="completed">An optional delegate to receive asynchronous result</param>
/// <param name="userState">An optional user-defined object that is passed to the method represented by the asyncFunc parameter</param>
/// <returns>An object represents the async task</returns>
        public IAsyncTask PrepareSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            switch (purpose)
            {
                case PurposeOfPrepareSave.SyncMasterItems:
                    return new DummyAsyncTask(true, completed, userState);
                // Reloads the list only when it is not already Done, so repeated calls return an
                // immediately completed task.
                case PurposeOfPrepareSave.ReplaceMasterItems:
                    if (list.SyncState == SyncState.Done)
                        return new DummyAsyncTask(true, completed, userState);
                    return list.Load(completed, userState);
                case PurposeOfPrepareSave.ResetCompleted:
                    return ClearAll(completed, userState);
                default:
                    // Any purpose besides the three handled ones is rejected.
                    throw new ArgumentOutOfRangeException("Purpose");
            }
        }

        public IAsyncTask CheckSave(PurposeOfPrepareSave purpose, SyncCompletedHandler completed, object userState)
        {
            return null;
        }

/// <summary>
/// Get the owner <see cref="BrokenDevice"/> object.
/// </summary>
        public BrokenDevice Device
        {
            get { return device; }
        }

/// <summary>
/// The list of CallItems
/// </summary>
        public ICallItemList CallLog
        {
            get { return list; }
        }

/// <summary>
/// The callog capacitabilities of the specific device.
/// </summary>
        public CallCapacitabilities Capacitabilities
        {
            get { return capacitabilities; }
        }
/// <summary>
/// Starts the task that hang off a call.
/// </summary>
/// <param name="completed">A delegate to receive asynchronous results</param>
/// <returns>An object used to represent the async state</returns>
        public IAsyncTask Hangup(SyncCompletedHandler completed)
        {
            return null;
        }

        /// <summary>
        /// A delegate event that is Invoked when a call was recved by the specific device.
        /// </summary>
        public event CallInEventHandler CallInNotification
        {
            // Lock-free add: it retries Combine until the compare-and-swap sees no concurrent
            // change, so two subscribers cannot overwrite each other.
            add
            {
                CallInEventHandler handler = callInNotification;
                CallInEventHandler v;
                do
                {
                    v = handler;
                    CallInEventHandler v2 = (CallInEventHandler)Delegate.Combine(v, value);
                    handler = System.Threading.Interlocked.CompareExchange<CallInEventHandler>(ref callInNotification, v2, v);
                } while (handler != v);
            }
            // Same retry loop as add, using Remove.
            remove
            {
                CallInEventHandler handler = callInNotification;
                CallInEventHandler v;
                do
                {
                    v = handler;
                    CallInEventHandler v2 = (CallInEventHandler)Delegate.Remove(v, value);
                    handler = System.Threading.Interlocked.CompareExchange<CallInEventHandler>(ref callInNotification, v2, v);
                } while (handler != v);
            }
        }
        #endregion
    }

}
