using System;
using Hydrobase;
using wow_backtiup;
using System.Reflection;

namespace wow_backitupSDK
{
    public class SDKBCore
    {
        
        public static wow_backitupSDK.PluginCollection HBLoadedPlugins;

  

        /// <summary>
        /// Reports this SDK assembly's version, not the calling add-on's. Returns null after any
        /// failure is passed to BaseClass.errorhandling.
        /// </summary>
        public static String GetSDKversion()
        {
            try
            {
                string version = null;

                Assembly assembly = Assembly.GetExecutingAssembly();

                version = assembly.GetName().Version.ToString();

                return version;
            }
            catch (Exception err)
            {
                BaseClass.errorhandling(err);
                return null;
            }
        }
    }
}
