/*
 * Copies a recovered media file to a consumer once it exists. OnWork polls every 500 ms until the
 * file at filePath appears or the media's DownloadLocalType becomes Failed. It then runs an
 * IFileProviderHelper copy task, using the completion handler and user state cached from the
 * constructor, and returns that task's result.
 */
namespace ZALRELIN.Device.Android.Broken.Recovery
{
    class ReadFileTask : AsyncTask
    {
        IScanMedia media;
        IFileConsumer storage;
        string filePath;
        SyncCompletedHandler cache_completed;
        object cache_userState;

        public ReadFileTask(IScanMedia media, string filePath, IFileConsumer storage, SyncCompletedHandler completed, object userState):
            base(completed, userState) 
        {
            this.filePath = filePath;
            this.media = media;
            this.storage = storage;
            this.cache_completed = completed;
            this.cache_userState = userState;
        }

        protected override bool OnWork(object workUserState)
        {
            bool bWork = false;
            while (true)
            {
                if (media.DownloadLocalType == DownloadStateType.Failed)
                {
                    break;
                }
                else
                {
                    if (System.IO.File.Exists(filePath))
                    {
                        break;
                    }
                    Sleep(500);
                }
            }

            // The loop can end either way, so the state is checked again. A file that exists while
            // the state is Failed still gives false without a copy.
            if (media.DownloadLocalType == DownloadStateType.Failed)
            {
                bWork = false;
            }
            else
            {
                var task = IFileProviderHelper.CopyToAsync((IFileProvider)new FileProvider(filePath), storage, 524288, cache_completed, cache_userState);
                bWork = ExecuteTask(task);
            }
            return bWork;
        }
    }
}
