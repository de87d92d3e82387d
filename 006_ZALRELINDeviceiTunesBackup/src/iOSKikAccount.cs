/*
 * Holds the Kik profile fields that LoadKikDBTask copies from the backup plists. Every property is
 * a plain get and set over its field, except FullName, which is computed.
 */
using System;
using ZALRELIN.Common;
using ZALRELIN.Device.IOS.Protocols;
using System.Security.AccessControl;
using ZALRELIN.Device.Base;
using ZALRELIN.Multimedia;
using ZALRELIN.Drawing;
using ZALRELIN.Serialization;

namespace ZALRELIN.Device.iTunesBackup
{
    internal class iOSKikAccount : IKikAccount
    {
        private string userName;
        private string email;
        private string phoneNumber;
        private string firstName;
        private string lastName;
        /// <summary>
        /// Keeps DateTime's default value until LoginTime is assigned.
        /// </summary>
        private DateTime loginTime;

        public iOSKikAccount()
        {
        }

        public string UserName
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }

        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return phoneNumber;
            }
            set
            {
                phoneNumber = value;
            }
        }

        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                firstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                lastName = value;
            }
        }

        /// <summary>
        /// Joins last name and first name with no separator: last "Li" and first "Wei" give
        /// "LiWei". A null part counts as empty in the string concatenation.
        /// </summary>
        public string FullName
        {
            get
            {
                return lastName + firstName;
            }
        }

        public DateTime LoginTime
        {
            get
            {
                return loginTime;
            }
            set
            {
                loginTime = value;
            }
        }
    }
}
