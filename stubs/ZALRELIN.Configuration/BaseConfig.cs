// Replacement for the outside ZALRELIN.Configuration.BaseConfig: the product's INI settings file with its System section.
using System;
using System.IO;

namespace ZALRELIN.Configuration
{
    public class BaseConfig : IniConfig
    {
        /// <summary>
        /// Application data folder; a derived config may point it elsewhere before or after construction.
        /// </summary>
        protected static string myAppDataPath;

        private readonly SystemSection system;

        public BaseConfig(string fileName, int productId, string productShortName, string productFullName)
            : base(fileName)
        {
            ProductShortName = productShortName;
            ProductFullName = productFullName;
            system = new SystemSection(this, productId);
        }

        /// <summary>
        /// Per-user data folder (AppData/Syromex unless a derived config changed it).
        /// </summary>
        public static string MyAppDataPath
        {
            get
            {
                return myAppDataPath ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Syromex");
            }
        }

        /// <summary>
        /// The program's folder, ending with a separator.
        /// </summary>
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public string ProductShortName { get; private set; }

        public string ProductFullName { get; private set; }

        /// <summary>
        /// Folder of the settings file.
        /// </summary>
        public string ConfigDir
        {
            get { return Path.GetDirectoryName(Path.GetFullPath(FileName)); }
        }

        public SystemSection System
        {
            get { return system; }
        }

        public class SystemSection : ConfigSection
        {
            private readonly int defaultProductId;

            public SystemSection(BaseConfig config, int defaultProductId)
                : base(config, "System")
            {
                this.defaultProductId = defaultProductId;
            }

            public int ProductId
            {
                get { return ReadInt("ProductId", defaultProductId); }
                set { WriteInt("ProductId", value); }
            }
        }
    }
}
