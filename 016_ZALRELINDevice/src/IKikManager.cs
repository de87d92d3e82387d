/*
 * Kik message manager exposing its account, plus an account-change event delegate.
 */
using System;

namespace ZALRELIN.Device
{
    public delegate void KikAccountChangedEventHandler(object sender, EventArgs e);

    public interface IKikManager : IMsgResManager
    {
        IKikAccount Account { get; }
    }
}
