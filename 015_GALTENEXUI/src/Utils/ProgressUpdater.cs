/*
 * Simulates backup progress from elapsed time. StartProgress queues a thread-pool loop that adds
 * 500 to deviceBackupTime every 500 ms and maps it through a piecewise-linear curve to a value out
 * of ProgressMax. It then raises ProgressChanged with a 0 to 100 percentage on the control's UI
 * thread. The loop ends when Stop sets the flag or the control is disposed.
 */
using System.Threading;
using System.ComponentModel;
using WUL.Ctrls;

namespace GALTENEX.UI.Utils
{
    public class ProgressUpdater
    {
        WUL.Ctrls.GUserControl control;
        const int progressSeed = 500;
        public const int ProgressMax = 1000;
        int deviceBackupTime;
        bool stopProgress;

        public ProgressUpdater(GUserControl control)
        {
            this.control = control;
        }

        public void StartProgress()
        {
            stopProgress = false;
            deviceBackupTime = 0;
            ThreadPool.QueueUserWorkItem(new WaitCallback(doProgress));
        }

        public void Stop()
        {
            stopProgress = true;
        }

        void doProgress(object o)
        {
            // The flag is checked before sleeping, so a Stop during the sleep still lets one more
            // update through.
            while (!stopProgress && !control.IsDisposed)
            {
                Thread.Sleep(progressSeed);
                deviceBackupTime += progressSeed;
                OnProgress(CalculateBackupProgress(deviceBackupTime));
            }
        }

        void OnProgress(int position)
        {
            control.SafeBeginInvoke(delegate()
            {
                // Scales the 0 to 1000 position to a percentage with integer division; for
                // example, 200 becomes 20 and 17 becomes 1.
                int val = position * 100 / ProgressMax;
                if (ProgressChanged != null)
                    ProgressChanged(control, new ProgressChangedEventArgs(val, null));
            });

        }

        int CalculateBackupProgress(long backupTime)
        {
            int[] secondsArr = new int[] { 0, 10000,15000,30000,60000,300000, 540000, 900000, 7200000 };
            double[] progressArr = new double[] { 0.01, 0.15, 0.25, 0.35, 0.55, 0.7, 0.8, 0.9, 0.99 };

            double percent = 0.99;
            // Finds the first breakpoint at or above the elapsed time and interpolates inside that
            // segment. For example, 12500 ms lies 2500/5000 of the way from 0.15 to 0.25, giving
            // 0.20 and a return of 200. Past 7200000 ms the value stays at 0.99, or 990.
            for (int i = 1; i < 9; i++)
            {
                if (backupTime <= secondsArr[i])
                {
                    percent = (backupTime - secondsArr[i - 1]) / (double)(secondsArr[i] - secondsArr[i - 1]) * (progressArr[i] - progressArr[i - 1]) + progressArr[i - 1];
                    break;
                }
            }
            return (int)(percent * ProgressMax);
        }

        public event ProgressChangedEventHandler ProgressChanged;
    }
}
