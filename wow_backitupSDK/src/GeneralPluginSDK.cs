/*
 * Abstract plugin base: a frmGui form that must supply a name, a version string, disposal, and an
 * action taking a PluginContent and the host form.
 */
using wow_backtiup;
using System.Windows.Forms;

namespace wow_backitupSDK
{
    public abstract class GeneralPluginSDK : frmGui
    {
        #region Application utilities functions

        /// <summary>
        /// Static, so one value is shared by all plugins.
        /// </summary>
        public static string AppFolder;

        #endregion

        #region General Plugin SDK interface

         public abstract string Name
     {
            get;
        }

        public abstract  string GetPluginVersion()  ;

        public abstract void Dispose();

        public abstract void MakeAction(wow_backitupSDK.PluginContent plugcontent, wow_backtiup.frmGui tForm);

        #endregion

        private string tkind;
    }
}
