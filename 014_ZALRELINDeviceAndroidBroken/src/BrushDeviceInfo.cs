using System;

namespace ZALRELIN.Device.Android.Broken
{
    public class BrushDeviceInfo
    {
        public BrushDeviceInfo(string deviceInfo)
        {
            var infos = deviceInfo.Split(new char[] { ',' });
            if (infos.Length == 6)
            {
                this.deviceInfo = deviceInfo;
                this.Manufacturer = infos[0];
                this.ProductName = infos[1];
                this.Model = infos[2];
                this.Carrier = infos[3];
                this.OdinTag = int.Parse(infos[4]);
                this.DeviceTag = infos[5];
            }
            this.BrokenType = BrokenType.BlackScreen;
        }

        public string Manufacturer
        { get; set; }

        public string ProductName
        {
            get; set;
        }

        public string Model
        {
            get; set;
        }

        public string Carrier
        {
            get; set;
        }

        public int OdinTag
        {
            get; set;
        }

        public string DeviceTag
        {
            get; set;
        }

        public string DevicePSN 
        { 
            get; set; 
        }

        public BrokenType BrokenType
        {
            get; set;
        }

        public override string ToString()
        {
            return this.deviceInfo;
        }
        private string deviceInfo;
    }
}
