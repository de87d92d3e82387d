namespace GALTENEX.UI.Utils
{
	/// <summary>
	/// Direction of a drawer animation.
	/// </summary>
	public enum DrawerKind
	{
		PullOut,
		PushInto,
		// DrawerAnimation's name for the kind that shrinks the pull controls.
		Open = PullOut
	}
}
