namespace GALTENEX.Common
{
    /// <summary>
    /// Declares no members and adds only the type name GALTENEX.Common.Global.
    /// </summary>
    public class Global
    {
    }
}
