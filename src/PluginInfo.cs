/*
 * Identity constants for BepInEx registration, the Harmony instance id and the load message.
 */
namespace InfiniteEnergy;

public static class PluginInfo
{
    public const string PLUGIN_GUID = "pelvitor.InfiniteEnergy";
    public const string PLUGIN_NAME = "InfiniteEnergy";
    public const string PLUGIN_VERSION = "0.1.0";
}
