// Replacement for the outside ZALRELIN.Common.AppMutex: keeps a second copy of the program from running.
using System.Threading;

namespace ZALRELIN.Common
{
    public static class AppMutex
    {
        private static Mutex mutex;

        /// <summary>
        /// Takes the named mutex. True when another process already holds it (the caller should quit).
        /// </summary>
        public static bool Enter(string name)
        {
            bool createdNew;
            var candidate = new Mutex(true, name, out createdNew);
            if (!createdNew)
            {
                candidate.Dispose();
                return true;
            }
            mutex = candidate;
            return false;
        }

        public static void Exit()
        {
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Dispose();
                mutex = null;
            }
        }
    }
}
