namespace ZALRELIN.Device.Android.Broken
{
    public interface IDefaultSMSAppManager
    {
        bool SupportDefaultSmsApp
        {
            get;
        }

        bool IsDefaultSmsApp
        {
            get; set;
        }

        string DefaultSmsApp
        {
            get; set;
        }
    }
}
