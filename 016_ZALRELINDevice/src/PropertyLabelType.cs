/*
 * Flags for the kinds of contact field a label applies to; each kind takes one bit, and the
 * aliases at the end repeat those values.
 */
using System.Reflection;

namespace ZALRELIN.Device
{
    [System.Flags]
    public enum PropertyLabelType
    {
        [Obfuscation]
        None = 0,
        [Obfuscation]
        Custom = 1,
        [Obfuscation]
        Number = 2,
        [Obfuscation]
        Email = 4,
        [Obfuscation]
        Im = 8,
        [Obfuscation]
        Address = 32,
        [Obfuscation]
        Organization = 64,
        [Obfuscation]
        SipAddress = 128,
        [Obfuscation]
        WebSites = 256,
        [Obfuscation]
        IMProviders = 512,
        [Obfuscation]
        Dates = 1024,
        [Obfuscation]
        NickName = 2048,
        [Obfuscation]
        Note = 4096,
        [Obfuscation]
        InternetCall = 8192,
        [Obfuscation]
        Groups = 16384,
        [Obfuscation]
        RelatedName = 32768,
        /// <summary>
        /// SocialProfile shares 32768 with RelatedName, so a flag test matches both.
        /// </summary>
        [Obfuscation]
        SocialProfile = 32768,
        /// <summary>
        /// All is 65535, the low sixteen bits, which covers every member above.
        /// </summary>
        [Obfuscation]
        All = 65535,
        // The UI's spellings; each aliases the member above with the same meaning.
        Phone = Number, PHONE = Number, EMAIL = Email, IMAddress = Im, ADDRESS = Address,
        Sip = SipAddress, Url = WebSites, WEBSITE = WebSites, Date = Dates,
        Nickname = NickName, NICKNAME = NickName, NOTE = Note, RelatedNames = RelatedName
    }
}
