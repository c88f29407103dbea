// Example host: does the part of the programs that load the plug-ins, which are not in this code
// base. Usage: PluginHost.exe <user main folder> <plug-in dll>...
using System;
using System.Reflection;
using System.Windows.Forms;
using wow_backitupSDK;

namespace PluginHost
{
    /// <summary>
    /// Entry point and plug-in loader. The first argument is the user main folder, and each later
    /// argument is a plug-in assembly. Every exported, non-abstract plug-in type in those
    /// assemblies is created and handed the window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // The form is built before loading so that each plug-in's MakeAction can attach to it
            // before Application.Run shows it.
            wow_backtiup.frmGui form = new wow_backtiup.frmGui();
            LoadPlugins(form, args);
            Application.Run(form);
        }

        public static void LoadPlugins(wow_backtiup.frmGui form, string[] args)
        {
            // Set before any plug-in is created, so it already holds the folder when their code
            // runs.
            HydrobaseSDK.SDKBase.UserMainPath = args[0];
            // Starts at 1 because args[0] is the folder.
            for (int i = 1; i < args.Length; i++)
            {
                foreach (Type type in Assembly.LoadFrom(args[i]).GetExportedTypes())
                {
                    // Activator.CreateInstance cannot create abstract types.
                    if (type.IsAbstract)
                        continue;
                    // Only these plug-ins go into LoadedPlugins; Hydrobase plug-ins in the else
                    // branch just get MakeAction.
                    if (typeof(GeneralPluginSDK).IsAssignableFrom(type))
                    {
                        GeneralPluginSDK plugin = (GeneralPluginSDK)Activator.CreateInstance(type);
                        // The collection is created on the first plug-in found.
                        if (SDKCore.LoadedPlugins == null)
                            SDKCore.LoadedPlugins = new PluginCollection();
                        SDKCore.LoadedPlugins.Add(plugin);
                        plugin.MakeAction(new wow_backitupSDK.PluginContent(), form);
                    }
                    else if (typeof(HydrobaseSDK.GeneralPluginSDK).IsAssignableFrom(type))
                        ((HydrobaseSDK.GeneralPluginSDK)Activator.CreateInstance(type)).MakeAction(new HydrobaseSDK.PluginContent(), form, null);
                }
            }
        }
    }
}
