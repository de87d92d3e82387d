// Stand-in for the computer's USB ports (the phones themselves are not rebuilt): the phones plugged
// in are the sub-folders of one folder that hold a phone.txt. The folder is the setting PhonesFolder
// in section [StandIn] of the program's ini; without it nothing is plugged in. Plugging a phone is
// adding its folder, unplugging is removing it.
using System.Collections.Generic;
using System.IO;
using ZALRELIN.Configuration;

namespace PhoneStandIn
{
    public static class UsbPorts
    {
        private static string folder;

        /// <summary>
        /// The phones folder: the one set here, else the program's setting.
        /// </summary>
        public static string Folder
        {
            get
            {
                if (folder != null || BaseConfig.Instance == null)
                    return folder;
                return BaseConfig.Instance.ReadValue("StandIn", "PhonesFolder", string.Empty);
            }
            set { folder = value; }
        }

        /// <summary>
        /// The phones plugged in now, in folder-name order.
        /// </summary>
        public static StandInPhone[] GetPhones()
        {
            var phones = new List<StandInPhone>();
            string path = Folder;
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                return phones.ToArray();
            string[] folders = Directory.GetDirectories(path);
            System.Array.Sort(folders, System.StringComparer.Ordinal);
            foreach (string phoneFolder in folders)
            {
                var phone = new StandInPhone(phoneFolder);
                if (phone.IsPlugged)
                    phones.Add(phone);
            }
            return phones.ToArray();
        }
    }
}
