/*
 * Adds a button to a host form which, when clicked, reads a value from a settings table and passes
 * it to Process.Start. MakeAction sets up the button and adds it to the given form. The click
 * handler loads General.hbt under the user main path into a DataSet and starts the second column
 * of its first row. Each entry point catches its exceptions and sends them to error, which reports
 * them with the plugin name and version.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Hydrobase;
using System.Data;
using HydroBugger;
using WareForms;
using HydrobaseSDK;

namespace BackupFolderOpen
{
    public class BackupFolderOpen : GeneralPluginSDK
    {
        HydroBugger.HydroBugger Bugger = new HydroBugger.HydroBugger();
        /// <summary>
        /// One button instance is shared by MakeAction, the click handler and Dispose, so it goes
        /// on whichever form MakeAction received last.
        /// </summary>
        System.Windows.Forms.Button btnOpenExplorer = new Button();

        public BackupFolderOpen()
        {

        }
        public override void Dispose()
        {
            try
            {
                btnOpenExplorer.Dispose();
            }
            catch (Exception ex)
            {
                error(ex);
            }
        }
        public override string GetHydroPluginVersion()
        {
            try
            {
                return this.GetType().Assembly.GetName().Version.ToString();
            }
            catch (Exception ex)
            {
                Bugger.TakeTheException2(ex, this.Name, null);
            }
            // Reached only after a failed lookup, so error then reports a null version.
            return null;

        }



        public override string HydroPluginKind
        {
            get { return SDKBase.HydroPluginKind.View.ToString(); }
        }
        public override string Name
        {
            get { return "BackupFolderOpen"; }
        }
        public override void MakeAction(PluginContent plugcontent, WareForms.WareForm tForm, object tobj, params string[] tparam)
        {
            try
            {
                // Any single non-null argument is enough to enter this block; a null tForm then
                // throws at Controls.Add and is reported through error.
                if (plugcontent != null || tForm != null || tobj != null || tparam != null)
                {
                    btnOpenExplorer.Text = "Show Backup Folder";
                    // Every call subscribes the handler again, so after n calls one click runs it
                    // n times.
                    btnOpenExplorer.Click += new EventHandler(btnOpenExplorer_Click);
                    btnOpenExplorer.Width = 75;
                    btnOpenExplorer.Height = 50;
                    btnOpenExplorer.Location = new Point(546, 110);
                    tForm.Controls.Add(btnOpenExplorer);
                }
            }
            catch (Exception ex)
            {
                error(ex);
            }
        }

        private void btnOpenExplorer_Click(object o, EventArgs arg)
        {
            try
            {
               
                DataSet descOption = new DataSet();
                hydrobaseADO ado = new hydrobaseADO();
                ado.AttachDataBaseinDataSet(descOption, SDKBase.UserMainPath + "\\General.hbt");
                // Nothing is opened when there is no table or the first table has no rows.
                if (!(descOption.Tables.Count <= 0 || descOption.Tables[0] == null || descOption.Tables[0].Rows.Count <= 0))
                {
                    // Index 1 is the second column; a row with one column throws here and is
                    // reported through error.
                    Object[] values = descOption.Tables[0].Rows[0].ItemArray;
                    Process.Start(Convert.ToString(values[1]));
                }
               
            }
            catch (Exception ex)
            {
                error(ex);
            }
        }

        internal void error(Exception e)
        {

            // GetHydroPluginVersion reports its own errors without calling back here, so reporting
            // cannot recurse.
            Bugger.TakeTheException2(e, this.Name, this.GetHydroPluginVersion());
        }



    }
}
