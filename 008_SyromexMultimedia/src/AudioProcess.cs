/*
 * Wraps a native audio process object and exposes its sample rate and channel count. Each accessor
 * fetches the interface from the base class, makes one call and releases the wrapper, so nothing
 * is cached and every read goes to the native object.
 */
using Syromex.Multimedia.Interfaces;
using System.Runtime.InteropServices;

namespace Syromex.Multimedia
{
	/// <summary>
	/// 音量分析
	/// </summary>
	public class AudioProcess : AudioProcessBase
	{
		/// <summary>
		/// 构建对象
		/// </summary>
		/// <param name="source"></param>
		public AudioProcess(IAudioSource source)
			: base(source, mmids.CLSID_CAudioProcess, mmids.IID_IAudioProcess)
		{
		}

		/// <summary>
		/// 包装对象
		/// </summary>
		public IAudioProcess Interface
		{
			get
			{
				return (IAudioProcess)base.Interface;
			}
		}

		/// <summary>
		/// 采样率,暂未支持
		/// </summary>
		public int SampleRate
		{
			get 
			{
				// Get, call, release: the returned value is copied out before the wrapper is
				// released.
				IAudioProcess afp = Interface;
				int i = afp.GetSampleRate();
				Marshal.ReleaseComObject(afp);
				return i;
			}
			set
			{
				IAudioProcess afp = Interface;
				afp.SetSampleRate(value);
				Marshal.ReleaseComObject(afp);
			}
		}

		/// <summary>
		/// 声道数
		/// </summary>
		public int Channels
		{
			get 
			{
				IAudioProcess afp = Interface;
				int i = afp.GetChannels();
				Marshal.ReleaseComObject(afp);
				return i;
			}
			set
			{
				IAudioProcess afp = Interface;
				afp.SetChannels(value);
				Marshal.ReleaseComObject(afp);
			}
		}
	}
}
