// Stand-in for BepInEx, the mod loader, and the game's classes, neither of which can be had here: only what the plugin calls.
using System;
using BepInEx.Configuration;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin
    {
        protected ManualLogSource Logger { get; } = new();
        protected ConfigFile Config { get; } = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) => new() { Value = defaultValue };
    }

    public class ConfigEntry<T>
    {
        private T value;
        public event EventHandler SettingChanged;

        public T Value
        {
            get => value;
            // Raises SettingChanged on every set, even of an unchanged value, unlike BepInEx,
            // which raises it only when the value differs.
            set { this.value = value; SettingChanged?.Invoke(this, EventArgs.Empty); }
        }
    }
}

public class RoundDirector
{
    public static RoundDirector instance;
    private bool debugInfiniteBattery;
    private void Awake() => instance = this;
}

public class ItemBattery
{
    public int batteryBars = 6;
    public void RemoveFullBar() => batteryBars--;
}
