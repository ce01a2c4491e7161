// Plays the host's part: BepInEx loads the plugin, the game starts a round, then each argument is a setting changed while it runs.
#:project ../src
#:property PublishAot=false
using HarmonyLib;
using InfiniteEnergy;

AccessTools.Method(typeof(Plugin), "Awake").Invoke(new Plugin(), null);
var round = new RoundDirector();
AccessTools.Method(typeof(RoundDirector), "Awake").Invoke(round, null);
var battery = new ItemBattery();
foreach (var arg in args)
{
    Plugin.Enabled.Value = bool.Parse(arg);
    battery.RemoveFullBar();
    Console.WriteLine($"Enabled={arg} debugInfiniteBattery={Traverse.Create(round).Field("debugInfiniteBattery").GetValue()} bars={battery.batteryBars}");
}
