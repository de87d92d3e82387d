using System;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Features that a call manager supports
	/// </summary>
	[Flags]
	public enum CallCapacitabilities
	{
		None = 0x00,
		AddItem = 0x01,
		CanAdd = AddItem,
		DeleteItem = 0x02,
	}
}
