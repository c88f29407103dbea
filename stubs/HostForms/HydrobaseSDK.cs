// Stand-in for the plug-in interface of the other host program (HydrobaseSDK), which is not in
// this code base: only the members that BackupFolderOpen overrides or reads.
namespace HydrobaseSDK
{
    public abstract class GeneralPluginSDK
    {
        public abstract string Name { get; }

        public abstract string HydroPluginKind { get; }

        public abstract string GetHydroPluginVersion();

        public abstract void Dispose();

        public abstract void MakeAction(PluginContent plugcontent, WareForms.WareForm tForm, object tobj, params string[] tparam);
    }

    public class PluginContent
    {
    }

    public class SDKBase
    {
        public enum HydroPluginKind { View }

        public static string UserMainPath;
    }
}
