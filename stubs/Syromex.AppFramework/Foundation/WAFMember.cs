// Stand-in for the outside Syromex.AppFramework.Foundation member account (WAF.LogonMember): nobody is signed in and nobody can be.
namespace Syromex.AppFramework.Foundation
{
    public sealed class WAFMember
    {
        internal WAFMember()
        {
        }

        /// <summary>
        /// Always false: the stand-in licence server accepts no sign-in.
        /// </summary>
        public bool HasLogon
        {
            get { return false; }
        }

        /// <summary>
        /// Empty: there is no signed-in account.
        /// </summary>
        public string Email
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Signs out; nobody is signed in, so nothing changes.
        /// </summary>
        public void Logout()
        {
            WAFLog.Write("Logout: nobody is signed in");
        }
    }
}
