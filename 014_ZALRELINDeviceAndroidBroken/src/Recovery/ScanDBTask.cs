/*
 * Runs the native normal scan for one database type. It maps the type to the subfolder name shared
 * with GetPhoneDBTask and recreates the matching result subfolder empty. It then starts the scan
 * with a progress callback and blocks in WaitDone. The result is true only when the native start
 * returns 0 and WaitDone reports success.
 */
using ZALRELIN.Device;
using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken.Recovery
{
    class ScanDBTask : AsyncTask
    {
        BrokenDevice device;
        DBScanType scanType;
        public ScanDBTask(BrokenDevice device, DBScanType scanType)
        {
            this.device = device;
            this.scanType = scanType;
        }

        protected override bool OnWork(object workUserState)
        {
            bool ret = false;
            string strScanPath = string.Empty;
            // For any type other than these three, strScanPath stays empty and Path.Combine
            // returns the root folders themselves, so the whole ScanResultDBPath folder is deleted
            // and recreated.
            switch (this.scanType)
            {
                case DBScanType.Contact:
                    strScanPath = "Contact";
                    break;

                case DBScanType.CallLog:
                    strScanPath = "CallLog";
                    break;

                case DBScanType.SMS:
                    strScanPath = "SMS";
                    break;
            }

            string dbFilePath = System.IO.Path.Combine(device.DBCacheResourcePath, strScanPath);
            string scanResultPath = System.IO.Path.Combine(device.ScanResultDBPath, strScanPath);
            if (System.IO.Directory.Exists(scanResultPath)) System.IO.Directory.Delete(scanResultPath, true);
            System.IO.Directory.CreateDirectory(scanResultPath);

            ScanProgressCallback callback = new ScanProgressCallback(ScanProgressCallback);
            int nRet = InteropBroken.StartWSDBNormalScan(dbFilePath, scanResultPath, this.scanType, callback); 
            if (nRet == 0)
            {//WARNNING:  block current thread, please change calling thread
                ret = WaitDone();
            }
            // KeepAlive keeps the delegate reachable until after WaitDone returns, so the native
            // side can still call it during the scan.
            System.GC.KeepAlive(callback);
            return ret;
        }

        private int ScanProgressCallback(DBCallbackType callbackType, DBScanType callScanType, int current, int total)
        {
            // Notifications for another scan type get 0 and are ignored; matching ones get 1.
            // Finish completes this task with success.
            if(this.scanType == callScanType)
            {
                switch(callbackType)
                {
                    // Integer division truncates the percentage: current 3 of total 8 gives 300 /
                    // 8 = 37.
                    case DBCallbackType.Callback_Progress:
                        // The step is given as a percentage; a total of 0 gives 0.
                        this.OnProgress(total > 0 ? current * 100 / total : 0);
                        break;
                    case DBCallbackType.Callback_Begin:
                        break;
                    case DBCallbackType.Callback_Finish:
                        this.FireCompleted(true);
                        break;
                }
                return 1;
            }
            return 0;
        }
    }
}
