namespace ZALRELIN.Device
{
    /// <summary>
    /// An item that takes the values of another item of its kind (e.g. a phone's item copied into
    /// a backup).
    /// </summary>
    public interface IMobileAssignable
    {
        void Assign(object source);
    }
}
