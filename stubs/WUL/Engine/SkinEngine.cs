// Replacement for the outside WUL.Engine.SkinEngine: the current skin and the folder its files live in (no skin images are shipped).
using System;
using System.IO;

namespace WUL.Engine
{
    /// <summary>
    /// Names the current skin; its files would sit in Skins/&lt;name&gt; beside the program. Nothing
    /// is loaded: controls draw plainly, and a missing skin file is never an error.
    /// </summary>
    public static class SkinEngine
    {
        const string DefaultSkin = "Default";
        static string skinName = DefaultSkin;

        /// <summary>Folder of the current skin's files.</summary>
        public static string SkinPath
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins"), skinName); }
        }

        public static void ChangeSkin(string name)
        {
            skinName = string.IsNullOrEmpty(name) ? DefaultSkin : name;
        }

        /// <summary>Forgets the current skin (at program exit).</summary>
        public static void Clear()
        {
            skinName = DefaultSkin;
        }
    }
}
