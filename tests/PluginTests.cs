/*
 * Tests the plugin against stubbed game objects: a round's private infinite-battery flag and a
 * battery's bar count, each checked after setting Plugin.Enabled.
 */
using HarmonyLib;
using InfiniteEnergy;
using Xunit;

public class PluginTests
{
    // The host loads the plugin once.
    static PluginTests() => AccessTools.Method(typeof(Plugin), "Awake").Invoke(new Plugin(), null);

    [Fact]
    public void RoundTakesTheSettingAtStartAndWhenItChanges()
    {
        Plugin.Enabled.Value = true; // no round yet
        var round = new RoundDirector();
        AccessTools.Method(typeof(RoundDirector), "Awake").Invoke(round, null);
        // Reads the private field through a delegate, so it can be rechecked after each change.
        var flag = AccessTools.FieldRefAccess<RoundDirector, bool>("debugInfiniteBattery");
        Assert.True(flag(round));
        Plugin.Enabled.Value = false;
        Assert.False(flag(round));
    }

    [Fact]
    public void BatteryKeepsItsBarOnlyWhileEnabled()
    {
        var battery = new ItemBattery();
        // Each test sets Enabled itself, since the entry is static and shared between tests.
        Plugin.Enabled.Value = true;
        battery.RemoveFullBar();
        Assert.Equal(6, battery.batteryBars);
        Plugin.Enabled.Value = false;
        battery.RemoveFullBar();
        Assert.Equal(5, battery.batteryBars);
    }
}
