/*
 * Declares the delegate used to report which mobile device was clicked.
 */
using GALTENEX.UI.Controls;

namespace GALTENEX.UI.Connection
{
    public delegate void DeviceItemClickEventHandler(ZALRELIN.Device.IMobileDevice clickedDev);
}
