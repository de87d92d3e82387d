/*
 * Wraps a native audio fade processor and keeps its four fade timings in managed fields. The first
 * read or write of any timing calls Get, which loads all four values from the interface in one
 * call and sets hasGeted. After that, reads are served from the fields. A setter writes to the
 * native side only when the new value differs, and Set always sends all four fields together, so
 * changing one timing re-sends the other three as they are cached. Every native call obtains the
 * interface, makes the call, then releases the wrapper it obtained.
 */
using Syromex.Multimedia.Interfaces;
using System.Runtime.InteropServices;

namespace Syromex.Multimedia
{
	/// <summary>
	/// 音频淡入淡出
	/// </summary>
	public class AudioFade : AudioProcessBase
	{
		/// <summary>
		/// 构建对象
		/// </summary>
		/// <param name="source"></param>
		public AudioFade(IAudioSource source)
			: base(source, mmids.CLSID_CAudioFade, mmids.IID_IAudioFade)
		{

		}

		/// <summary>
		/// 包装对象
		/// </summary>
		public new IAudioFade Interface
		{
			get
			{
				// Casts the object held by the base class to the fade interface. The explicit cast
				// throws InvalidCastException if that object does not implement it.
				return (IAudioFade)base.Interface;
			}
		}

		#region 中间变量
		/// <summary>
		/// 淡入开始时间
		/// </summary>
		protected double fadeInTime = 0;

		/// <summary>
		/// 淡入时长
		/// </summary>
		protected double fadeInLength = 0;

		/// <summary>
		/// 淡出开始时间
		/// </summary>
		protected double fadeOutTime = 0;

		/// <summary>
		/// 淡出时长
		/// </summary>
		protected double fadeOutLength = 0;

		/// <summary>
		/// 已获取
		/// </summary>
		protected bool hasGeted=false;

		/// <summary>
		/// 获取中间量
		/// </summary>
		protected void Get()
		{
			// Loads only once. Values changed on the native object by other code after the first
			// load are not seen here.
			if (!hasGeted)
			{
				IAudioFade fade=Interface;
				fade.GetFadeInOutTime(out fadeInTime, out fadeInLength, out fadeOutTime, out fadeOutLength);
				// Releases the wrapper obtained from Interface once the four values have been
				// copied out.
				Marshal.ReleaseComObject(fade);
				hasGeted = true;
			}
		}

		/// <summary>
		/// 设置中间量
		/// </summary>
		protected void Set()
		{
			IAudioFade fade=Interface;
			// Sends all four cached values at once. A setter must have loaded them through Get
			// first, otherwise the untouched three would go out as their initial zeros.
			fade.SetFadeInOutTime(fadeInTime, fadeInLength,fadeOutTime,fadeOutLength);
			Marshal.ReleaseComObject(fade);

		}
		#endregion

		/// <summary>
		/// 淡入开始时间
		/// </summary>
		public double FadeInTime
		{
			get
			{
				Get();
				return fadeInTime;
			}
			set
			{
				// Loading before the comparison lets Set send the native values of the other three
				// timings rather than defaults.
				Get();
				if (value != fadeInTime)
				{
					fadeInTime = value;
					Set();
				}
			}
		}

		/// <summary>
		/// 淡入时长
		/// </summary>
		public double FadeInLength
		{
			get
			{
				Get();
				return fadeInLength;
			}
			set
			{
				Get();
				if (value != fadeInLength)
				{
					fadeInLength = value;
					Set();
				}
			}
		}

		/// <summary>
		/// 淡出开始时间
		/// </summary>
		public double FadeOutTime
		{
			get
			{
				Get();
				return fadeOutTime;
			}
			set
			{
				Get();
				if (value != fadeOutTime)
				{
					fadeOutTime = value;
					Set();
				}
			}
		}

		/// <summary>
		/// 淡出时长
		/// </summary>
		public double FadeOutLength
		{
			get
			{
				Get();
				return fadeOutLength;
			}
			set
			{
				Get();
				if (value != fadeOutLength)
				{
					fadeOutLength = value;
					Set();
				}
			}
		}
	}
}
