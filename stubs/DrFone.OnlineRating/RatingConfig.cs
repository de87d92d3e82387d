// Stand-in for the outside DrFone.OnlineRating.RatingConfig: no online rating service here; it keeps the last operation's result and writes it to the trace log.
using System.Diagnostics;

namespace DrFone.OnlineRating
{
    public class RatingConfig
    {
        private static readonly RatingConfig instance = new RatingConfig();
        private OperateResult result;

        private RatingConfig()
        {
        }

        public static RatingConfig GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Result of the last finished operation.
        /// </summary>
        public OperateResult Result
        {
            get { return result; }
            set
            {
                result = value;
                Trace.WriteLine("<Rating> last operation: " + value);
            }
        }
    }
}
