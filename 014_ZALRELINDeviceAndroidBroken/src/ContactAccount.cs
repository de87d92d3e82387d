/*
 * Adapts a BaseAccountRecord into an IContactAccount, copying its name and type and classifying
 * the account by its name. Clone makes a shallow copy, so the copy starts with the same name,
 * type, kind and sync value.
 */
using System;

using ZALRELIN.Service;
using ZALRELIN.Resources;
using ZALRELIN.Service.Contacts;
using ZALRELIN.Device.Base.Contacts;

using ZALRELIN.Device.Android.Broken.Interop;

namespace ZALRELIN.Device.Android.Broken {
    internal class ContactAccount : IContactAccount
    {
        protected int sync;
        public ContactAccount(BaseAccountRecord node)
        {
            name = node.name;
            type = node.type;
            // Any name containing "@" is treated as an email account, so "user@host" gives Email.
            // Null, empty or other names give Local.
            if (!String.IsNullOrEmpty(node.name) && node.name.Contains("@"))
            {
                kind = AccountKind.Email;
            }
            else
            {
                kind = AccountKind.Local;
            }
        }

        public virtual object Clone()
        {
            ContactAccount account = (ContactAccount)this.MemberwiseClone();
            return account;
        }

        #region IContactAccount Members

        protected string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        protected string type;
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public int Sync
        {
            get { return sync; }
        }

        public AccountKind Kind
        {
            get { return kind; }
        }

        public bool CanAdd
        {
            get { return true; }
            set {  }
        }


        protected AccountKind kind;
        #endregion
    }
}
