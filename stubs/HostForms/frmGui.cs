// Plain stand-in for the main window of the host program that loads wow_backitupSDK plug-ins,
// which is not in this code base. Its own backup is not rebuilt: btnBackup_Click only shows in
// statusInfo that a backup was asked for.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace wow_backtiup
{
    public class frmGui : WareForms.WareForm
    {
        public ToolStripStatusLabel statusInfo = new ToolStripStatusLabel();

        public frmGui()
        {
            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.Add(statusInfo);
            Controls.Add(statusStrip);
            ClientSize = new Size(640, 200);
        }

        protected void btnBackup_Click(object sender, EventArgs e)
        {
            statusInfo.Text = "Backup asked for";
        }
    }
}
