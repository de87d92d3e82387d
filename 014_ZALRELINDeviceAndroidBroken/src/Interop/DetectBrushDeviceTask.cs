/*
 * Polls the interop detection call every 500 ms on the task's worker until it returns a positive
 * number. That number is kept for DetectDeviceNumber and the work succeeds. A return of -1 or a
 * cancellation ends polling with failure, and zero means try again.
 */
namespace ZALRELIN.Device.Android.Broken.Interop
{
    class DetectBrushDeviceTask : AsyncTask, IDetectBrushDeviceTask
    {
        private int uDeviceNumber;

        public DetectBrushDeviceTask(SyncCompletedHandler completed, object userState) :
            base(completed, userState) { }

        protected override bool OnWork(object workUserState)
        {
            bool bWork = false;
            while (!IsCancelled)
            {
                uDeviceNumber = InteropBroken.BRATADEXDetectSamsungFlashableDevice();
                if (-1 == uDeviceNumber)
                {
                    break;
                }
                if (uDeviceNumber > 0)
                {
                    bWork = true;
                    break;
                }
                Sleep(500);
            }
            return bWork;
        }

        public int DetectDeviceNumber
        {
            get { return uDeviceNumber; }
        }
    }
}
