/*
 * Builds and manages a scratch folder under the per-user roaming application-data folder, and
 * deletes directory trees with retries. GetBackupTempFolder picks one of two folder names, and
 * CreateHiddenDirectory creates that folder if it is missing. ResetDirectory empties a folder by
 * deleting it and then recreating it. DeleteDirectoryOnThread runs the same deletion on a
 * thread-pool thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    public class EraserUtils
    {
        public static readonly string BACKUP_TEMP_FOLDER_NAME = "Syromex_SafeEraser_Temp";

        /// <summary>
        /// 创建隐藏的文件夹
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        public static bool CreateHiddenDirectory(string dirPath, bool hidden = true)
        {
            try
            {
                // The Hidden attribute is set only on a folder created here; an existing folder is
                // left as it is and still yields true. Any exception yields false.
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                    if (hidden)
                        File.SetAttributes(dirPath, FileAttributes.Hidden);
                }
                
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// 获取备份系统文件的临时目录
        /// </summary>
        /// <param name="needKeep">是否需要保留after备份的东西。这个为真的话，目录会改为
        /// Syromex_DrFone_SocialApp_Temp2iOS，在文件清空时不会被清空
        /// </param>
        /// <returns>获取备份系统文件的临时目录</returns>
        //背景：目前DrFone清除社交app功能，很复杂。所需要的系统文件，并不是每一个手机上都有他的APP，如果没有，就导致清除失败。
        //所以，在备份时，将需要的系统文件备份出来，单独放入一个文件夹里面，然后清除这个临时文件夹。之后就会再恢复回去。
        public static string GetBackupTempFolder(bool needKeep = false)
        {
            // GetMaxDisk supplies the root, so the result is
            // "<ApplicationData>\Syromex_SafeEraser_Temp", or the other fixed name when needKeep
            // is true. The path is returned whether or not the folder could be created.
            string temp = Path.Combine(GetMaxDisk(), BACKUP_TEMP_FOLDER_NAME);
            if (needKeep)
            {
                //为了达到每次执行之后都不会删除之前备份的数据
                temp = Path.Combine(GetMaxDisk(), "Syromex_DrFone_SocialApp_Temp2iOS");
            }
            CreateHiddenDirectory(temp);
            return temp;
        }

        private static string GetMaxDisk()
        {
            // Both temp folders share this root.
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        /// <summary>
        /// 清空目录
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        public static void ResetDirectory(string dirPath)
        {
            try
            {
                // If DeleteDirectory gives up while the folder still exists, CreateHiddenDirectory
                // sees it as existing and leaves it alone. Any error is swallowed.
                DeleteDirectory(dirPath);
                EraserUtils.CreateHiddenDirectory(dirPath);
            }           
            catch { }
        }
        /// <summary>
        ///删除指定目录及其所有子目录和文件。
        /// </summary>
        /// <param name="dirPath">要删除的目录的名称。</param>
        public static void DeleteDirectory(string dirPath)
        {
            Trace.WriteLine("<DeleteDirectory> start: " + dirPath);
            // Makes up to 10 attempts and stops as soon as the folder is gone. A successful delete
            // is confirmed by the next pass, which then breaks. Each failure is traced and waits
            // 100 ms, so at most about 1 s is spent before it returns silently without throwing.
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    if (Directory.Exists(dirPath))
                    {
                        Directory.Delete(dirPath, true);
                    }
                    else
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("<DeleteDirectory> error: " + ex.Message);
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 删除指定目录及其所有子目录和文件。在单独线程中无提示清除
        /// 
        /// </summary>
        /// <param name="dirPath"></param>
        public static void DeleteDirectoryOnThread(string dirPath)
        {
            // Returns at once without any completion signal, so the folder may still exist when
            // the caller continues.
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                DeleteDirectory(dirPath);
            });
        }
    }

    
}
