using System;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Android.Broken
{
/// <summary>
/// Represents a call item stored in DUT.
/// </summary>
    internal class CallItem : BaseCalllog<BaseCalllogRecord>, ICallItem
    {
        CallManager owner;

/// <summary>
/// Initializes a new instance of the <see cref="CallItem"/> class with the specific property values.
/// </summary>
/// <param name="owner">The callitem lists's owner <see cref="CallManager"/></param>
        public CallItem(CallManager owner)
        {
            this.owner = owner;
        }

/// <summary>
/// Initializes a new instance of the <see cref="CallItem"/> class with the specific property values.
/// </summary>
/// <param name="owner">The callitem lists's owner <see cref="CallManager"/></param>
/// <param name="node">An instance of <see cref="BaseCalllogRecord"/></param>
        public CallItem(CallManager owner, BaseCalllogRecord node)
            : base(node)
        {
            this.owner = owner;
        }

/// <summary>
/// Initializes a new instance of the <see cref="CallItem"/> class with the specific property values.
/// </summary>
/// <param name="owner">The callitem lists's owner <see cref="CallManager"/></param>
/// <param name="number">Phone number for this call item</param>
/// <param name="time">Call time</param>
/// <param name="duration">Duration of this call</param>
/// <param name="calltype"><see cref="CallType"/> of this call item</param>
        public CallItem(CallManager owner, string number, DateTime time, TimeSpan duration, CallType calltype)
        {
            this.owner = owner;
            this.Record.number = number;
            this.Record.time = time;
            this.Record.duration = duration;
            this.Record.calltype = calltype;
            // Seeding a new Random from a GUID hash gives a random positive id, which may collide
            // with an existing one.
            this.Record.id = new Random(Guid.NewGuid().GetHashCode()).Next();
            this.Record.read = true;
        }

/// <summary>
/// Starts the task that saves the changes of this call item.
/// </summary>
/// <param name="completed">A delegate to receive asynchronous results</param>
/// <param name="userState">A user-defined object that is passed to the method</param>
/// <returns>An object used to represent the async state</returns>
/// <remarks>ZALRELIN does not implement this method</remarks>
        public override ZALRELIN.Device.IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return null;
        }
/// <summary>
/// Gets or sets Contact's name for this call item.
/// </summary>
        public override string ContactName
        {
            get
            {
                // The lookup runs only while no name is cached; a found name is stored so later
                // reads skip the search.
                if (string.IsNullOrEmpty(base.ContactName))
                {
                    IContact contact = null;
                    // ContactId 0 means unlinked, so the number is searched first and a match
                    // records its id.
                    if (base.ContactId == 0)
                    {
                        contact = owner.Device.ContactManager.Contacts.FindByNumber(base.Number);
                        if (contact != null)
                        {
                            base.ContactId = contact.Id;
                        }
                    }
                    if (contact == null)
                    {
                        contact = owner.Device.ContactManager.Contacts.Find(base.ContactId);
                    }
                    if (contact != null)
                    {
                        base.ContactName = contact.FullName;
                    }
                }

                // Falls back to the raw number when no contact name is known.
                return string.IsNullOrEmpty(base.ContactName) ? base.Number : base.ContactName;
            }
            set
            {
                base.ContactName = value;
            }
        }
    }
}
