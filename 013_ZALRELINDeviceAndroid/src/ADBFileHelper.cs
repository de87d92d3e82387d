/*
 * Offers static entry points for ADB file operations on a device chosen by serial number. Most
 * methods build the matching task object (push, pull, delete, create directory, rename, list) and
 * hand it back to the caller. FileExists is the one that runs its task itself, synchronously, and
 * turns the outcome into a bool.
 */
using ZALRELIN.Device;

namespace ZALRELIN.Device.Android
{
    public static class ADBFileHelper
    {
        public static AsyncTask PushFile(string deviceSn, IFileProvider source, string remoteFolder, bool copy_attrs, SyncCompletedHandler completed, object userState)
        {
            var task = new ADBPushFileTask(deviceSn, source, remoteFolder, copy_attrs, completed, userState);
            return task;
        }

        /// <summary>
        /// Wraps the local path in a FileProvider; if remotePath names an existing remote
        /// directory, the task appends the local file name.
        /// </summary>
        public static AsyncTask PushFile(string deviceSn, string locaPath, string remotePath, bool copy_attrs, SyncCompletedHandler completed, object userState)
        {
            var task = new ADBPushFileTask(deviceSn, locaPath, remotePath, copy_attrs, completed, userState);
            return task;
        }

        /// <summary>
        /// Wraps localPath in a FileConsumer, which the task deletes again if the pull fails.
        /// </summary>
        public static AsyncTask PullFile(string deviceSn, string remotePath, string localPath, bool copy_attrs, SyncCompletedHandler completed, object userState)
        {
            var task = new ADBPullFileTask(deviceSn, remotePath, localPath, copy_attrs, completed, userState);
            return task;
        }

        public static AsyncTask PullFile(string deviceSn, string remotePath, IFileConsumer storage, bool copy_attrs, SyncCompletedHandler completed, object userState)
        {
            var task = new ADBPullFileTask(deviceSn, remotePath, storage, copy_attrs, completed, userState);
            return task;
        }

        public static AsyncTask DeleteFile(string deviceSn, string remotePath, SyncCompletedHandler completed, object userState)
        {
            var task = new ADBDeleteFileTask(deviceSn, remotePath, completed, userState);
            return task;
        }

        public static AsyncTask DeleteDirectory(string deviceSn, string remotePath, SyncCompletedHandler completed, object userState)
        {
            // Passing true makes the task use rm -rf instead of rm -f.
            var task = new ADBDeleteFileTask(deviceSn, remotePath, true, completed, userState);
            return task;
        }

        public static AsyncTask CreateDirectory(string deviceSn, string remotePath, SyncCompletedHandler completed, object userState)
        {
            // isdir must be true here; with the task's default of false it would send nothing and
            // fail.
            var task = new ADBCreateDirectoryTask(deviceSn, remotePath, true, completed, userState);
            return task;
        }

        public static AsyncTask RenameFile(string deviceSn, string oldName, string newName, SyncCompletedHandler completed, object userState)
        {
            // Only the file-name part of newName is used; the file stays in oldName's directory.
            var task = new ADBRenameFileTask(deviceSn, oldName, newName, completed, userState);
            return task;
        }

        public static AsyncTask ListDir(string deviceSn, string path, SyncCompletedHandler completed, object userState)
        {
            return new ADBListDirTask(deviceSn, path, completed, userState);
        }

        /// <summary>
        /// Runs synchronously and returns the task's Result: whether the path exists.
        /// </summary>
        public static bool FileExists(string deviceSn, string path)
        {
            // No callback or user state is needed because the caller waits on Run; a failed Run
            // yields false without reading Result.
            var cmd = new ADBCheckFileTask(deviceSn, path, null, null);
            return cmd.Run() && (bool)cmd.Result;
        }
    }
}
