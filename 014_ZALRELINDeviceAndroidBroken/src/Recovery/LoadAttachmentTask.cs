/*
 * Copies one file from a phone to a local folder through the native WSARWGetPhoneFile call, run as
 * an AsyncTask. The native library reports back through OpeCallBack, which fires completion once
 * the file arrives, and OnWork waits for that before returning.
 */
using System;
using System.IO;
using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken.Recovery
{
    internal class LoadAttachmentTask : AsyncTask
    {
        internal LoadAttachmentTask(string attachPath, string serial, string savePath, SyncCompletedHandler callback, object userState)
            :
            base(callback, userState)
        {
            this.attachPath = attachPath;
            this.serial = serial;
            this.savePath = savePath;
        }

        protected override bool OnWork(object userState)
        {
            try
            {
                // The save folder is created even when attachPath is empty and no copy follows.
                if (!Directory.Exists(savePath))
                {
                    Directory.CreateDirectory(savePath);
                }

                if (!String.IsNullOrEmpty(attachPath))
                {
                    OPE_CALLBACK callback = new OPE_CALLBACK(OpeCallBack);
                    int errorCode = InteropBroken.WSARWGetPhoneFile(serial, callback, attachPath, savePath);
                    // Only a zero code from the native call leads to waiting and success. Any
                    // other code returns false at once.
                    if (errorCode == 0)
                    {
                        WaitDone();
                        // The native side holds the callback until then.
                        System.GC.KeepAlive(callback);

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("[LoadAttachmentTask] - OnWork Expetion: " + ex.Message);
                return false;
            }
            finally
            {
                // Complete runs on every exit path, including early returns and exceptions.
                Complete();
            }
        }
        /// <summary>
        /// Only Callback_File does anything, and it fires completion. Begin, finish and progress
        /// notices are ignored, and 0 is always returned to the native side.
        /// </summary>
        private int OpeCallBack(Callback_Type type, int data1, IntPtr data2)
        {
            switch (type)
            {
                case Callback_Type.Callback_File:
                    FireCompleted();
                    break;
                case Callback_Type.Callback_Begin:
                    break;
                case Callback_Type.Callback_Finish:
                    break;
                case Callback_Type.Callback_Progress:
                    break;
            }
            return 0;
        }

        private string savePath;
        private string serial;
        private string attachPath;
    }
}
