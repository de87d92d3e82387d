/*
 * Wraps a native audio slider object and exposes one flag, AlignHead. Each get or set fetches the
 * interface, makes one native call and releases the wrapper, so the flag is never cached on the
 * managed side.
 */
using Syromex.Multimedia.Interfaces;
using System.Runtime.InteropServices;

namespace Syromex.Multimedia
{
	/// <summary>
	/// 音频简单裁剪
	/// </summary>
	public class AudioSlider : AudioProcessBase
	{
		/// <summary>
		/// 构建对象
		/// </summary>
		/// <param name="source"></param>
		public AudioSlider(IAudioSource source)
			: base(source, mmids.CLSID_CAudioSlider, mmids.IID_IAudioSlider)
		{

		}

		/// <summary>
		/// 包装对象
		/// </summary>
		public new IAudioSlider Interface
		{
			get
			{
				return (IAudioSlider)base.Interface;
			}
		}

		/// <summary>
		/// 自动对齐
		/// </summary>
		public bool AlignHead
		{
			get
			{
				IAudioSlider asl = Interface;
				bool b=asl.GetAlignHead();
				Marshal.ReleaseComObject(asl);
				return b;
			}
			set
			{
				IAudioSlider asl = Interface;
                asl.SetAlignHead(value);
				Marshal.ReleaseComObject(asl);
			}
		}
	}
}
