/*
 * Edits the iTunes preferences file in the user's roaming application-data folder by swapping the
 * fixed text unPreventSyncStr for preventSyncStr. Once that change is written, it offers to end a
 * running iTunes process. DoPreventSync reads the whole file through ReadiTunesPrefsXML and
 * rewrites it only if the first string is present, then calls FindiTunesProcess. A failed or empty
 * read ends the work with nothing written.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Syromex.DrFone.Common.MsgBox;

namespace GALTENEX.UI.Utils
{
    public class PreventSyncSetup
    {
        static readonly string unPreventSyncStr = "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABAQAAAAAAAAAAAAAA";
        static readonly string preventSyncStr = "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAABAQEAAAAAAAAAAAAA";

        public static void DoPreventSync(IWin32Window owner)
        {
            // Resolves to ApplicationData\Apple Computer\iTunes\iTunesPrefs.xml.
            string strpath = Path.Combine(Path.Combine(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),"Apple Computer"),"iTunes"), "iTunesPrefs.xml");

            string itunesPrefsXML = ReadiTunesPrefsXML(strpath);

            // A missing file, a read error and an empty file all arrive here as an empty string
            // and stop the work.
            if (string.IsNullOrEmpty(itunesPrefsXML))
            {
                return;
            }

            try
            {
                string strNewiTunes = string.Empty;

                // Replace changes every occurrence; if the text is absent the file is left
                // untouched and no prompt appears.
                if (itunesPrefsXML.Contains(unPreventSyncStr) && preventSyncStr.Length < itunesPrefsXML.Length)
                {
                    strNewiTunes = itunesPrefsXML.Replace(unPreventSyncStr, preventSyncStr);
                    // Passing false overwrites the file instead of appending to it.
                    StreamWriter sr = new StreamWriter(strpath, false);
                    sr.Write(strNewiTunes);
                    sr.Close();
                    FindiTunesProcess(owner);
                }
            }
            catch (Exception ex)
            {
                // Errors from writing the file or from handling the process are logged here and
                // never reach the caller.
                Trace.WriteLine(ex.Message);
                Trace.WriteLine(ex.StackTrace);
            }
        }

        private static string ReadiTunesPrefsXML(string m_striTunesXML)
        {

            try
            {
                if (File.Exists(m_striTunesXML))
                {
                    StreamReader sr = new StreamReader(m_striTunesXML);
                    string str = sr.ReadToEnd();
                    sr.Close();
                    return str;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.StackTrace);
            }
            return string.Empty;
        }

        private static void FindiTunesProcess(IWin32Window owner)
        {
            Process[] myPs = Process.GetProcesses();
            foreach (Process myP in myPs)
            {
                // Only the first process whose lower-cased name is exactly itunes is considered.
                // The loop stops after the prompt whatever the answer, and Kill runs only on OK.
                if (String.Compare("itunes", myP.ProcessName.ToLower()) == 0)
                {
                    if (MsgBox.Show(owner, MainConstant.PreventSyncStr, MsgBoxType.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        myP.Kill();
                    }

                    break;
                }
            }
        }


    }
}
