// Stand-in for the outside Syromex.AntiPiracy.AntiPiracyMgr and its online check service: no service here, so every check answers that it could not be made.
using System;
using System.Diagnostics;
using System.Threading;

namespace Syromex.AntiPiracy
{
    public class AntiPiracyMgr : IDisposable
    {
        private static readonly AntiPiracyMgr instance = new AntiPiracyMgr();

        private AntiPiracyMgr()
        {
        }

        public static AntiPiracyMgr Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Raised on a worker thread with the result of each DoOnlineCheck.
        /// </summary>
        public event AntiPiracyCallback CheckPiracy;

        /// <summary>
        /// Starts a check and returns at once. There is no anti-piracy service here: every check
        /// answers that it could not be made online, as without a network.
        /// </summary>
        public void DoOnlineCheck(string appKey, string appSecret, AccountType accountType, string email, string pid, string uid, string clientSign, string serverText, byte[] serverKey, ulong saveTscp, byte[] hwInfo)
        {
            Trace.WriteLine(string.Format("<AntiPiracy> check {0} pid={1} account={2}: no service", email, pid, accountType));
            ThreadPool.QueueUserWorkItem(delegate
            {
                AntiPiracyEventArgs e = new AntiPiracyEventArgs();
                e.Result = AntiPiracyResult.CstCheckOnline;
                e.CheckOnline = true;
                e.Message = "no anti-piracy service";
                OnCheckPiracy(e);
            });
        }

        private void OnCheckPiracy(AntiPiracyEventArgs e)
        {
            AntiPiracyCallback handler = CheckPiracy;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Drops every handler; the shared instance stays usable.
        /// </summary>
        public void Dispose()
        {
            CheckPiracy = null;
        }
    }
}
