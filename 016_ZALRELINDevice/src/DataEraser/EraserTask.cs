using System.Collections.Generic;

namespace ZALRELIN.Device
{
    /// <summary>
    /// An erase run as an AsyncTask that also tells which erase step it is in and how far that
    /// step is (in percent). The task runs as soon as it is made, so a handler added to EraserStep
    /// first hears the steps already taken.
    /// </summary>
    public class EraserTask : AsyncTask, IEraserTask
    {
        private readonly List<KeyValuePair<WipePrivatedStep, WipePrivatedStep>> taken = new List<KeyValuePair<WipePrivatedStep, WipePrivatedStep>>();
        private EraserStepChangedHandler eraserStep;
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

        public event EraserStepChangedHandler EraserStep
        {
            add
            {
                lock (taken)
                {
                    eraserStep += value;
                    foreach (KeyValuePair<WipePrivatedStep, WipePrivatedStep> change in taken)
                    {
                        value(change.Key, change.Value);
                    }
                }
            }
            remove
            {
                lock (taken)
                {
                    eraserStep -= value;
                }
            }
        }

        public event EraserStepProgressHandler StepProgress;

        /// <summary>
        /// Goes on to the next step; EraserStep tells the step left and the step begun.
        /// </summary>
        public void OnEraserStep(WipePrivatedStep newStep)
        {
            lock (taken)
            {
                taken.Add(new KeyValuePair<WipePrivatedStep, WipePrivatedStep>(step, newStep));
                WipePrivatedStep oldStep = step;
                step = newStep;
                if (eraserStep != null)
                {
                    eraserStep(oldStep, newStep);
                }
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
