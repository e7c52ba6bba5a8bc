// Stand-in for the BepInEx mod loader: the plug-in attribute, base class and log.
using System;
using System.Reflection;
using UnityEngine;

namespace BepInEx {
    public class BepInPlugin(string GUID, string Name, string Version) : Attribute {
        public string GUID { get; } = GUID;
        public string Name { get; } = Name;
        public string Version { get; } = Version;
    }

    public class BaseUnityPlugin : MonoBehaviour {
        protected Logging.ManualLogSource Logger => field ??= new(GetType().GetCustomAttribute<BepInPlugin>().Name);
    }
}

namespace BepInEx.Logging {
    public class ManualLogSource(string sourceName) {
        /// <summary>
        /// This writes straight to the console, while BepInEx hands entries to its log listeners.
        /// </summary>
        public void LogInfo(object data) => Console.WriteLine($"[Info   :{sourceName}] {data}");
    }
}
