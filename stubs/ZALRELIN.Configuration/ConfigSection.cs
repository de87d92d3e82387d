// Replacement for the outside ZALRELIN.Configuration.ConfigSection: one named section of a BaseConfig.
namespace ZALRELIN.Configuration
{
    public class ConfigSection
    {
        public ConfigSection(BaseConfig config, string section)
        {
            Config = config;
            Section = section;
        }

        public BaseConfig Config { get; private set; }

        public string Section { get; private set; }

        protected string ReadValue(string key, string defaultValue)
        {
            return Config.ReadValue(Section, key, defaultValue);
        }

        protected void WriteValue(string key, string value)
        {
            Config.WriteValue(Section, key, value);
        }

        protected bool ReadBool(string key, bool defaultValue)
        {
            return Config.ReadBool(Section, key, defaultValue);
        }

        protected void WriteBool(string key, bool value)
        {
            Config.WriteBool(Section, key, value);
        }

        protected int ReadInt(string key, int defaultValue)
        {
            return Config.ReadInt(Section, key, defaultValue);
        }

        protected void WriteInt(string key, int value)
        {
            Config.WriteInt(Section, key, value);
        }
    }
}
