/*
 * An empty frmGui subclass passed to plugins as the content they act on.
 */
using WeifenLuo.WinFormsUI.Docking;

using System.Windows.Forms;

namespace wow_backitupSDK
{
    public class PluginContent : wow_backtiup.frmGui
    {
        public PluginContent()
        {
           
        }
    }
}
