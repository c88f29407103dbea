using System;
using System.Reflection;
using Hydrobase;

namespace wow_backitupSDK
{
    public class SDKCore
    {
        public static PluginCollection LoadedPlugins;

        /// <summary>
        /// Gets the version of the SDK
        /// </summary>
        /// <returns>The version of the SDK as a string or null on error</returns>
        public static string GetSDKversion()
        {
            try
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();

            }
            catch (Exception ex)
            {
                BaseClass.errorhandling(ex);
                // Callers must check for null, since the error is only reported here.
                return null;
            }
            
        }
    }
}
