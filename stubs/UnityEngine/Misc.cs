// Stand-in for the game engine (Unity): smaller engine parts (layers, profiler, legacy network info, Android bridge,
// on-screen keyboard, the ads package's MiniJSON, and namespaces the client only imports).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;

namespace UnityEngine
{
    public partial struct LayerMask
    {
        static readonly List<string> s_names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        /// <summary>The built-in layers keep their numbers; any other name gets the next free user layer (8..31) the first time.</summary>
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (s_names)
            {
                int i = s_names.IndexOf(layerName);
                if (i >= 0) return i;
                if (s_names.Count >= 32) return -1;
                s_names.Add(layerName);
                return s_names.Count - 1;
            }
        }
    }

    public partial struct NetworkPlayer
    {
        /// <summary>This machine's first IPv4 address that is up and not loopback, else 127.0.0.1.</summary>
        public string ipAddress
        {
            get
            {
                try
                {
                    foreach (var ni in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                        var a = ni.GetIPProperties().UnicastAddresses.FirstOrDefault(u => u.Address.AddressFamily == AddressFamily.InterNetwork);
                        if (a != null) return a.Address.ToString();
                    }
                }
                catch (NetworkInformationException) { }
                return IPAddress.Loopback.ToString();
            }
        }
    }

    /// <summary>The engine's old network class: only the local player's address is used.</summary>
    public partial class Network
    {
        public static NetworkPlayer player => new NetworkPlayer();
    }

    /// <summary>There is no Java VM here: creating one throws, as the engine does off Android.</summary>
    public partial class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { throw NoJava(className); }
        protected AndroidJavaObject() { }
        internal static Exception NoJava(string className) => new InvalidOperationException("Java classes are reachable on Android only (" + className + ")");
        public T Call<T>(string methodName, params object[] args) => throw NoJava(methodName);
        public T GetStatic<T>(string fieldName) => throw NoJava(fieldName);
        public T CallStatic<T>(string methodName, params object[] args) => throw NoJava(methodName);
        public void Dispose() { }
    }
    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { throw NoJava(className); }
    }

    /// <summary>No on-screen keyboard on this host.</summary>
    public partial class TouchScreenKeyboard
    {
        public static bool visible => false;
    }
}

namespace UnityEngine.Profiling
{
    /// <summary>Memory figures taken from the .NET runtime.</summary>
    public static partial class Profiler
    {
        public static long GetTotalAllocatedMemory() => GC.GetTotalMemory(false);
        public static long GetTotalReservedMemory() => GC.GetGCMemoryInfo().HeapSizeBytes;
        public static long GetTotalUnusedReservedMemory() => Math.Max(0, GetTotalReservedMemory() - GetTotalAllocatedMemory());
    }
}

namespace UnityEngine.Advertisements.MiniJSON
{
    /// <summary>JSON text to plain objects: Dictionary&lt;string, object&gt;, List&lt;object&gt;, string, long, double, bool, null.</summary>
    public static partial class Json
    {
        /// <summary>Null when the text is not JSON.</summary>
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using var doc = JsonDocument.Parse(json);
                return Convert(doc.RootElement);
            }
            catch (JsonException) { return null; }
        }

        static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var d = new Dictionary<string, object>();
                    foreach (var p in e.EnumerateObject()) d[p.Name] = Convert(p.Value);
                    return d;
                case JsonValueKind.Array: return e.EnumerateArray().Select(Convert).ToList();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.TryGetInt64(out long l) ? (object)l : e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}

// The client imports these namespaces without naming anything in them; a namespace exists only with a type in it.
namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok = 0 }

    /// <summary>Nothing is sent anywhere: each event is written to the console.</summary>
    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, System.Collections.Generic.IDictionary<string, object> eventData)
        {
            var data = eventData == null ? string.Empty : string.Join(", ", System.Linq.Enumerable.Select(eventData, p => p.Key + "=" + p.Value));
            Debug.Log("Analytics: " + customEventName + (data.Length > 0 ? " {" + data + "}" : string.Empty));
            return AnalyticsResult.Ok;
        }
    }
}
namespace UnityEngine.Events { static class NamespaceMarker { } }
namespace UnityEngine.SceneManagement { static class NamespaceMarker { } }
