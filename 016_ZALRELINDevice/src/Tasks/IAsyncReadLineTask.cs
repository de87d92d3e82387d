using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// A task whose work gives lines of text (a tool's or a server's output), each raised as it comes.
    /// </summary>
    public interface IAsyncReadLineTask : IAsyncTask
    {
        event EventHandler<AsyncTaskReadLineEventArgs> NewOutputLine;
    }
}
