using System;

namespace ZALRELIN.Device
{
    /// <summary>
    /// IKikAccount class.
    /// Provide Kik Account Information.
    /// </summary>
    public interface IKikAccount
    {
        /// <summary>
        /// Username of the account.
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// Email of the account.
        /// </summary>
        string Email { get; }

        /// <summary>
        /// Phone number of the account.
        /// </summary>
        string PhoneNumber { get; }

        /// <summary>
        /// Firstname of the account.
        /// </summary>
        string FirstName { get; }

        /// <summary>
        /// Lastname of the account.
        /// </summary>
        string LastName { get; }

        /// <summary>
        /// Full name of the account.
        /// </summary>
        string FullName { get; }

        /// <summary>
        /// The time the Kik Account was last logged in.
        /// </summary>
        DateTime LoginTime { get; }
    }
}
