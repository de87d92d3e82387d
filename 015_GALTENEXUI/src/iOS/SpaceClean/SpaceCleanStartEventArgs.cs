/*
 * Carries the clean kind picked on the start page to StartClick subscribers; the constructor
 * admits only TempFile, Application, Photo or LargeFile alone, or all four combined, and Kind
 * cannot change once set.
 */
using System;
using GALTENEX;

namespace GALTENEX.UI.iOS.SpaceClean
{
    /// <summary>
    /// Provides data for iOS space clean "start" request.
    /// </summary>
    public class SpaceCleanStartEventArgs : EventArgs
    {
        public SpaceCleanStartEventArgs(ZALRELIN.Device.CleanKind kind)
        {
            // Values are compared whole, not bit by bit, so a partial mix such as TempFile|Photo
            // matches no allowed value and throws.
            if (kind != ZALRELIN.Device.CleanKind.TempFile && kind != ZALRELIN.Device.CleanKind.Application && kind != ZALRELIN.Device.CleanKind.Photo && kind != ZALRELIN.Device.CleanKind.LargeFile && kind != (ZALRELIN.Device.CleanKind.TempFile | ZALRELIN.Device.CleanKind.LargeFile | ZALRELIN.Device.CleanKind.Photo | ZALRELIN.Device.CleanKind.Application))
            {
                throw new ArgumentException("kind is invalid.");
            }

            Kind = kind;
        }

        public ZALRELIN.Device.CleanKind Kind
        {
            get;
            private set;
        }
    }
}
