using System.Drawing;
using System.Drawing.Imaging;

namespace ZALRELIN.Device
{
    /// <summary>
    /// Picture or Video interface
    /// </summary>
    public interface IVisualMedia : IMedia
    {
        /// <summary>
        /// Resolution
        /// </summary>
        Size Resolution { get; }
    }
}
