// Stand-in for the outside Syromex.AppFramework.Foundation.WAF sign-in and licence service: a licence server that always refuses. Nobody is signed in, there is no licence, and every check answers "not licensed".
using System;
using System.Drawing;
using System.Windows.Forms;
using Syromex.AppFramework.Services;

namespace Syromex.AppFramework.Foundation
{
    public static class WAF
    {
        static readonly WAFMember logonMember = new WAFMember();
        static string packageName;

        /// <summary>
        /// Raised when the member's licences change; the stand-in's never do.
        /// </summary>
        public static event EventHandler MemberLicenseChanged;

        /// <summary>
        /// Raised when someone signs in or out; nobody ever does here.
        /// </summary>
        public static event EventHandler MemberStatusChanged;

        /// <summary>
        /// Raised when the licences have been loaded from the server; there are none to load.
        /// </summary>
        public static event EventHandler LicenseLoaded;

        /// <summary>
        /// Raised when WAF's own windows ask for a feature's buy page.
        /// </summary>
        public static event FeatureShowingEventHandler FeatureShow;

        /// <summary>
        /// Accent colour of WAF's windows.
        /// </summary>
        public static Color Color { get; set; }

        /// <summary>
        /// Folder of WAF's log file ("WAF.log").
        /// </summary>
        public static string LogPath { get; set; }

        /// <summary>
        /// Programs WAF restarts after it changes the licence; it never does here.
        /// </summary>
        public static string[] AutoLaunches { get; set; }

        /// <summary>
        /// The signed-in account; never signed in.
        /// </summary>
        public static WAFMember LogonMember
        {
            get { return logonMember; }
        }

        public static bool HasLogon
        {
            get { return logonMember.HasLogon; }
        }

        public static void OnStart(string package, string lang)
        {
            packageName = package;
            WAFLog.Write(string.Format("OnStart {0} ({1}): no licence server, nobody signed in", package, lang));
        }

        public static void OnExit()
        {
            WAFLog.Write("OnExit " + packageName);
        }

        /// <summary>
        /// Licence state of a purchase id: always NO_Authorize.
        /// </summary>
        public static AuthorizationStatus CheckAuth(string purchaseId)
        {
            WAFLog.Write("CheckAuth " + purchaseId + ": NO_Authorize");
            return AuthorizationStatus.NO_Authorize;
        }

        /// <summary>
        /// Licence state of a purchase id for one device: always NO_Authorize.
        /// </summary>
        public static AuthorizationStatus CheckAuth(string purchaseId, string deviceId)
        {
            WAFLog.Write("CheckAuth " + purchaseId + " for a device: NO_Authorize");
            return AuthorizationStatus.NO_Authorize;
        }

        /// <summary>
        /// The licence of a purchase id: always null, none is issued.
        /// </summary>
        public static WAFLicenseInfo GetLicense(string purchaseId)
        {
            return null;
        }

        /// <summary>
        /// Counts a device against a limited licence: refused, there is no licence.
        /// </summary>
        public static bool UpdateAuth(string purchaseId, string deviceId)
        {
            WAFLog.Write("UpdateAuth " + purchaseId + ": refused");
            return false;
        }

        /// <summary>
        /// Shows the sign-in window modally; the server refuses every sign-in.
        /// </summary>
        public static void ShowLoginForm(IntPtr owner)
        {
            using (WAFLoginForm form = new WAFLoginForm())
            {
                form.ShowDialog(OwnerOf(owner));
            }
        }

        /// <summary>
        /// The member centre needs a signed-in member; with nobody signed in it offers sign-in.
        /// </summary>
        public static void ShowMemberForm(IntPtr owner)
        {
            if (!HasLogon)
            {
                ShowLoginForm(owner);
            }
        }

        static IWin32Window OwnerOf(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            Control control = Control.FromHandle(handle);
            return control != null ? (IWin32Window)control : new HandleOwner(handle);
        }

        sealed class HandleOwner : IWin32Window
        {
            public HandleOwner(IntPtr handle)
            {
                Handle = handle;
            }

            public IntPtr Handle { get; private set; }
        }
    }
}
