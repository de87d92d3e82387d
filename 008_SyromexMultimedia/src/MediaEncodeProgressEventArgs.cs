namespace Syromex.Multimedia
{
	/// <summary>
	/// 媒体编码事件参数
	/// </summary>
	public class MediaEncodeProgressEventArgs : System.ComponentModel.CancelEventArgs
	{
		private MediaEncodingStep step;
		private double percent;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="step">编码时状态</param>
		/// <param name="percent">编码进度</param>
		public MediaEncodeProgressEventArgs(MediaEncodingStep step, int percent)
		{
			this.step = step;
			this.percent = percent;
		}
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="step">编码时状态</param>
		/// <param name="percent">编码进度</param>
		public MediaEncodeProgressEventArgs(MediaEncodingStep step, double percent)
		{
			this.step = step;
			this.percent = percent;
		}
		/// <summary>
		/// 编码时状态
		/// </summary>
		public MediaEncodingStep Step
		{
			get
			{
				return step;
			}
		}
		/// <summary>
		/// 编码进度
		/// </summary>
		public int Percent
		{
			// Truncated toward zero, so 99.9 reports as 99; HiPercent keeps the fraction.
			get
			{
				return (int)percent;
			}
		}
		/// <summary>
		/// 编码进度
		/// </summary>
		public double HiPercent
		{
			get
			{
				return percent;
			}
		}
	}
}
