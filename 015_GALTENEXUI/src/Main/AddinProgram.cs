/*
 * Registers an external-mode addin under a fixed identifier that gives the host no main form or
 * control.
 */
namespace GALTENEX.UI.Main
{
    public class AddinProgram : ZALRELIN.Addins.AddinClient
    {
        public AddinProgram()
            :
            base("com.syromex.drfonewin.eraser")
        {
        }

        #region AddinClient 成员

        public override ZALRELIN.Addins.AddinRunMode RunMode
        {
            get { return ZALRELIN.Addins.AddinRunMode.External; }
        }

        /// <summary>
        /// Both getters return null, so no UI object is handed back.
        /// </summary>
        public override ZALRELIN.Addins.IAddinForm GetMainForm()
        {
            return null;
        }

        public override ZALRELIN.Addins.IAddinContainerControl GetMainControl()
        {
            return null;
        }
        #endregion
    }
}
