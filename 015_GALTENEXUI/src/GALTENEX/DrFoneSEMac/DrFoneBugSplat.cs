/*
 * Wraps the BugSplat crash reporter in static methods: InitBugSplat loads the bundled framework
 * and creates one shared reporter, addAdditionalFile attaches files only once that has succeeded,
 * and testCrash provokes a crash to exercise the reporter.
 */
using System;
using System.IO;
using ObjCRuntime;
using Syromex.BugSplatMac;
using Foundation;

namespace GALTENEX.DrFoneSEMac
{
    public class DrFoneBugSplat
    {
        static BugSplat gBugSplat;

        static bool LoadFramework (string frameworkName)
        {
            // Two GetParent calls climb one level from a base directory that ends in a separator,
            // e.g. .../Contents/MonoBundle/ gives .../Contents, so the library is looked for in
            // the bundle's Frameworks folder.
            DirectoryInfo rootDir = Directory.GetParent (Directory.GetParent (AppDomain.CurrentDomain.BaseDirectory).ToString ());
            var handle = Dlfcn.dlopen (string.Format("{0}/Frameworks/{1}.framework/{2}", rootDir, frameworkName,frameworkName), 0);
            // Only whether the handle is nonzero is checked; the handle is not kept or closed.
            if (handle == IntPtr.Zero) {
                return false;
            }
            return true;
        }

        //启动BugSplat命令
        //数据库名称  应用程序名称  应用程序版本号
        public static void InitBugSplat(string dataStr,string nameStr,string verStr)
        {
            NSString dataString = new NSString (dataStr);
            NSString nameString = new NSString(nameStr);
            NSString verString = new NSString(verStr);
            if (LoadFramework("BugSplat"))
            {
                gBugSplat = new BugSplat(dataString, nameString, verString);
                gBugSplat.setSuppressReply(false);
            }
        }

        //增加附加到的fle文件
        public static void addAdditionalFile(string filename)
        {
            if (gBugSplat != null)
            {
                NSString strFile = new NSString(filename);
                gBugSplat.addAdditionalFile(strFile);
            }

        }

        //crash 演示
        public static void testCrash()
        {
            String message = "hello world";
            NSString messageString = new NSString(message);
            NSString myNSString = new NSString("fff");
            string sSltr = "demo:";
            Selector aSelector = new Selector(sSltr);
            // Delivery is scheduled ten seconds later on the run loop, so the failure happens then
            // and not inside this call.
            myNSString.PerformSelector(aSelector, messageString, 10.0);
        }
    }
}
