using System;

namespace ZALRELIN.Device.Android.Broken.Interop
{
    /// <summary>
    /// Runs the native rescue-environment download for one device and finishes when the native
    /// callback reports a Done or Invalid download state.
    /// </summary>
    class DownloadRescueTask : AsyncTask
    {
        private string deviceTag;
        private BRATADEX_EVENT_CALLBACK callback;

        public DownloadRescueTask(string deviceTag)
        {
            this.deviceTag = deviceTag;
        }

        /// <summary>
        /// Returns false at once if the native call refuses to start; otherwise blocks in WaitDone
        /// until a callback calls FireCompleted.
        /// </summary>
        protected override bool OnWork(object workUserState)
        {
            bool result = false;
            // The delegate is stored in a field so it stays reachable for as long as native code
            // may call it; a local would become eligible for collection mid-download.
            this.callback = new BRATADEX_EVENT_CALLBACK(BRATADEXCallback);
            if (InteropBroken.BRATADEXDownloadRescueEnviroment(this.deviceTag, this.callback))
            {
                result = this.WaitDone();
            }
            return result;
        }

        private int BRATADEXCallback(int event_type, IntPtr data)
        {
            if (!IsCancelled)
            {
                BRATADEX_EventType eventType = (BRATADEX_EventType)event_type;

                // Only download events carry a progress struct behind data; other event types
                // leave it default and never dereference the pointer.
                BRATADEX_Progress downloadInfo = new BRATADEX_Progress();
                if (eventType == BRATADEX_EventType.BRATADEX_Event_Download)
                {
                    downloadInfo = (BRATADEX_Progress)System.Runtime.InteropServices.Marshal.PtrToStructure(data, typeof(BRATADEX_Progress));
                }

                switch (eventType)
                {
                    case BRATADEX_EventType.BRATADEX_Event_Download:
                        BRATADEX_DownloadState state = (BRATADEX_DownloadState)downloadInfo.state;
                        if (state != BRATADEX_DownloadState.kBRATADEX_Download_Downloading)
                        {
                            System.Diagnostics.Trace.WriteLine(string.Format("[BrushDeviceTask] - BRATADEXCallback, download info: state={0}, current={1}, total={2}", state, downloadInfo.current, downloadInfo.total));
                        }

                        switch (state)
                        {
                            case BRATADEX_DownloadState.kBRATADEX_Download_Downloading:
                                // Multiplies before dividing so the result is a percentage, e.g.
                                // current 3,000,000 of total 12,000,000 gives 25.
                                int value = downloadInfo.total > 0 ? (int)(downloadInfo.current * 100 / downloadInfo.total) : 0;
                                this.OnProgress(value);
                                break;
                            case BRATADEX_DownloadState.kBRATADEX_Download_Done:
                                // Success needs a complete and non-empty transfer, so a Done
                                // report with total 0 counts as a failure.
                                base.FireCompleted(downloadInfo.current == downloadInfo.total && downloadInfo.total > 0);
                                System.Diagnostics.Trace.WriteLine("<BrushDeviceTask> kBRATADEX_Download_Done Failed: 02");
                                break;
                            case BRATADEX_DownloadState.kBRATADEX_Download_Invalid:
                                System.Diagnostics.Trace.WriteLine("<BrushDeviceTask> Failed: 03");
                                base.FireCompleted(false);
                                break;
                            default:
                                break;
                        }
                        break;
                    case BRATADEX_EventType.BRATADEX_Event_RescueEnviroment_BeginFlash:
                    case BRATADEX_EventType.BRATADEX_Event_RescueEnviroment_EndFlash:
                    case BRATADEX_EventType.BRATADEX_Event_WillRebootDeviceToDownloadingMode:
                    case BRATADEX_EventType.BRATADEX_Event_DidDetectDownloadingDevice:
                    default:
                        break;
                }
            }

            // A non-zero return tells the native side to stop once the task is cancelled.
            return (this.IsCancelled ? -1 : 0);
        }
    }
}
