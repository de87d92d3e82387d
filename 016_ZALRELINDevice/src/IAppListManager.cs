namespace ZALRELIN.Device
{
	/// <summary>
	/// Manager of the application list, kept apart from IAppManager; devices that have no such
	/// list throw NotSupportedException when it is asked for.
	/// </summary>
	public interface IAppListManager : IMobileResManager
	{
	}
}
