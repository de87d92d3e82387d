namespace GALTENEX.UI.Utils
{
	/// <summary>
	/// Direction of a drawer animation.
	/// </summary>
	public enum DrawerKind
	{
		PullOut,
		PushInto
	}
}
