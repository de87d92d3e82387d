/*
 * Bridges the DrFoneConnection native framework into static helpers. A lazily created
 * ModuleURLManager answers key lookups, such as the product version, and records buy clicks.
 * ModuleCommon launches or downloads an app by function id, and two further helpers pick a
 * supported UI language and read free disk space. Members that use the manager need the framework
 * to load first; if it cannot load, the manager stays null and those calls fail on a null
 * reference.
 */
using System;
using System.IO;
using ObjCRuntime;
using Syromex.DrFoneConnection;
using Foundation;

namespace SyroMex.DrFoneBackpMac
{
    public class DrFoneConKit
    {
        static ModuleURLManager gModuleManager;

        static bool LoadFramework(string frameworkName)
        {
            DirectoryInfo rootDir = Directory.GetParent(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).ToString());
            var handle = Dlfcn.dlopen(string.Format("{0}/Frameworks/{1}.framework/{2}", rootDir, frameworkName,frameworkName), 0);
            if (handle == IntPtr.Zero)
            {
                return false;
            }
            return true;
        }

        static ModuleURLManager WAFKitInstance
        {
            get
            {
                // While loading keeps failing, each access tries dlopen again; once the manager is
                // created, it is reused.
                if (gModuleManager == null)
                {
                    if (LoadFramework(DrFoneConKit.connectionFrameworkName()))
                    {
                        gModuleManager = new ModuleURLManager ();
                    }
                }
                return gModuleManager;
            }
        }

        static string connectionFrameworkName() {
            return "DrFoneConnection";
        }


        /// <summary>
        /// 获取指定key的url
        /// </summary>
        /// <returns>The for key.</returns>
        /// <param name="keyStr">Key string.</param>
        public static string ObjectForKey(string keyStr)
        {
            NSString NSstrKey = new NSString(keyStr);
            return WAFKitInstance.objectForKey(NSstrKey);
        }
        /// <summary>
        ///  点击链接
        /// </summary>
        /// <param name="strFunctionID">String function I.</param>
        /// <param name="bType">Type.</param>
        public static void BuyClickedFuctionID(string strFunctionID,int bType = 0)
        {
            NSString strFunc = new NSString(strFunctionID);
            // bType is cast to BuyClickedType without a range check; the default 0 passes that
            // enum's zero value.
            WAFKitInstance.buyClickedFuctionID(strFunc, (BuyClickedType)bType);

        }

        public static  bool launchAppWithFunctionId(int funId)
        {
            // Read only to force the framework load before ModuleCommon is used; the value itself
            // is not used.
            var kitInstance = WAFKitInstance;
            bool bRes = ModuleCommon.launchAppWithFunctionId((FunctionModuleID)funId);
            if (bRes == false)
            {
                // A failed launch falls back to a download, and the returned result then reflects
                // the download.
                bRes = ModuleCommon.downloadAppWithFunctionId((FunctionModuleID)funId);
            }

            return bRes;
        }

        //获取系统的语言
        public static string getSystemLan()
        {
            string LanStr = "";

            string[] AllLanStr = { "en",
                "fr",
                "de",
                "it",
                "nl",
                "pt",
                "ar",
                "es",
                "zh-Hans",
                "zh-Hant",
                "ja"};

            // Preferred languages are tried in order and the first one with a supported prefix
            // wins, e.g. ["ko", "pt-BR"] gives "pt"; an empty entry returns "en" at once.
            for (var index = 0; index < NSLocale.PreferredLanguages.Length; index++)
            {
                string strLan = NSLocale.PreferredLanguages[index];
                if (string.IsNullOrEmpty(strLan))
                {
                    return "en";
                }
                //这边遍历支持的语言
                for (var j = 0; j < AllLanStr.Length; j++)
                {
                    // Prefix matching maps regional variants to a listed code; "zh-Hant-TW" does
                    // not match "zh-Hans" and then matches "zh-Hant".
                    if (strLan.StartsWith(AllLanStr[j]))
                    {
                        LanStr = AllLanStr[j];
                        break;
                    }
                }
                //匹配到语言就跳出,不需要遍历NSLocale.PreferredLanguages.length
                if (!string.IsNullOrEmpty(LanStr))
                {
                    break;
                }
            };

            //最后的默认语言是en
            if (string.IsNullOrEmpty(LanStr))
            {
                LanStr = "en";
            }
            return LanStr;
        }

        public static string getAppVersion()
        {
            return ObjectForKey ("ProductVersionString");
        }

        public static UInt64 getDiskFreeSize(string getPath)
        {
            // A null or empty path reports 0 instead of querying the file system.
            if (string.IsNullOrEmpty(getPath))
            {
                return 0;
            }

            NSFileSystemAttributes fileAttributes = NSFileManager.DefaultManager.GetFileSystemAttributes (getPath);
            return (UInt64)fileAttributes.FreeSize;

        }
    }
}
