// Example of the WareForms library: lists the files of a folder, only those ending in an
// extension when one is given, and says how many in a window that closes itself.
// Usage: WareFormsExample.exe <folder> [extension, such as .txt]
using System;
using System.Windows.Forms;
using WareForms;

namespace WareFormsExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            WareForm form = new WareForm();
            form.Text = args[0];
            WareFileListBox files = new WareFileListBox(args[0]);
            if (args.Length > 1)
                files.FileExtension = args[1];
            files.Dock = DockStyle.Fill;
            form.Controls.Add(files);
            files.GetFiles();
            form.Shown += delegate
            {
                new timeLimitedMessageBox(5000, "WareFormsExample", files.Items.Count + " files listed", "Ok").Show(form);
            };
            Application.Run(form);
        }
    }
}
