/*
 * Drives the WoW_Watcher Core plug-in against real processes that are copies of /bin/sleep, named
 * as needed. The status text must show while a process named "Wow" runs, and scanning must stop
 * after it exits. A process with a merely similar name must change nothing and must not be ended
 * by the backup handler.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using wow_backitupSDK;
using wow_backtiup;
using WoW_Watcher;
using Xunit;

namespace Tests
{
    public class WoWWatcherTests
    {
        /// <summary>
        /// Copying /bin/sleep under the wanted name gives the process that name. The argument "60"
        /// keeps it alive for 60 s unless it is killed.
        /// </summary>
        static Process StartWow(string name = "Wow")
        {
            string wow = Path.Combine(Pump.NewFolder(), name);
            File.Copy("/bin/sleep", wow);
            return Process.Start(wow, "60");
        }

        [Fact]
        public void ShowsWhileWowRunsAndStopsScanningWhenItExits()
        {
            frmGui form = new frmGui();
            new Core().MakeAction(new PluginContent(), form);
            Process wow = StartWow();
            try
            {
                // Core must notice the running process within 5 s.
                Assert.True(Pump.Until(() => form.statusInfo.Text == "World of Warcraft is open", 5000));
            }
            finally
            {
                // Killed in finally so the process never outlives a failed assertion.
                wow.Kill();
            }
            // Pumps messages for 1.5 s so Core can see that the process has exited.
            Pump.Until(() => false, 1500);

            form.statusInfo.Text = "Ready";
            Process second = StartWow();
            try
            {
                // A second "Wow" leaves the status at "Ready" for 2.5 s, which shows that scanning
                // ended after the first exit.
                Assert.False(Pump.Until(() => form.statusInfo.Text != "Ready", 2500));
            }
            finally
            {
                second.Kill();
            }
        }

        [Fact]
        public void LeavesTheStatusAndOtherProcessesAloneWithoutWow()
        {
            frmGui form = new frmGui();
            form.statusInfo.Text = "Ready";
            Core core = new Core();
            core.MakeAction(new PluginContent(), form);
            // "Wowzer" only starts with "Wow", so it must not count as a match.
            Process other = StartWow("Wowzer");
            try
            {
                Pump.Until(() => false, 1500);
                Assert.Equal("Ready", form.statusInfo.Text);
                // Calls the private backup handler by reflection. WaitForExit(1000) returning
                // false shows that the handler left the other process running.
                typeof(Core).GetMethod("btnbackup_click2", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(core, new object[] { null, EventArgs.Empty });
                Assert.False(other.WaitForExit(1000));
            }
            finally
            {
                other.Kill();
            }
        }
    }
}
