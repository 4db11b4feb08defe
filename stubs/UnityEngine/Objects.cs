// Stand-in for the game engine (Unity): the object model (Object, GameObject, Component, Behaviour, MonoBehaviour).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum Space { World = 0, Self = 1 }

    /// <summary>Base of every engine object. A destroyed object compares equal to null, as in the engine.</summary>
    public partial class Object
    {
        string m_name = "";
        internal bool m_destroyed;
        internal bool m_pendingDestroy;
        internal bool m_dontDestroyOnLoad;
        static int s_nextId;
        int m_id = System.Threading.Interlocked.Increment(ref s_nextId);

        public virtual string name { get => m_name; set => m_name = value ?? ""; }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => m_id;

        internal bool IsAlive => !m_destroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xn = (object)x == null, yn = (object)y == null;
            if (xn && yn) return true;
            if (yn) return !x.IsAlive;
            if (xn) return !y.IsAlive;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object o) => (object)o != null && o.IsAlive;
        public override bool Equals(object other) => other is Object o ? this == o : (other == null && !IsAlive);
        public override int GetHashCode() => m_id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        // ---- destruction ----
        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if ((object)obj == null || obj.m_destroyed) return;
            if (t > 0f) { EngineLoop.ScheduleDestroy(obj, Time.time + t); return; }
            if (obj.m_pendingDestroy) return;
            obj.m_pendingDestroy = true;
            EngineLoop.ScheduleDestroy(obj, -1f);
        }
        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
        /// <summary>
        /// The allowDestroyingAssets argument is ignored in this stub. Unity refuses to destroy an
        /// asset unless this argument is true, and logs an error.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if ((object)obj == null || obj.m_destroyed) return;
            obj.DestroyNow();
        }

        internal virtual void DestroyNow() { m_destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            if ((object)target == null) return;
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.m_dontDestroyOnLoad = true;
            else target.m_dontDestroyOnLoad = true;
        }

        // ---- finding ----
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type)
        {
            var result = new List<Object>();
            foreach (var go in GameObject.AllInOrder())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) result.Add(go);
                foreach (var c in go.m_components)
                    if (c.IsAlive && type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) result.Add(c);
            }
            return result.ToArray();
        }

        // ---- instantiation ----
        public static Object Instantiate(Object original) => Clone(original, null, false, null, null);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false, null, null);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Clone(original, parent, instantiateInWorldSpace, null, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, null, true, position, rotation);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) => Clone(original, parent, true, position, rotation);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, false, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false, null, null);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, worldPositionStays, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, null, true, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Clone(original, parent, true, position, rotation);

        static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                Object copy = original.CloneAsset();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = ObjectCloner.CloneTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            Transform t = root.transform;
            if (parent != null) t.SetParent(parent, worldStays);
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            ObjectCloner.Activate(root);
            return original is GameObject ? root : (Object)map[original];
        }

        /// <summary>Copy of a non-scene object (material, texture...): a shallow member copy.</summary>
        internal virtual Object CloneAsset()
        {
            var o = (Object)MemberwiseClone();
            o.m_id = System.Threading.Interlocked.Increment(ref s_nextId);
            o.m_destroyed = false; o.m_pendingDestroy = false;
            return o;
        }
        internal Object RawClone()
        {
            var o = (Object)MemberwiseClone();
            o.m_id = System.Threading.Interlocked.Increment(ref s_nextId);
            o.m_destroyed = false; o.m_pendingDestroy = false; o.m_dontDestroyOnLoad = false;
            return o;
        }
    }

    /// <summary>Copies GameObject trees: components are member-wise copies whose references into the tree are re-pointed.</summary>
    static class ObjectCloner
    {
        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var pairs = new List<(Component src, Component dst)>();
            GameObject root = CopyNode(src, null, map, pairs);
            foreach (var (s, d) in pairs) Repoint(d, map);
            return root;
        }

        static GameObject CopyNode(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.name, src.transform, parent);
            go.m_activeSelf = src.m_activeSelf;
            go.layer = src.layer; go.tag = src.tag; go.hideFlags = src.hideFlags;
            map[src] = go;
            map[src.transform] = go.transform;
            foreach (var c in src.m_components)
            {
                if (c is Transform || !c.IsAlive) continue;
                // RawClone copies every field of the component, private and non-serialized ones
                // included, and runs no constructor. Unity's Instantiate copies only serialized
                // fields, so in Unity the copy's other fields keep the values their initializers
                // give.
                var copy = (Component)c.RawClone();
                copy.m_gameObject = go;
                copy.ResetForClone();
                go.m_components.Add(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (Transform child in src.transform.ChildrenSnapshot())
                CopyNode(child.gameObject, go.transform, map, pairs);
            return go;
        }

        static void Repoint(object target, Dictionary<Object, Object> map)
        {
            for (Type t = target.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                if (t == typeof(Behaviour) || t == typeof(MonoBehaviour)) continue;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(target);
                    if (v == null) continue;
                    object nv = MapValue(v, map);
                    if (!ReferenceEquals(nv, v)) f.SetValue(target, nv);
                }
            }
        }

        static object MapValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : v;
            // Here an array of primitive elements is returned unchanged, so the original and the
            // copy share it. References held inside nested plain objects are never re-pointed
            // either. Unity's Instantiate gives the copy its own arrays and also re-points
            // references inside serialized nested classes.
            if (v is Array arr && arr.Rank == 1 && !arr.GetType().GetElementType().IsPrimitive)
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) { var e = copy.GetValue(i); if (e is Object eo && map.TryGetValue(eo, out var me)) copy.SetValue(me, i); }
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out var me) ? me : e);
                return copy;
            }
            return v;
        }

        /// <summary>Runs Awake/OnEnable on a freshly built tree, as the engine does on instantiation.</summary>
        internal static void Activate(GameObject root)
        {
            if (root.activeInHierarchy) root.RaiseActivation(true);
        }
    }

    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_activeSelf = true;
        Transform m_transform;
        static readonly List<GameObject> s_roots = new List<GameObject>();

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            s_roots.Add(this);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var t in components) AddComponent(t);
        }
        // Clone constructor: copies the source transform's local values and parents the node without lifecycle calls.
        internal GameObject(string name, Transform srcTransform, Transform parent)
        {
            this.name = name;
            m_transform = (Transform)srcTransform.RawClone();
            m_transform.m_gameObject = this;
            m_transform.ResetForClone();
            m_components.Add(m_transform);
            if (parent == null) s_roots.Add(this);
            else { m_transform.m_parent = parent; parent.m_children.Add(m_transform); }
        }

        internal static List<GameObject> Roots => s_roots;
        internal static IEnumerable<GameObject> AllInOrder()
        {
            foreach (var r in s_roots.ToArray())
                foreach (var go in r.SelfAndDescendants()) yield return go;
        }
        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return this;
            foreach (var c in m_transform.ChildrenSnapshot())
                foreach (var g in c.gameObject.SelfAndDescendants()) yield return g;
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";
        public bool CompareTag(string t) => tag == t;
        public bool activeSelf => m_activeSelf;
        public bool activeInHierarchy
        {
            get
            {
                if (!m_activeSelf || m_destroyed) return false;
                Transform p = m_transform.m_parent;
                return p == null ? !m_isAsset : p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            bool parentActive = m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy;
            m_activeSelf = value;
            if (parentActive) RaiseActivation(value);
        }

        /// <summary>Delivers Awake/OnEnable (or OnDisable) to the subtree whose activeInHierarchy just changed.</summary>
        internal void RaiseActivation(bool nowActive)
        {
            if (!m_activeSelf) return;
            foreach (var c in m_components.ToArray())
                if (c is Behaviour b && b.IsAlive) { if (nowActive) b.OnBecameActive(); else b.OnBecameInactive(); }
            foreach (var child in m_transform.ChildrenSnapshot())
                child.gameObject.RaiseActivation(nowActive);
        }

        // ---- components ----
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return m_transform;
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is Behaviour b && activeInHierarchy) b.OnBecameActive();
            return c;
        }
        public Component AddComponent(string className)
        {
            Type t = ComponentTypes.Find(className);
            return t == null ? null : AddComponent(t);
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in m_components) if (c.IsAlive && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in m_components) if (c.IsAlive && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public bool TryGetComponent<T>(out T component) { component = GetComponent<T>(); return component != null; }
        public T[] GetComponents<T>() => m_components.Where(c => c.IsAlive && c is T).Cast<T>().ToArray();
        public Component[] GetComponents(Type type) => m_components.Where(c => c.IsAlive && type.IsInstanceOfType(c)).ToArray();
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        public Component GetComponentInChildren(Type type) => GetComponentInChildren(type, false);
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (var go in SelfAndDescendants())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                var c = go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); results.AddRange(GetComponentsInChildren<T>(includeInactive)); }
        public void GetComponentsInChildren<T>(List<T> results) => GetComponentsInChildren(false, results);
        public Component[] GetComponentsInChildren(Type type) => GetComponentsInChildren(type, false);
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            foreach (var go in SelfAndDescendants())
                if (includeInactive || go.activeInHierarchy) list.AddRange(go.GetComponents(type));
            return list.ToArray();
        }

        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                var c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }
        public T[] GetComponentsInParent<T>() => GetComponentsInParent<T>(false);
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            var list = new List<T>();
            for (Transform t = m_transform; t != null; t = t.m_parent)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
            return list.ToArray();
        }

        internal void RemoveComponent(Component c) { m_components.Remove(c); }

        // ---- messages ----
        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = Deliver(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, object parameter) => BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool received = false;
            foreach (var go in SelfAndDescendants().ToArray()) received |= go.Deliver(methodName, parameter);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
        public void SendMessageUpwards(string methodName) => SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, object value) => SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => SendMessageUpwards(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            for (Transform t = m_transform; t != null; t = t.m_parent) received |= t.gameObject.Deliver(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
        }

        /// <summary>Calls the named method on every component of this (active) object that has it.</summary>
        internal bool Deliver(string methodName, object value)
        {
            if (!activeInHierarchy) return false;
            bool any = false;
            foreach (var c in m_components.ToArray())
            {
                if (!c.IsAlive) continue;
                if (MessageMethods.TryInvoke(c, methodName, value)) any = true;
            }
            return any;
        }

        // ---- destruction ----
        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            if (activeInHierarchy) RaiseActivation(false);
            foreach (var child in m_transform.ChildrenSnapshot()) child.gameObject.DestroyNow();
            foreach (var c in m_components.ToArray())
            {
                if (c is MonoBehaviour mb) mb.CallDestroyed();
                c.m_destroyed = true;
            }
            Transform p = m_transform.m_parent;
            if (p != null) p.m_children.Remove(m_transform); else s_roots.Remove(this);
            m_transform.m_parent = null;
            m_destroyed = true;
        }

        // ---- finding ----
        /// <summary>Active object by name, or by path "a/b" ("/a/b" anchors at a root object).</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains('/'))
            {
                bool anchored = name.StartsWith("/");
                string[] parts = name.Trim('/').Split('/');
                IEnumerable<GameObject> starts = anchored ? s_roots.ToArray() : AllInOrder();
                foreach (var s in starts)
                {
                    if (!s.activeInHierarchy || s.name != parts[0]) continue;
                    Transform t = s.transform;
                    for (int i = 1; i < parts.Length && t != null; i++) t = t.FindChild(parts[i], true);
                    if (t != null) return t.gameObject;
                }
                return null;
            }
            foreach (var go in AllInOrder()) if (go.activeInHierarchy && go.name == name) return go;
            return null;
        }
    }

    /// <summary>Finds and calls message / lifecycle methods by name (public or private, as the engine does).</summary>
    static class MessageMethods
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> s_cache = new Dictionary<(Type, string), MethodInfo[]>();

        internal static MethodInfo[] Find(Type type, string name)
        {
            lock (s_cache)
            {
                if (s_cache.TryGetValue((type, name), out var m)) return m;
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                    foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= 1
                            && !list.Any(x => SameSignature(x, mi)))
                            list.Add(mi);
                m = list.ToArray();
                s_cache[(type, name)] = m;
                return m;
            }
        }
        static bool SameSignature(MethodInfo a, MethodInfo b) =>
            a.GetParameters().Select(p => p.ParameterType).SequenceEqual(b.GetParameters().Select(p => p.ParameterType));

        internal static bool Has(Type type, string name) => Find(type, name).Length > 0;

        /// <summary>Calls the method: with the value when it takes one parameter that fits, else without arguments.</summary>
        internal static bool TryInvoke(object target, string name, object value)
        {
            var methods = Find(target.GetType(), name);
            if (methods.Length == 0) return false;
            MethodInfo chosen = null; object[] args = null;
            foreach (var mi in methods)
            {
                var ps = mi.GetParameters();
                if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType || Nullable.GetUnderlyingType(ps[0].ParameterType) != null : ps[0].ParameterType.IsInstanceOfType(value)))
                { chosen = mi; args = new[] { value }; break; }
            }
            if (chosen == null)
                foreach (var mi in methods)
                    if (mi.GetParameters().Length == 0) { chosen = mi; args = null; break; }
            if (chosen == null) return false;
            Invoke(target, chosen, args);
            return true;
        }

        internal static object Invoke(object target, MethodInfo mi, object[] args)
        {
            try { return mi.Invoke(mi.IsStatic ? null : target, args); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>Calls a lifecycle method (no arguments, or the given ones) when the type defines it.</summary>
        internal static void CallIfDefined(object target, string name, params object[] args)
        {
            foreach (var mi in Find(target.GetType(), name))
                if (mi.GetParameters().Length == (args?.Length ?? 0)) { Invoke(target, mi, args != null && args.Length > 0 ? args : null); return; }
        }
    }

    static class ComponentTypes
    {
        internal static Type Find(string name)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    if ((t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) return t;
            }
            return null;
        }
    }

    public partial class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject?.transform;
        public override string name { get => m_gameObject != null ? m_gameObject.name : base.name; set { if (m_gameObject != null) m_gameObject.name = value; else base.name = value; } }
        public string tag { get => m_gameObject.tag; set => m_gameObject.tag = value; }
        public bool CompareTag(string t) => m_gameObject.tag == t;

        internal virtual void ResetForClone() { }

        public T GetComponent<T>() => m_gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => m_gameObject.GetComponent(type);
        public Component GetComponent(string type) => m_gameObject.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => m_gameObject.TryGetComponent(out component);
        public T[] GetComponents<T>() => m_gameObject.GetComponents<T>();
        public Component[] GetComponents(Type type) => m_gameObject.GetComponents(type);
        public void GetComponents<T>(List<T> results) => m_gameObject.GetComponents(results);
        public T GetComponentInChildren<T>() => m_gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => m_gameObject.GetComponentInChildren<T>(includeInactive);
        public Component GetComponentInChildren(Type type) => m_gameObject.GetComponentInChildren(type);
        public Component GetComponentInChildren(Type type, bool includeInactive) => m_gameObject.GetComponentInChildren(type, includeInactive);
        public T[] GetComponentsInChildren<T>() => m_gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => m_gameObject.GetComponentsInChildren<T>(includeInactive);
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) => m_gameObject.GetComponentsInChildren(includeInactive, results);
        public void GetComponentsInChildren<T>(List<T> results) => m_gameObject.GetComponentsInChildren(results);
        public Component[] GetComponentsInChildren(Type type) => m_gameObject.GetComponentsInChildren(type);
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) => m_gameObject.GetComponentsInChildren(type, includeInactive);
        public T GetComponentInParent<T>() => m_gameObject.GetComponentInParent<T>();
        public Component GetComponentInParent(Type type) => m_gameObject.GetComponentInParent(type);
        public T[] GetComponentsInParent<T>() => m_gameObject.GetComponentsInParent<T>();
        public T[] GetComponentsInParent<T>(bool includeInactive) => m_gameObject.GetComponentsInParent<T>(includeInactive);

        public void SendMessage(string methodName) => m_gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => m_gameObject.SendMessage(methodName, value);
        public void SendMessage(string methodName, SendMessageOptions options) => m_gameObject.SendMessage(methodName, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => m_gameObject.SendMessage(methodName, value, options);
        public void BroadcastMessage(string methodName) => m_gameObject.BroadcastMessage(methodName);
        public void BroadcastMessage(string methodName, object parameter) => m_gameObject.BroadcastMessage(methodName, parameter);
        public void BroadcastMessage(string methodName, SendMessageOptions options) => m_gameObject.BroadcastMessage(methodName, options);
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => m_gameObject.BroadcastMessage(methodName, parameter, options);
        public void SendMessageUpwards(string methodName) => m_gameObject.SendMessageUpwards(methodName);
        public void SendMessageUpwards(string methodName, object value) => m_gameObject.SendMessageUpwards(methodName, value);
        public void SendMessageUpwards(string methodName, SendMessageOptions options) => m_gameObject.SendMessageUpwards(methodName, options);
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) => m_gameObject.SendMessageUpwards(methodName, value, options);

        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            // In this stub, destroying a Transform destroys its whole GameObject. Unity refuses to
            // destroy a Transform component and logs an error.
            if (this is Transform) { m_gameObject?.DestroyNow(); return; }
            if (this is Behaviour b && b.m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy) b.OnBecameInactive();
            if (this is MonoBehaviour mb) mb.CallDestroyed();
            m_gameObject?.RemoveComponent(this);
            m_destroyed = true;
        }
    }

    public partial class Behaviour : Component
    {
        internal bool m_enabled = true;
        internal bool m_awoken;
        internal bool m_onEnableCalled;

        public bool enabled
        {
            get => m_enabled;
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (m_gameObject == null || !m_gameObject.activeInHierarchy || m_destroyed) return;
                if (value) OnBecameActive(); else OnBecameInactive();
            }
        }
        public bool isActiveAndEnabled => m_enabled && !m_destroyed && m_gameObject != null && m_gameObject.activeInHierarchy;

        internal override void ResetForClone() { m_awoken = false; m_onEnableCalled = false; }

        /// <summary>The object became active (or the behaviour enabled): Awake once, then OnEnable when enabled.</summary>
        internal virtual void OnBecameActive()
        {
            if (!m_awoken)
            {
                m_awoken = true;
                EngineLoop.Register(this);
                MessageMethods.CallIfDefined(this, "Awake");
                if (m_destroyed || !m_gameObject.activeInHierarchy) return;
            }
            if (m_enabled && !m_onEnableCalled)
            {
                m_onEnableCalled = true;
                MessageMethods.CallIfDefined(this, "OnEnable");
            }
        }
        internal virtual void OnBecameInactive()
        {
            if (m_onEnableCalled)
            {
                m_onEnableCalled = false;
                MessageMethods.CallIfDefined(this, "OnDisable");
            }
            if (this is MonoBehaviour mb && (m_gameObject == null || !m_gameObject.activeInHierarchy)) mb.StopAllCoroutines();
        }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_started;
        internal List<InvokeTimer> m_invokes = new List<InvokeTimer>();
        public bool useGUILayout { get; set; } = true;

        internal sealed class InvokeTimer { public string method; public float due; public float repeat; }

        internal override void ResetForClone()
        {
            base.ResetForClone();
            m_started = false;
            m_invokes = new List<InvokeTimer>();
        }

        internal void CallDestroyed()
        {
            StopAllCoroutines();
            m_invokes.Clear();
            if (m_awoken) MessageMethods.CallIfDefined(this, "OnDestroy");
            EngineLoop.Unregister(this);
        }

        public static void print(object message) => Debug.Log(message);

        // ---- Invoke ----
        public void Invoke(string methodName, float time) => m_invokes.Add(new InvokeTimer { method = methodName, due = Time.time + time, repeat = -1f });
        public void InvokeRepeating(string methodName, float time, float repeatRate) => m_invokes.Add(new InvokeTimer { method = methodName, due = Time.time + time, repeat = repeatRate });
        public void CancelInvoke() => m_invokes.Clear();
        public void CancelInvoke(string methodName) => m_invokes.RemoveAll(i => i.method == methodName);
        public bool IsInvoking() => m_invokes.Count > 0;
        public bool IsInvoking(string methodName) => m_invokes.Any(i => i.method == methodName);

        internal void RunInvokes()
        {
            if (m_invokes.Count == 0 || m_gameObject == null || !m_gameObject.activeInHierarchy) return;
            foreach (var timer in m_invokes.ToArray())
            {
                if (m_destroyed) return;
                if (!m_invokes.Contains(timer) || Time.time < timer.due) continue;
                if (timer.repeat > 0f) timer.due += timer.repeat; else m_invokes.Remove(timer);
                // When the timer's method is not defined on this behaviour, this stub silently
                // drops or reschedules the timer. Unity logs an error that the invoked method
                // couldn't be called.
                MessageMethods.CallIfDefined(this, timer.method);
            }
        }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            // This stub starts the coroutine even when the owning GameObject is inactive. Unity
            // logs an error in that case and returns null.
            var co = new Coroutine(this, routine);
            EngineLoop.StartCoroutine(co);
            return co;
        }
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            foreach (var mi in MessageMethods.Find(GetType(), methodName))
            {
                if (!typeof(IEnumerator).IsAssignableFrom(mi.ReturnType)) continue;
                var ps = mi.GetParameters();
                object[] args = ps.Length == 1 ? new[] { value } : null;
                var co = StartCoroutine((IEnumerator)mi.Invoke(this, args));
                co.m_methodName = methodName;
                return co;
            }
            Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
            return null;
        }
        public void StopCoroutine(IEnumerator routine) => EngineLoop.StopCoroutines(c => c.m_owner == this && c.m_root == routine);
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.m_stopped = true; }
        public void StopCoroutine(string methodName) => EngineLoop.StopCoroutines(c => c.m_owner == this && c.m_methodName == methodName);
        public void StopAllCoroutines() => EngineLoop.StopCoroutines(c => c.m_owner == this);
    }

    public partial class YieldInstruction { }

    /// <summary>A running coroutine; yielding it waits for it to finish.</summary>
    public sealed partial class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_root;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal object m_waitFor;
        internal bool m_stopped, m_done;
        internal string m_methodName;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { m_owner = owner; m_root = routine; m_stack.Push(routine); }
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }
    public sealed partial class WaitForEndOfFrame : YieldInstruction { }
    public sealed partial class WaitForFixedUpdate : YieldInstruction { }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    // ---- attributes ----
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; m_Type2 = requiredComponent3; }
    }
    [AttributeUsage(AttributeTargets.Field)] public sealed partial class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed partial class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed partial class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { componentMenu = menuName; }
        public AddComponentMenu(string menuName, int order) { componentMenu = menuName; componentOrder = order; }
        public string componentMenu { get; }
        public int componentOrder { get; }
    }
    public abstract partial class PropertyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed partial class RangeAttribute : PropertyAttribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed partial class TooltipAttribute : PropertyAttribute
    {
        public readonly string tooltip;
        public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
    }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed partial class HeaderAttribute : PropertyAttribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed partial class MultilineAttribute : PropertyAttribute
    {
        public readonly int lines;
        public MultilineAttribute() { lines = 3; }
        public MultilineAttribute(int lines) { this.lines = lines; }
    }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed partial class TextAreaAttribute : PropertyAttribute
    {
        public readonly int minLines, maxLines;
        public TextAreaAttribute() { minLines = 3; maxLines = 3; }
        public TextAreaAttribute(int minLines, int maxLines) { this.minLines = minLines; this.maxLines = maxLines; }
    }
}
