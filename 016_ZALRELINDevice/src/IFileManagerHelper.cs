namespace ZALRELIN.Device
{
    /// <summary>
    /// File copies between a phone and this computer by path.
    /// </summary>
    public static class IFileManagerHelper
    {
        /// <summary>
        /// Copies deviceFile of the phone to localFile, making its folder and replacing a file there.
        /// </summary>
        public static IAsyncTask GetFile(this IFileManager manager, string deviceFile, string localFile)
        {
            return GetFile(manager, deviceFile, localFile, null, null);
        }

        public static IAsyncTask GetFile(this IFileManager manager, string deviceFile, string localFile,
            SyncCompletedHandler completed, object userState)
        {
            return manager.GetFile(deviceFile, new FileConsumer(localFile), completed, userState);
        }
    }
}
