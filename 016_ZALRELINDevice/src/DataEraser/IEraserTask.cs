namespace ZALRELIN.Device
{
    /// <summary>
    /// A running erase: besides the task events it reports each move from one erase step to the
    /// next, and the progress (0-100) within the current step.
    /// </summary>
    public interface IEraserTask : IAsyncTask
    {
        event EraserStepChangedHandler EraserStep;
        event EraserStepProgressHandler StepProgress;
    }

    public delegate void EraserStepChangedHandler(WipePrivatedStep oldStep, WipePrivatedStep newStep);

    public delegate void EraserStepProgressHandler(WipePrivatedStep step, double progress);
}
