using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Keeps the device awake from IMobileKeepAliveManager.Begin until it is disposed.
	/// </summary>
	public interface IMobileKeepAlive : IDisposable
	{
	}
}
