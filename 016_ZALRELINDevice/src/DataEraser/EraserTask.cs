namespace ZALRELIN.Device
{
    /// <summary>
    /// An erase run as an AsyncTask that also tells which erase step it is in and how far that
    /// step is (in percent).
    /// </summary>
    public class EraserTask : AsyncTask, IEraserTask
    {
        private WipePrivatedStep step;

        public EraserTask(string name, AsyncTaskFunc work, WipePrivatedStep firstStep, SyncCompletedHandler completed, object userState)
            : base((task, state) => work(task), null, completed, userState)
        {
            Name = name;
            step = firstStep;
        }

        public WipePrivatedStep Step
        {
            get { return step; }
        }

        public event EraserStepChangedHandler EraserStep;
        public event EraserStepProgressHandler StepProgress;

        /// <summary>
        /// Goes on to the next step; EraserStep tells the step left and the step begun.
        /// </summary>
        public void OnEraserStep(WipePrivatedStep newStep)
        {
            WipePrivatedStep oldStep = step;
            step = newStep;
            EraserStepChangedHandler handler = EraserStep;
            if (handler != null)
            {
                handler(oldStep, newStep);
            }
        }

        public void OnStepProgress(int percent)
        {
            EraserStepProgressHandler handler = StepProgress;
            if (handler != null)
            {
                handler(step, percent);
            }
            OnProgress(percent);
        }
    }
}
