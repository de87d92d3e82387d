/*
 * Wraps a native volume setting object and exposes an integer volume. The value is passed through
 * unchanged. Each accessor fetches the interface, calls it once and releases the wrapper, so
 * nothing is cached.
 */
using Syromex.Multimedia.Interfaces;
using System.Runtime.InteropServices;

namespace Syromex.Multimedia
{
	/// <summary>
	/// 音量调节
	/// </summary>
	public class AudioVolumeAdjustment : AudioProcessBase
	{
		/// <summary>
		/// 构建对象
		/// </summary>
		/// <param name="source"></param>
		public AudioVolumeAdjustment(IAudioSource source)
			: base(source, mmids.CLSID_CVolumeSetting, mmids.IID_IVolumeSetting)
		{
		}

		/// <summary>
		/// 包装对象
		/// </summary>
		public new IVolumeSetting Interface
		{
			get
			{
				return (IVolumeSetting)base.Interface;
			}
		}

		/// <summary>
		/// 音量
		/// </summary>
		public int Volume
		{
			get
			{
				IVolumeSetting vs = Interface;
				int n=vs.GetVolume();
				Marshal.ReleaseComObject(vs);
				return n;
			}
			set
			{
				IVolumeSetting vs = Interface;
				vs.SetVolume(value);
				Marshal.ReleaseComObject(vs);
			}
		}
	}
}
