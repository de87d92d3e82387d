namespace ZALRELIN.Device.Connection
{
	/// <summary>
	/// Connection to a device reached over the network
	/// </summary>
	public class WirelessConnection : DeviceConnection
	{
		public WirelessConnection(DeviceBaseInfo baseInfo, DeviceConnectionMode mode)
			: base(baseInfo, mode)
		{
		}

		/// <summary>
		/// Network links are slower than USB: a quarter of the base estimate.
		/// </summary>
		public override double ReadTransferRate
		{
			get { return base.ReadTransferRate / 4; }
		}

		public override double WriteTransferRate
		{
			get { return base.WriteTransferRate / 4; }
		}
	}
}
