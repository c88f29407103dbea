/*
 * Runs PluginHost's loader on both plug-in assemblies and checks the outcome. Only the WoW_Watcher
 * plug-in is recorded in LoadedPlugins, and BackupFolderOpen adds one button to the host form.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using wow_backitupSDK;
using wow_backtiup;
using Xunit;

namespace Tests
{
    public class PluginHostTests
    {
        [Fact]
        public void LoadsBothPluginsIntoTheHostForm()
        {
            frmGui form = new frmGui();
            // A fresh temporary folder serves as the user main folder, followed by the two
            // assembly paths as the plug-in list.
            PluginHost.Program.LoadPlugins(form, new[] { Pump.NewFolder(),
                typeof(WoW_Watcher.Core).Assembly.Location, typeof(BackupFolderOpen.BackupFolderOpen).Assembly.Location });

            Assert.IsType<WoW_Watcher.Core>(Assert.Single(SDKCore.LoadedPlugins.ToArray()));
            Button button = form.Controls.OfType<Button>().Single();
            Assert.Equal("Show Backup Folder", button.Text);
            // The button's position and size are fixed.
            Assert.Equal(new Rectangle(546, 110, 75, 50), button.Bounds);
        }
    }
}
