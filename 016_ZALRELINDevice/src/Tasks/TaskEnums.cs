namespace ZALRELIN.Device
{
    /// <summary>
    /// Steps a task reports through OnStepChanging; Ready and Completed end a connection.
    /// </summary>
    public enum TaskStep
    {
        None = 0,
        One,
        Two,
        Three,
        CheckingNeedUnlock,
        UnLock,
        Authenticate,
        StartSession,
        LoadInfo,
        Ready,
        Completed,
        Finished = Completed,
    }

    /// <summary>
    /// How Start(ExpectTaskState) runs the task: Immediately runs it in the calling thread and
    /// returns once it is done, the others start it in the background.
    /// </summary>
    public enum ExpectTaskState
    {
        Started = 0,
        NotWaitVoice = 1,
        Immediately = 2,
    }

    /// <summary>
    /// How a step or a task ended.
    /// </summary>
    public enum TaskCompletedStatus
    {
        None = 0,
        Successed = 1,
        Failed = 2,
        Cancelled = 3,
    }
}
