/*
 * Holds the shared static list of loaded plugins and reports the executing assembly's version.
 */
using System;
using Hydrobase;
using wow_backtiup;
using System.Reflection;

namespace wow_backitupSDK
{
    public class SDKBCore
    {
        
        public static wow_backitupSDK.PluginCollection HBLoadedPlugins;

  

        public static String GetSDKversion()
        {
            try
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch (Exception err)
            {
                // On failure the error goes to BaseClass.errorhandling and the caller receives
                // null.
                BaseClass.errorhandling(err);
                return null;
            }
        }
    }
}
