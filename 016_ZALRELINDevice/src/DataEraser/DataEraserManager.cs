using System;

namespace ZALRELIN.Device.DataEraser
{
    /// <summary>
    /// A phone that can be erased implements this; it makes a new wipe manager that keeps the
    /// private-data backup under backupPath (empty for a full erase).
    /// </summary>
    public interface IWipeManagerProvider
    {
        IWipeManager CreateWipeManager(string backupPath);
    }

    /// <summary>
    /// A phone whose space can be cleaned implements this.
    /// </summary>
    public interface ISpaceCleanManagerProvider
    {
        ISpaceCleanManager CreateSpaceCleanManager();
    }

    /// <summary>
    /// Hands out the wipe and space-clean managers of a phone: the phone's device object makes
    /// them through the provider interfaces above.
    /// </summary>
    public static class DataEraserManager
    {
        public static IWipeManager GetWipeManager(IMobileDevice device, string backupPath)
        {
            IWipeManagerProvider provider = GetProvider<IWipeManagerProvider>(device);
            return provider.CreateWipeManager(backupPath ?? string.Empty);
        }

        public static ISpaceCleanManager GetSpaceCleanManager(IMobileDevice device)
        {
            return GetProvider<ISpaceCleanManagerProvider>(device).CreateSpaceCleanManager();
        }

        private static T GetProvider<T>(IMobileDevice device) where T : class
        {
            if (device == null)
            {
                throw new ArgumentNullException("device");
            }
            T provider = device as T;
            if (provider == null)
            {
                throw new NotSupportedException(string.Format("{0} has no {1}.", device.GetType().Name, typeof(T).Name));
            }
            return provider;
        }
    }
}
