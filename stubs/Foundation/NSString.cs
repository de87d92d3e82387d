// Stand-in for the Mac host's Foundation.NSString: holds the managed string (no native string exists here, so its handle is nil).
namespace Foundation
{
    public class NSString : NSObject
    {
        readonly string value;

        public NSString(string str) : base(NSObjectFlag.Empty)
        {
            value = str;
        }

        public static implicit operator string(NSString str)
        {
            return str == null ? null : str.value;
        }

        public override string ToString()
        {
            return value;
        }
    }
}
