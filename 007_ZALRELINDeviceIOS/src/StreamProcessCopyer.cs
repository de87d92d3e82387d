/*
 * Copies one stream to another in fixed-size chunks, reporting whole-percent progress and
 * honouring a user abort through a shared IProgress object. Excute runs on the calling thread and
 * records the outcome in progress.SyncResult and ErrorText. Unless invokeComplete is false, it
 * then fires completion. The streams are not closed or disposed here.
 */
using System;
using System.IO;
using ZALRELIN.Common;

namespace ZALRELIN.Device.IOS
{
    /// <summary>
    /// Steam corper
    /// </summary>
    internal class StreamProcessCopyer
    {
        /// <summary>
        /// 1048576 bytes is 1 MiB, offered as a value for bufferSize.
        /// </summary>
        public const int DefaultBufferSize = 1048576;
        private Stream srcStream = null;
        private Stream destStream = null;
        private IProgress progress = null;
        private SyncCompletedHandler complete = null;
        private int bufferSize;
        /// <summary>
        /// When false, Excute leaves the final 100% report and the completion callbacks to the
        /// caller.
        /// </summary>
        private bool invokeComplete = true;

        public StreamProcessCopyer(Stream srcStream, Stream destStream, IProgress progress, SyncCompletedHandler complete, int bufferSize, bool invokeComplete)
        {
            if (srcStream == null)
            {
                throw new ArgumentNullException("srcStream");
            }

            if (destStream == null)
            {
                throw new ArgumentNullException("destStream");
            }

            if (progress == null)
            {
                throw new ArgumentNullException("controller");
            }

            if (bufferSize <= 0)
            {
                throw new ArgumentNullException("bufferSize");
            }

            this.srcStream = srcStream;
            this.destStream = destStream;
            this.progress = progress;
            this.complete = complete;
            this.bufferSize = bufferSize;
            this.invokeComplete = invokeComplete;
        }

        public StreamProcessCopyer(Stream srcStream, Stream destStream, IProgress progress, SyncCompletedHandler complete, int bufferSize)
            : this(srcStream, destStream, progress, complete, bufferSize, true)
        {
        }

        //for Progress
        public void Excute()
        {

            // Results are reset first so a reused progress object does not keep an earlier error.
            progress.SyncResult = SyncResult.Success;
            progress.ErrorText = string.Empty;

            byte[] buffer = new byte[bufferSize];
            int returnLength = 0;
            int current = 0;
            long hasReadLen = 0;

            try
            {
                // Reading Length needs a seekable source; otherwise the exception lands in the
                // catch and is reported as ErrorWrite. A zero-length source ends the loop at once.
                long length = srcStream.Length;
                while ((returnLength = srcStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    hasReadLen += returnLength;
                    lock (progress.SyncRoot)
                    {
                        // The abort check runs under SyncRoot after each read and before the
                        // write, so the chunk read when an abort is seen is never written; Flush
                        // still runs.
                        if (progress.UserAbort)
                        {
                            progress.SyncResult = SyncResult.ErrorUserAbort;
                            break;
                        }
                    }

                    destStream.Write(buffer, 0, returnLength);

                    // The percentage of bytes read, capped at 100 and reported only when it rises;
                    // a 4 MiB source with the default buffer reports 25, 50, 75 and 100.
                    int value = Math.Min((int)((double)hasReadLen / length * 100), 100);
                    if (value > current)
                    {
                        progress.OnProgress(value);
                        current = value;
                    }
                }

                destStream.Flush();
            }
            catch (Exception ex)
            {
                Loger.WriteLine(string.Format("Stream Copy Exception:{0}", ex.Message), LogLevel.ERROR);
                progress.SyncResult = SyncResult.ErrorWrite;
                progress.ErrorText = "Read Stream or Write Error";
            }

            if (invokeComplete)
            {
                // 100 and completion are reported even after an abort or error; handlers learn the
                // outcome from SyncResult and ErrorText.
                progress.OnProgress(100);
                progress.FireComplete();
                if (complete != null)
                {
                    complete(this, new SyncCompletedEventArgs(null, progress.SyncResult, 0, progress.ErrorText));
                }
            }
        }
    }
}
