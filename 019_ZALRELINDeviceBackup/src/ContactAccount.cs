/*
 * Holds a contact account's name, type, kind, add permission and a sync value in plain fields.
 * ContactAccountList builds these from saved records. Assign copies from any IContactAccount, and
 * Clone makes a field-by-field copy.
 */
using System;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
    class ContactAccount : IContactAccount, IMobileAssignable {
        protected string name;
        protected string type;
        /// <summary>
        /// Starts at 0. Neither the constructors nor Assign set it, so only the Sync setter changes
        /// it.
        /// </summary>
        protected int sync = 0;
        protected AccountKind kind;
        protected bool canAdd;

        public ContactAccount() {
        }

        public ContactAccount(string name, string type, AccountKind kind, bool canAdd) {
            this.name = name;
            this.type = type;
            this.kind = kind;
            this.canAdd = canAdd;
        }

        /// <summary>
        /// Copies name, type, kind and canAdd only. Sync keeps the target's value, and a source
        /// that is not an IContactAccount leaves everything unchanged.
        /// </summary>
        public void Assign(object src) {
            IContactAccount obj = src as IContactAccount;
            if (obj != null) {
                this.name = obj.Name;
                this.type = obj.Type;
                this.kind = obj.Kind;
                this.canAdd = obj.CanAdd;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. All fields are strings, enums, ints or bools, so
        /// the copy shares no mutable state.
        /// </summary>
        public virtual object Clone() {
            ContactAccount result = (ContactAccount)this.MemberwiseClone();
            return result;
        }

        #region IContactAccount Members

        public string Name {
            get {
                return name;
            }
            set {
                name = value;
            }
        }

        public string Type {
            get {
                return type;
            }
            set {
                type = value;
            }
        }

        public AccountKind Kind {
            get {
                return kind;
            }
            set {
                kind = value;
            }
        }

        public int Sync {
            get {
                return sync;
            }
            set {
                sync = value;
            }
        }

        public bool CanAdd {
            get {
                return canAdd;
            }
            set {
                canAdd = value;
            }
        }
        #endregion

    }
}
