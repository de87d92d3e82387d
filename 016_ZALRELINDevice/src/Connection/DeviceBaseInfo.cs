using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// What a connection knows of its device before and while connecting. Setting a value that
	/// differs raises Changed; Model and Manufacturer set after creation count as detected.
	/// </summary>
	public class DeviceBaseInfo : IDeviceBaseInfo, IDisposable
	{
		private readonly string id;
		private readonly string alias;
		private readonly MobilePlatformID osPlatform;
		private readonly string smallIcon;
		private readonly string largeIcon;
		private readonly bool isUnknown;
		private string psn;
		private string manufacturer;
		private string brand;
		private string model;
		private string address;
		private Version osVersion = new Version(0, 0);
		private DeviceWorkingMode workingMode;
		private string displayName;
		private int updating;
		private bool changedWhileUpdating;

		public DeviceBaseInfo(string id, string psn, string alias, string manufacturer, string brand, string model, MobilePlatformID osPlatform, string smallIcon, string largeIcon, bool isUnknown)
		{
			this.id = id;
			this.psn = psn;
			this.alias = alias;
			this.manufacturer = manufacturer;
			this.brand = brand;
			this.model = model;
			this.osPlatform = osPlatform;
			this.smallIcon = smallIcon;
			this.largeIcon = largeIcon;
			this.isUnknown = isUnknown;
		}

		public string Id
		{
			get { return id; }
		}

		public string PSN
		{
			get { return psn; }
			set { Set(ref psn, value); }
		}

		/// <summary>
		/// Name the catalogue gives the model, may be empty
		/// </summary>
		public string Alias
		{
			get { return alias; }
		}

		/// <summary>
		/// The name set, else the alias, else the model
		/// </summary>
		public string DisplayName
		{
			get { return !string.IsNullOrEmpty(displayName) ? displayName : string.IsNullOrEmpty(alias) ? model : alias; }
			set { Set(ref displayName, value); }
		}

		public string Manufacturer
		{
			get { return manufacturer; }
			set
			{
				ManufacturerDetected = true;
				Set(ref manufacturer, value);
			}
		}

		public string Brand
		{
			get { return brand; }
			set { Set(ref brand, value); }
		}

		public string Model
		{
			get { return model; }
			set
			{
				ModelDetected = true;
				Set(ref model, value);
			}
		}

		public bool ModelDetected { get; private set; }

		public bool ManufacturerDetected { get; private set; }

		public MobilePlatformID OSPlatform
		{
			get { return osPlatform; }
		}

		public Version OSVersion
		{
			get { return osVersion; }
			set
			{
				if (!Equals(osVersion, value))
				{
					osVersion = value;
					OnChanged(EventArgs.Empty);
				}
			}
		}

		public DeviceWorkingMode WorkingMode
		{
			get { return workingMode; }
			set
			{
				if (workingMode != value)
				{
					workingMode = value;
					OnChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Network address of the device, if known
		/// </summary>
		public string Address
		{
			get { return address; }
			set { Set(ref address, value); }
		}

		public string SmallIcon
		{
			get { return smallIcon; }
		}

		public string LargeIcon
		{
			get { return largeIcon; }
		}

		/// <summary>
		/// The model is not in the catalogue
		/// </summary>
		public bool IsUnknown
		{
			get { return isUnknown; }
		}

		public event EventHandler Changed;

		/// <summary>
		/// Holds Changed back until the matching EndUpdate, which raises it once if anything changed.
		/// </summary>
		public void BeginUpdate()
		{
			updating++;
		}

		public void EndUpdate()
		{
			if (updating > 0 && --updating == 0 && changedWhileUpdating)
			{
				changedWhileUpdating = false;
				OnChanged(EventArgs.Empty);
			}
		}

		protected virtual void OnChanged(EventArgs e)
		{
			if (updating > 0)
			{
				changedWhileUpdating = true;
				return;
			}
			EventHandler handler = Changed;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		private void Set(ref string field, string value)
		{
			if (field != value)
			{
				field = value;
				OnChanged(EventArgs.Empty);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
