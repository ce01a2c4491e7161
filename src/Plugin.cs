/*
 * Keeps item batteries full while the Enabled setting is on. Apply copies the setting into
 * RoundDirector's private debugInfiniteBattery flag. It runs on every setting change and after
 * each RoundDirector Awake. Separately, a prefix skips ItemBattery.RemoveFullBar.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;

namespace InfiniteEnergy;

[BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
public class Plugin : BaseUnityPlugin
{
    internal static ManualLogSource Log = null!;
    internal static ConfigEntry<bool> Enabled = null!;

    private void Awake()
    {
        Log = base.Logger;
        Enabled = Config.Bind("General", "Enabled", true, "Keep every item battery (guns, melee durability, drones, tools) full. The host's setting is what counts.");
        // Re-applies immediately, so a toggle mid-round takes effect without waiting for a new
        // RoundDirector.
        Enabled.SettingChanged += (_, _) => Apply();
        new Harmony(PluginInfo.PLUGIN_GUID).PatchAll();
        Log.LogInfo($"{PluginInfo.PLUGIN_NAME} v{PluginInfo.PLUGIN_VERSION} loaded.");
    }

    internal static void Apply()
    {
        // Before any RoundDirector exists there is nothing to write; the Awake postfix covers that
        // case.
        if (RoundDirector.instance != null)
            DebugInfiniteBattery(RoundDirector.instance) = Enabled.Value;
    }

    // The toggle is private, so the field is written directly.
    private static readonly AccessTools.FieldRef<RoundDirector, bool> DebugInfiniteBattery =
        AccessTools.FieldRefAccess<RoundDirector, bool>("debugInfiniteBattery");
}

[HarmonyPatch(typeof(RoundDirector), "Awake")]
internal static class RoundDirectorAwakePatch
{
    private static void Postfix() => Plugin.Apply();
}

// While enabled, skip removing a full bar of charge.
[HarmonyPatch(typeof(ItemBattery), "RemoveFullBar")]
internal static class RemoveFullBarPatch
{
    /// <summary>
    /// Returning false makes Harmony skip the original method, and true lets it run.
    /// </summary>
    private static bool Prefix() => !Plugin.Enabled.Value;
}
