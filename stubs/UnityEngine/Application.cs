// Stand-in for the game engine (Unity): Application, Screen, SystemInfo, PlayerPrefs, Debug, Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17,
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            // Both events fire at once on the calling thread, the threaded one first; in Unity,
            // logMessageReceived is raised only on the main thread.
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        /// <summary>The desktop player of the host OS, unless a test set EngineLoop.Platform.</summary>
        public static RuntimePlatform platform => s_platform ??
            (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
            : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer
            : RuntimePlatform.LinuxPlayer);
        internal static RuntimePlatform? s_platform;
        /// <summary>
        /// These are fixed values here. Unity reports the running player instead: isEditor is true
        /// inside the editor, version and bundleIdentifier come from the player settings, and
        /// systemLanguage and internetReachability come from the device.
        /// </summary>
        public static bool isEditor => false;
        public static bool isMobilePlatform => false;
        public static bool isPlaying => true;
        public static string version => "1.0";
        public static string bundleIdentifier => "com.example.game";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static SystemLanguage systemLanguage => SystemLanguage.English;
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

        static string s_dataPath;
        /// <summary>A folder under the temp dir (EngineLoop.PersistentDataPath can move it).</summary>
        public static string persistentDataPath
        {
            get
            {
                string p = s_dataPath ?? Path.Combine(Path.GetTempPath(), "planet-client-data");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        internal static void SetPersistentDataPath(string path) { s_dataPath = path; }

        /// <summary>Nothing is opened: the URL is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("[OpenURL] " + url);
        public static void Quit() => EngineLoop.Quit();
    }

    public static partial class EngineLoop
    {
        /// <summary>Where Application.persistentDataPath (and so PlayerPrefs) lives; default a folder under the temp dir.</summary>
        public static string PersistentDataPath
        {
            get => Application.persistentDataPath;
            set { Application.SetPersistentDataPath(value); PlayerPrefs.Unload(); }
        }

        /// <summary>What Application.platform reports; null (the default) means the host OS's desktop player. For tests.</summary>
        public static RuntimePlatform? Platform { get => Application.s_platform; set => Application.s_platform = value; }
    }

    public static partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static partial class Screen
    {
        /// <summary>
        /// The size and density are fixed here, unlike Unity, which reports the current screen or
        /// window.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
        public static float dpi => 96f;
        /// <summary>
        /// Setting this only stores the value here; in Unity it controls whether the device's
        /// screen may dim.
        /// </summary>
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static partial class SystemInfo
    {
        static string s_id;
        /// <summary>Stable per machine and user: a hash of both.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_id == null)
                {
                    byte[] h = SHA1.HashData(Encoding.UTF8.GetBytes("planet-standin|" + Environment.MachineName + "|" + Environment.UserName));
                    s_id = Convert.ToHexString(h).ToLowerInvariant();
                }
                return s_id;
            }
        }
        /// <summary>
        /// The model name is fixed here, unlike Unity, which reports the device's model.
        /// </summary>
        public static string deviceModel => "PC";
        public static string deviceName => Environment.MachineName;
        public static string operatingSystem => RuntimeInformation.OSDescription;
        /// <summary>
        /// This is the memory the .NET GC reports as available, in megabytes; Unity reports the
        /// system's memory instead.
        /// </summary>
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
    }

    /// <summary>Kept in memory; written to PlayerPrefs.json under persistentDataPath on Save (and on quit); read at first use.</summary>
    public static partial class PlayerPrefs
    {
        static Dictionary<string, JsonElement> s_values;
        static readonly object s_lock = new object();

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (s_values != null) return s_values;
                s_values = new Dictionary<string, JsonElement>();
                try
                {
                    if (File.Exists(FilePath))
                        s_values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) ?? s_values;
                }
                catch (Exception e) { Console.Error.WriteLine("PlayerPrefs: could not read " + FilePath + ": " + e.Message); }
                return s_values;
            }
        }
        internal static void Unload() { lock (s_lock) s_values = null; }

        static void Put(string key, object v) { lock (s_lock) Values[key] = JsonSerializer.SerializeToElement(v); }

        public static void SetInt(string key, int value) => Put(key, value);
        public static void SetFloat(string key, float value) => Put(key, value);
        public static void SetString(string key, string value) => Put(key, value ?? "");
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue)
        {
            lock (s_lock) return Values.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int i) ? i : defaultValue;
        }
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue)
        {
            lock (s_lock) return Values.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
        }
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue)
        {
            lock (s_lock) return Values.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }
        public static bool HasKey(string key) { lock (s_lock) return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { lock (s_lock) Values.Remove(key); }
        public static void DeleteAll() { lock (s_lock) Values.Clear(); }
        public static void Save()
        {
            lock (s_lock)
            {
                if (s_values == null) return;
                try { File.WriteAllText(FilePath, JsonSerializer.Serialize(s_values)); }
                catch (Exception e) { Console.Error.WriteLine("PlayerPrefs: could not write " + FilePath + ": " + e.Message); }
            }
        }
    }

    /// <summary>Writes to the console: logs and warnings to stdout, errors and exceptions to stderr.</summary>
    public static partial class Debug
    {
        /// <summary>The host runs the client as the engine's development build: its debug views show.</summary>
        public static bool isDebugBuild => true;

        static void Write(LogType type, string msg, string stack = "")
        {
            if (type == LogType.Log) Console.WriteLine(msg);
            else if (type == LogType.Warning) Console.WriteLine("Warning: " + msg);
            else Console.Error.WriteLine((type == LogType.Exception ? "Exception: " : "Error: ") + msg + (string.IsNullOrEmpty(stack) ? "" : Environment.NewLine + stack));
            Application.RaiseLog(msg, stack ?? "", type);
        }
        static string Str(object m) => m == null ? "Null" : m.ToString();

        public static void Log(object message) => Write(LogType.Log, Str(message));
        /// <summary>
        /// The context object is ignored here; in the Unity editor, clicking the message highlights
        /// that object.
        /// </summary>
        public static void Log(object message, Object context) => Write(LogType.Log, Str(message));
        public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
        public static void LogFormat(Object context, string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
        public static void LogWarning(object message) => Write(LogType.Warning, Str(message));
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, Str(message));
        public static void LogWarningFormat(string format, params object[] args) => Write(LogType.Warning, string.Format(format, args));
        public static void LogError(object message) => Write(LogType.Error, Str(message));
        public static void LogError(object message, Object context) => Write(LogType.Error, Str(message));
        public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args));
        public static void LogException(Exception exception) => Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
        public static void LogException(Exception exception, Object context) => LogException(exception);
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, Str(message)); }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// Every operation is already finished here, whereas Unity reports real progress while an
        /// operation runs.
        /// </summary>
        public bool isDone => true;
        public float progress => 1f;
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;
    }

    /// <summary>Loading by path: a blank placeholder of the asked type, never null (the same one for the same path).</summary>
    public static partial class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_cache = new Dictionary<(string, Type), Object>();

        internal static void ClearCache() => s_cache.Clear();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Asking for Object (or passing null) makes a GameObject placeholder. Unity returns
            // whatever asset the path holds, and null when there is none.
            Type t = systemTypeInstance == typeof(Object) || systemTypeInstance == null ? typeof(GameObject) : systemTypeInstance;
            path = path ?? "";
            if (s_cache.TryGetValue((path, t), out var cached) && cached) return cached;
            Object o = Placeholder(path, t);
            s_cache[(path, t)] = o;
            return o;
        }
        public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
        /// <summary>One placeholder for each file the program ships under Resources/&lt;path&gt;.</summary>
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            string folder = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path ?? "");
            string[] files = System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder, "*", System.IO.SearchOption.AllDirectories) : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            var all = (Object[])Array.CreateInstance(systemTypeInstance, files.Length);
            for (int i = 0; i < files.Length; i++)
            {
                string relative = System.IO.Path.GetRelativePath(folder, files[i]).Replace('\\', '/');
                all[i] = Load(path + "/" + relative.Substring(0, relative.Length - System.IO.Path.GetExtension(relative).Length), systemTypeInstance);
            }
            return all;
        }
        public static T[] LoadAll<T>(string path) where T : Object => (T[])LoadAll(path, typeof(T));
        /// <summary>
        /// Nothing is unloaded and the cache is kept; in Unity, unused assets are freed by the time
        /// the operation completes.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();

        static string LastSegment(string path) { int i = path.LastIndexOf('/'); return i >= 0 ? path.Substring(i + 1) : path; }

        static Object Placeholder(string path, Type t)
        {
            string n = LastSegment(path);
            if (t == typeof(GameObject)) return WithPrefabComponents(GameObject.CreateAsset(n), path);
            if (typeof(Component).IsAssignableFrom(t)) return GameObject.CreateAsset(n).AddComponent(t);
            Object o;
            if (t == typeof(Texture)) t = typeof(Texture2D);
            if (t == typeof(Texture2D)) o = new Texture2D(2, 2, TextureFormat.RGBA32, false);
            else if (t == typeof(Material)) o = new Material(Shader.Find("Standard")) { mainTexture = new Texture2D(2, 2, TextureFormat.RGBA32, false) { name = n } };
            else if (t.IsAbstract) throw new ArgumentException("Resources.Load: cannot make a placeholder of abstract type " + t);
            else
            {
                var ctor = t.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                o = ctor != null ? (Object)ctor.Invoke(null) : (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            }
            o.name = n;
            return o;
        }
    }

    public static partial class Resources
    {
        /// <summary>
        /// A prefab the program ships as Resources/&lt;path&gt;.prefab (one component type's full name
        /// a line, optionally after a child path: "Child/Grandchild Type", the children created, and
        /// followed by the component's stored values: "Type width=700", a vector as "x,y,z"; the
        /// transform's values are set on the object's own) gets those components;
        /// other prefabs stay empty.
        /// </summary>
        static GameObject WithPrefabComponents(GameObject go, string path)
        {
            string file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!System.IO.File.Exists(file)) return go;
            foreach (string line in System.IO.File.ReadAllLines(file))
            {
                var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var settings = words.Where(w => w.Contains('=')).ToArray();
                string typeName = string.Join(" ", words.Where(w => !w.Contains('=')));
                if (typeName.Length == 0) continue;
                GameObject target = go;
                int space = typeName.LastIndexOf(' ');
                if (space > 0)
                {
                    foreach (string part in typeName.Substring(0, space).Trim().Split('/'))
                    {
                        if (part.Length == 0) continue;
                        Transform child = target.transform.Find(part);
                        if (child == null)
                        {
                            var created = new GameObject(part);
                            created.transform.SetParent(target.transform, false);
                            child = created.transform;
                        }
                        target = child.gameObject;
                    }
                    typeName = typeName.Substring(space + 1);
                }
                Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(x => x != null)
                    ?? throw new ArgumentException("Resources.Load: " + file + " names no known type " + typeName);
                Component component = type == typeof(Transform) ? target.transform : target.AddComponent(type);
                foreach (string setting in settings)
                {
                    // "member=value": a field or property of the component, as the prefab stores it.
                    string name = setting.Substring(0, setting.IndexOf('=')), value = setting.Substring(name.Length + 1);
                    var property = type.GetProperty(name);
                    var field = property == null ? type.GetField(name) : null;
                    Type valueType = property != null ? property.PropertyType : field?.FieldType
                        ?? throw new ArgumentException("Resources.Load: " + file + ": " + typeName + " has no member " + name);
                    float[] xyz = valueType == typeof(Vector3) ? value.Split(',').Select(v => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray() : null;
                    object converted = xyz != null ? new Vector3(xyz[0], xyz[1], xyz[2])
                        : Convert.ChangeType(value, valueType, System.Globalization.CultureInfo.InvariantCulture);
                    if (property != null) property.SetValue(component, converted); else field.SetValue(component, converted);
                }
            }
            return go;
        }
    }

    public sealed partial class GameObject
    {
        internal bool m_isAsset;

        /// <summary>A prefab-like object outside the scene: not found, not updated, copied by Instantiate.</summary>
        internal static GameObject CreateAsset(string name)
        {
            var go = new GameObject(name);
            Roots.Remove(go);
            go.m_isAsset = true;
            return go;
        }
    }
}
