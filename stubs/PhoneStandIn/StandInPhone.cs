// Stand-in for a phone plugged into a USB port (the phone is not rebuilt): its folder holds its
// state in phone.txt, "key = value" lines that are read again on every question, so editing the
// file while the program runs is what the user does on the phone (tap Trust, type the passcode,
// allow USB debugging ...). An iOS phone keeps its data in the backup archive data.bak beside it.
using System;
using System.Collections.Generic;
using System.IO;

namespace PhoneStandIn
{
    public class StandInPhone
    {
        public const string StateFileName = "phone.txt";

        public StandInPhone(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; private set; }

        /// <summary>
        /// The phone's port: the name of its folder.
        /// </summary>
        public string Id
        {
            get { return Path.GetFileName(Folder); }
        }

        public bool IsPlugged
        {
            get { return File.Exists(StateFile); }
        }

        public string StateFile
        {
            get { return Path.Combine(Folder, StateFileName); }
        }

        public string ArchivePath
        {
            get { return Path.Combine(Folder, "data.bak"); }
        }

        /// <summary>
        /// "iOS" or "Android".
        /// </summary>
        public string Platform { get { return Read("platform"); } }
        public string Serial { get { return Read("serial"); } }
        public string Name { get { return Read("name"); } }
        public string Model { get { return Read("model"); } }
        public string Version { get { return Read("version"); } }

        /// <summary>
        /// Storage size in bytes ("storage = 64 GB" or a number of bytes).
        /// </summary>
        public long StorageSize
        {
            get
            {
                string[] parts = Read("storage").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                long size;
                if (parts.Length == 0 || !long.TryParse(parts[0], out size))
                    return 0;
                if (parts.Length > 1 && parts[1].Equals("GB", StringComparison.OrdinalIgnoreCase))
                    size <<= 30;
                return size;
            }
        }

        public bool Trusted { get { return Is("trusted"); } }
        public bool Locked { get { return Is("locked"); } }
        public bool ConnectFails { get { return Read("connect").Equals("fails", StringComparison.OrdinalIgnoreCase); } }
        public bool BackupEncrypted { get { return Is("backupencrypted"); } }
        public bool FindMyIPhone { get { return Is("findmyiphone"); } }

        /// <summary>
        /// The value of key in phone.txt; empty when the file or the key is missing.
        /// </summary>
        public string Read(string key)
        {
            string value;
            return ReadAll().TryGetValue(key, out value) ? value : string.Empty;
        }

        private bool Is(string key)
        {
            string value = Read(key);
            return value.Equals("yes", StringComparison.OrdinalIgnoreCase) || value.Equals("on", StringComparison.OrdinalIgnoreCase);
        }

        private Dictionary<string, string> ReadAll()
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string[] lines;
            try
            {
                lines = File.ReadAllLines(StateFile);
            }
            catch (IOException)
            {
                return values;
            }
            catch (UnauthorizedAccessException)
            {
                return values;
            }
            foreach (string line in lines)
            {
                string text = line.Trim();
                int equals = text.IndexOf('=');
                if (text.StartsWith("#") || equals <= 0)
                    continue;
                values[text.Substring(0, equals).Trim()] = text.Substring(equals + 1).Trim();
            }
            return values;
        }
    }
}
