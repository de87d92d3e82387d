using System;
using System.Net.NetworkInformation;
using System.Net;
using System.Diagnostics;
using System.Net.Sockets;
using System.IO;
using ZALRELIN.Common;
using ZALRELIN.Configuration;
using ZALRELIN.Device;
using ZALRELIN.Common.Data;
using ZALRELIN.Enums;

namespace ZALRELIN.Device.Android.Broken.Recovery
{
    class UpdateConfigerDBTask : AsyncTask
    {
        public static string DBConfigFile = Path.Combine(Path.Combine(Path.Combine(BaseConfig.MyAppDataPath, "DBCache"), "Config"), "WSConfigerDB.db");
        private string tempConfigDBPath;
        private readonly string urlHeader = "http://dbconfig.example/ReadDBConfigVersion.php?";
        private readonly string urlConfigDB = "https://dbconfig.example/UpdateConfigDB.php?";

        public UpdateConfigerDBTask(SyncCompletedHandler callback, object userState)
            : base(callback, userState)
        {

        }

        protected override bool OnWork(object state)
        {
            try
            {
                tempConfigDBPath = Path.Combine(Path.GetDirectoryName(DBConfigFile), "TempDB");
               
                //temp file exsit and use it
                if (!File.Exists(DBConfigFile) && File.Exists(tempConfigDBPath))
                {
                    File.Copy(tempConfigDBPath, DBConfigFile);
                    File.Delete(tempConfigDBPath);
                }

                if (!File.Exists(tempConfigDBPath))
                {
                    // config not exist
                    if (!CompareVersions(GetLocalDBVersion(DBConfigFile)))
                    {
                        Complete();
                        return false;
                    }
                }
                else
                {
                    if (!CompareVersions(GetLocalDBVersion(tempConfigDBPath)))
                    {
                        if (GetLocalDBVersion(tempConfigDBPath) > GetLocalDBVersion(DBConfigFile))
                        {
                            Complete();
                            return ReplaceConfigDBFile();
                        }
                        else
                        {
                            Complete();
                            return false;
                        }
                    }
                }
                if (HttpDownload())
                {
                    Complete();
                    return ReplaceConfigDBFile();
                }
                else
                {
                    Complete();
                    return false;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[UpdateConfigerDBTask] - OnWork Expetion: " + ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
        }

        private bool CompareVersions(int currVersion)
        {
            string parameter = string.Format("OldConfig_version={0}", currVersion);
            string strret = HttpHelper.Instance.Get(urlHeader + parameter);
            int result = 0;
            int.TryParse(strret, out result);
            return result > 0;
        }

        private bool ReplaceConfigDBFile()
        {
            try
            {
                if (File.Exists(DBConfigFile))
                {
                    File.Delete(DBConfigFile);
                }
                
                File.Copy(tempConfigDBPath, DBConfigFile);
                File.Delete(tempConfigDBPath);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[UpdateConfigerDBTask] - ReplaceConfigDBFile Expetion: " + ex.Message);
                return false;
            }
        }

        private bool HttpDownload()
        {
            bool ret = false;
            try
            {
                if (File.Exists(tempConfigDBPath))
                {
                    File.Delete(tempConfigDBPath);
                }
                WebClient webclient = new WebClient();
                Stream stream;
                stream = webclient.OpenRead(urlConfigDB);
                StreamReader sr = new StreamReader(stream);
                string path = Path.GetDirectoryName(tempConfigDBPath);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                FileStream fs = new FileStream(tempConfigDBPath, FileMode.OpenOrCreate, FileAccess.Write);
                int bufferSize = 512;
                byte[] buffer = new byte[bufferSize];
                int read = 0;
                read = stream.Read(buffer, 0, bufferSize);
                while (read > 0)
                {
                    fs.Write(buffer, 0, read);
                    read = stream.Read(buffer, 0, bufferSize);
                }
                stream.Close();
                fs.Close();
                ret = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[UpdateConfigerDBTask] - HttpDownload Expetion: " + ex.Message);
                ret = false;
            }
            return ret;
        }

        private int GetLocalDBVersion(string dbPath)
        {
            try
            {
                int ret = 0;
                using (SqliteHelper db = new SqliteHelper(dbPath))
                {
                    string sql = "pragma user_version";
                    object res = db.ExecuteScalar(sql);
                    ret = Convert.ToInt32(res);
                }
                return ret;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[UpdateConfigerDBTask] - GetLocalDBVersion Exception: " + ex.Message);
                return 0;
            }
        }
    }
}
