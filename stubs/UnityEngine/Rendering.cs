// Stand-in for the game engine (Unity): cameras, renderers, meshes, materials, textures, fonts, animation, particles, colliders. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed partial class Camera : Behaviour
    {
        /// <summary>The first active camera tagged "MainCamera"; with no scene to tag one, else the first active camera.</summary>
        public static Camera main
        {
            get
            {
                Camera[] all = Object.FindObjectsOfType<Camera>();
                // When no camera carries the MainCamera tag, this stub falls back to any camera,
                // whereas Unity returns null.
                return all.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? all.FirstOrDefault();
            }
        }
        /// <summary>
        /// Unity gives the camera that is rendering at that moment, which is null outside
        /// rendering; this stub always gives main.
        /// </summary>
        public static Camera current => main;
        public static Camera[] allCameras => Object.FindObjectsOfType<Camera>();

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = Color.black;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public float aspect => (float)Screen.width / Screen.height;
        /// <summary>
        /// Pixel size here is the whole screen and ignores rect; in Unity pixelWidth and
        /// pixelHeight are scaled by the viewport rect.
        /// </summary>
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>Viewport point (0..1, z = distance) to world, by the camera's pose and perspective.</summary>
        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            Vector3 dir = ViewportDirection(p);
            Transform t = transform;
            return orthographic
                ? t.position + t.rotation * new Vector3((p.x - 0.5f) * 2f * orthographicSize * aspect, (p.y - 0.5f) * 2f * orthographicSize, p.z)
                : t.position + t.rotation * (dir * p.z);
        }
        Vector3 ViewportDirection(Vector3 p)
        {
            float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector3((p.x - 0.5f) * 2f * h * aspect, (p.y - 0.5f) * 2f * h, 1f);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(ScreenToViewportPoint(p));
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / pixelWidth, p.y / pixelHeight, p.z);
        public Vector3 ViewportToScreenPoint(Vector3 p) => new Vector3(p.x * pixelWidth, p.y * pixelHeight, p.z);
        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            Transform t = transform;
            Vector3 local = Quaternion.Inverse(t.rotation) * (w - t.position);
            if (orthographic)
                return new Vector3(local.x / (2f * orthographicSize * aspect) + 0.5f, local.y / (2f * orthographicSize) + 0.5f, local.z);
            float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float z = Math.Abs(local.z) < 1e-6f ? 1e-6f : local.z;
            return new Vector3(local.x / (z * h * aspect) * 0.5f + 0.5f, local.y / (z * h) * 0.5f + 0.5f, local.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 w) => ViewportToScreenPoint(WorldToViewportPoint(w));
        public Ray ViewportPointToRay(Vector3 p)
        {
            Transform t = transform;
            if (orthographic) { Vector3 o = ViewportToWorldPoint(new Vector3(p.x, p.y, 0)); return new Ray(o, t.forward); }
            return new Ray(t.position, t.rotation * ViewportDirection(p));
        }
        public Ray ScreenPointToRay(Vector3 p) => ViewportPointToRay(ScreenToViewportPoint(p));
        /// <summary>
        /// Draws nothing; in Unity this renders the camera at once into its target.
        /// </summary>
        public void Render() { }
    }

    public partial struct Plane
    {
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal.normalized; distance = -Vector3.Dot(normal, inPoint); }
        public float GetDistanceToPoint(Vector3 p) => Vector3.Dot(normal, p) + distance;
        public bool GetSide(Vector3 p) => GetDistanceToPoint(p) > 0f;
    }

    public static partial class GeometryUtility
    {
        /// <summary>The six planes (normals inward) of the camera's view volume: left, right, bottom, top, near, far.</summary>
        public static Plane[] CalculateFrustumPlanes(Camera camera)
        {
            Transform t = camera.transform;
            Vector3 p = t.position, f = t.forward, r = t.right, u = t.up;
            float h = (float)Math.Tan(camera.fieldOfView * 0.5f * Mathf.Deg2Rad), w = h * camera.aspect;
            if (camera.orthographic)
            {
                float oh = camera.orthographicSize, ow = oh * camera.aspect;
                return new[]
                {
                    new Plane(r, p - r * ow), new Plane(-r, p + r * ow), new Plane(u, p - u * oh), new Plane(-u, p + u * oh),
                    new Plane(f, p + f * camera.nearClipPlane), new Plane(-f, p + f * camera.farClipPlane),
                };
            }
            Vector3 dl = f - r * w, dr = f + r * w, db = f - u * h, dt = f + u * h;
            return new[]
            {
                new Plane(Vector3.Cross(u, dl), p), new Plane(Vector3.Cross(dr, u), p),
                new Plane(Vector3.Cross(db, r), p), new Plane(Vector3.Cross(r, dt), p),
                new Plane(f, p + f * camera.nearClipPlane), new Plane(-f, p + f * camera.farClipPlane),
            };
        }
        /// <summary>False only when the box is wholly outside one of the planes.</summary>
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            foreach (var pl in planes)
            {
                Vector3 n = pl.normal, c = bounds.center, e = bounds.extents;
                float reach = Math.Abs(n.x) * e.x + Math.Abs(n.y) * e.y + Math.Abs(n.z) * e.z;
                if (pl.GetDistanceToPoint(c) + reach < 0f) return false;
            }
            return true;
        }
    }

    public static partial class RenderSettings
    {
        public static bool fog { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Color fogColor { get; set; } = Color.gray;
    }

    public partial class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        bool m_instanced;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unity's isVisible is true only while some camera sees the renderer; here it is true
        /// whenever the renderer is enabled and its object is active.
        /// </summary>
        public bool isVisible => enabled && gameObject != null && gameObject.activeInHierarchy;
        /// <summary>
        /// A zero-size box at the transform position; Unity gives the world-space box around the
        /// rendered geometry.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);
        public int sortingOrder { get; set; }

        public Material sharedMaterial
        {
            get => m_materials.Length > 0 ? m_materials[0] : null;
            set { if (m_materials.Length == 0) m_materials = new Material[1]; else m_materials = (Material[])m_materials.Clone(); m_materials[0] = value; }
        }
        public Material[] sharedMaterials { get => (Material[])m_materials.Clone(); set => m_materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        /// <summary>The renderer's own copies of its materials (made on first access, as the engine does).</summary>
        public Material material
        {
            get { MakeInstances(); return m_materials.Length > 0 ? m_materials[0] : null; }
            set => sharedMaterial = value;
        }
        public Material[] materials { get { MakeInstances(); return (Material[])m_materials.Clone(); } set => sharedMaterials = value; }
        void MakeInstances()
        {
            if (m_instanced) return;
            m_instanced = true;
            if (m_materials.Length == 0) m_materials = new[] { new Material(Shader.Find("Standard")) };
            else m_materials = m_materials.Select(m => m == null ? null : new Material(m)).ToArray();
        }
        internal override void ResetForClone() { m_materials = (Material[])m_materials.Clone(); }
    }

    public partial class MeshRenderer : Renderer { }

    public partial class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public sealed partial class MeshFilter : Component
    {
        Mesh m_mesh;
        public Mesh sharedMesh { get => m_mesh; set => m_mesh = value; }
        /// <summary>
        /// Unity's mesh getter gives the renderer its own copy of the shared mesh; this stub
        /// returns the shared mesh itself and creates one only when none is set.
        /// </summary>
        public Mesh mesh { get => m_mesh ?? (m_mesh = new Mesh()); set => m_mesh = value; }
    }

    /// <summary>Keeps its geometry (vertices, colours, uvs, triangles per submesh); nothing is drawn.</summary>
    public sealed partial class Mesh : Object
    {
        List<int[]> m_submeshes = new List<int[]> { new int[0] };
        public Mesh() { name = ""; }
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public Color[] colors { get => colors32.Select(c => (Color)c).ToArray(); set => colors32 = value.Select(c => (Color32)c).ToArray(); }
        public int vertexCount => vertices.Length;
        public int subMeshCount
        {
            get => m_submeshes.Count;
            set { while (m_submeshes.Count < value) m_submeshes.Add(new int[0]); if (value >= 0 && m_submeshes.Count > value) m_submeshes.RemoveRange(value, m_submeshes.Count - value); }
        }
        public int[] triangles
        {
            get => m_submeshes.SelectMany(t => t).ToArray();
            // Indices are not checked against the vertex count; Unity refuses triangles that point
            // to missing vertices.
            set { m_submeshes = new List<int[]> { value ?? new int[0] }; }
        }
        public int[] GetTriangles(int submesh) => (int[])m_submeshes[submesh].Clone();
        public Bounds bounds { get; set; }

        public void Clear() => Clear(true);
        public void Clear(bool keepVertexLayout)
        {
            vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors32 = new Color32[0];
            m_submeshes = new List<int[]> { new int[0] };
        }
        public void SetVertices(List<Vector3> inVertices) => vertices = inVertices.ToArray();
        public void SetColors(List<Color32> inColors) => colors32 = inColors.ToArray();
        public void SetColors(List<Color> inColors) => colors = inColors.ToArray();
        /// <summary>
        /// Only channel 0 is kept; Unity stores the other UV channels as well.
        /// </summary>
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) uv = uvs.ToArray(); }
        public void SetTriangles(int[] tris, int submesh)
        {
            if (submesh < 0 || submesh >= m_submeshes.Count) throw new IndexOutOfRangeException("submesh index out of range");
            // Bounds are not recalculated here, unlike Unity's SetTriangles, which recalculates
            // them by default.
            m_submeshes[submesh] = (int[])tris.Clone();
        }
        public void SetTriangles(List<int> tris, int submesh) => SetTriangles(tris.ToArray(), submesh);

        /// <summary>Merges the meshes into this one as a single submesh, each placed by its matrix.</summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            var verts = new List<Vector3>(); var uvs = new List<Vector2>(); var cols = new List<Color32>(); var tris = new List<int>();
            foreach (var ci in combine)
            {
                if (ci.mesh == null) continue;
                int offset = verts.Count;
                verts.AddRange(ci.mesh.vertices.Select(v => ci.transform.MultiplyPoint3x4(v)));
                uvs.AddRange(ci.mesh.uv.Length == ci.mesh.vertexCount ? ci.mesh.uv : new Vector2[ci.mesh.vertexCount]);
                cols.AddRange(ci.mesh.colors32.Length == ci.mesh.vertexCount ? ci.mesh.colors32 : Enumerable.Repeat((Color32)Color.white, ci.mesh.vertexCount));
                tris.AddRange((ci.subMeshIndex < ci.mesh.subMeshCount ? ci.mesh.m_submeshes[ci.subMeshIndex] : new int[0]).Select(i => i + offset));
            }
            // Normals are cleared and not rebuilt from the parts; Unity carries each part's
            // normals into the combined mesh.
            Clear();
            vertices = verts.ToArray(); uv = uvs.ToArray(); colors32 = cols.ToArray(); triangles = tris.ToArray();
            RecalculateBounds();
        }
        /// <summary>
        /// Every normal is set to zero; Unity computes normals from the triangles.
        /// </summary>
        public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(vertices[0], Vector3.zero);
            foreach (var v in vertices) b.Encapsulate(v);
            bounds = b;
        }
        internal override Object CloneAsset()
        {
            var m = (Mesh)base.CloneAsset();
            m.m_submeshes = m_submeshes.Select(t => (int[])t.Clone()).ToList();
            return m;
        }
    }

    public partial struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed partial class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        Shader() { }
        /// <summary>Any name gives a (named, blank) shader.</summary>
        public static Shader Find(string name)
        {
            if (name == null) return null;
            // Unity returns null for a shader name it cannot find; this stub creates a blank
            // shader for any name.
            if (!s_shaders.TryGetValue(name, out var s) || !s) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    /// <summary>Holds the values set on it; nothing is drawn.</summary>
    public partial class Material : Object
    {
        Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; name = ""; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name;
            m_props = new Dictionary<string, object>(source.m_props);
            renderQueue = source.renderQueue;
        }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }

        T Get<T>(string key, T def) => m_props.TryGetValue(key, out var v) && v is T t ? t : def;
        public void SetColor(string n, Color c) => m_props[n] = c;
        public Color GetColor(string n) => Get(n, n == "_Color" ? Color.white : Color.clear);
        public void SetFloat(string n, float f) => m_props[n] = f;
        public float GetFloat(string n) => Get(n, 0f);
        public void SetTexture(string n, Texture t) => m_props[n] = t;
        public Texture GetTexture(string n) => Get<Texture>(n, null);
        public void SetTextureOffset(string n, Vector2 v) => m_props[n + "_ST_offset"] = v;
        public Vector2 GetTextureOffset(string n) => Get(n + "_ST_offset", Vector2.zero);
        public void SetTextureScale(string n, Vector2 v) => m_props[n + "_ST_scale"] = v;
        public Vector2 GetTextureScale(string n) => Get(n + "_ST_scale", Vector2.one);
        internal override Object CloneAsset() { var m = new Material(this); return m; }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

    public partial class Texture : Object
    {
        protected int m_width, m_height;
        public virtual int width { get => m_width; set => m_width = value; }
        public virtual int height { get => m_height; set => m_height = value; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
    }

    /// <summary>Keeps its pixels in memory.</summary>
    public sealed partial class Texture2D : Texture
    {
        Color32[] m_pixels;
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_width = Math.Max(0, width); m_height = Math.Max(0, height);
            this.format = format;
            m_pixels = new Color32[m_width * m_height];
            name = "";
        }
        public TextureFormat format { get; private set; }

        /// <summary>Nothing is drawn, so the screen reads as black.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++)
                    if (destX + x < m_width && destY + y < m_height) m_pixels[(destY + y) * m_width + destX + x] = new Color32(0, 0, 0, 255);
        }

        /// <summary>
        /// Out-of-range coordinates are always clamped; Unity clamps or repeats them according to
        /// wrapMode.
        /// </summary>
        public Color GetPixel(int x, int y) => m_pixels.Length == 0 ? Color.clear : (Color)m_pixels[Mathf.Clamp(y, 0, m_height - 1) * m_width + Mathf.Clamp(x, 0, m_width - 1)];
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < m_width && y < m_height) m_pixels[y * m_width + x] = c; }
        public Color[] GetPixels() => m_pixels.Select(p => (Color)p).ToArray();
        /// <summary>The block of pixels; parts outside the texture read as clear.</summary>
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[Math.Max(0, blockWidth) * Math.Max(0, blockHeight)];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++)
                {
                    int px = x + i, py = y + j;
                    r[j * blockWidth + i] = px >= 0 && py >= 0 && px < m_width && py < m_height ? (Color)m_pixels[py * m_width + px] : Color.clear;
                }
            return r;
        }
        public void SetPixels(Color[] colors) { for (int i = 0; i < Math.Min(colors.Length, m_pixels.Length); i++) m_pixels[i] = colors[i]; }
        public Color32[] GetPixels32() => (Color32[])m_pixels.Clone();
        public void SetPixels32(Color32[] colors) { for (int i = 0; i < Math.Min(colors.Length, m_pixels.Length); i++) m_pixels[i] = colors[i]; }
        /// <summary>
        /// Does nothing because pixels are only kept in memory; in Unity, Apply uploads the changed
        /// pixels to the GPU.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        internal override Object CloneAsset()
        {
            var t = (Texture2D)base.CloneAsset();
            t.m_pixels = (Color32[])m_pixels.Clone();
            return t;
        }
    }

    public sealed partial class Font : Object
    {
        public Font() { name = ""; }
        public Font(string name) { this.name = name; }
        public Material material { get; set; }
        public bool dynamic => true;
    }

    public partial class AnimationState
    {
        public string name { get; internal set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float length { get; set; }
        public float normalizedTime { get; set; }
        public bool enabled { get; set; }
        public int layer { get; set; }
        public float weight { get; set; }
        public WrapMode wrapMode { get; set; }
    }
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public sealed partial class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    /// <summary>Remembers which clip plays; time does not move it.</summary>
    public sealed partial class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> m_states = new Dictionary<string, AnimationState>();
        string m_playing;
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool isPlaying => m_playing != null;
        public AnimationState this[string n] => State(n);
        AnimationState State(string n)
        {
            if (n == null) return null;
            if (!m_states.TryGetValue(n, out var s)) m_states[n] = s = new AnimationState { name = n };
            return s;
        }
        public bool Play() => Play(clip != null ? clip.name : "");
        public bool Play(PlayMode mode) => Play();
        /// <summary>
        /// Any name is accepted and given a state, and the result is always true; Unity returns
        /// false for a clip the component does not hold.
        /// </summary>
        public bool Play(string animation) { m_playing = animation; State(animation).enabled = true; return true; }
        public bool Play(string animation, PlayMode mode) => Play(animation);
        public void CrossFade(string animation) => Play(animation);
        public void CrossFade(string animation, float fadeLength) => Play(animation);
        /// <summary>Clips here have no length: the queued one starts at once unless the current one loops.</summary>
        public AnimationState PlayQueued(string animation)
        {
            if (m_playing == null || State(m_playing).wrapMode != WrapMode.Loop) Play(animation);
            return State(animation);
        }
        public void Stop() { m_playing = null; }
        public void Stop(string animation) { if (m_playing == animation) m_playing = null; }
        public bool IsPlaying(string animation) => m_playing == animation;
        public IEnumerator GetEnumerator() => m_states.Values.ToList().GetEnumerator();
    }

    /// <summary>Keeps parameters and the last trigger/state asked for.</summary>
    public partial class Animator : Behaviour
    {
        readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
        public float speed { get; set; } = 1f;
        public void SetBool(string n, bool v) => m_params[n] = v;
        public bool GetBool(string n) => m_params.TryGetValue(n, out var v) && v is bool b && b;
        /// <summary>
        /// The trigger stays set; Unity resets a trigger once a transition uses it.
        /// </summary>
        public void SetTrigger(string n) => m_params[n] = true;
        public void Play(string stateName) => m_params["__state"] = stateName;
        public void Play(string stateName, int layer) => Play(stateName);
        public void Play(string stateName, int layer, float normalizedTime) => Play(stateName);
        /// <summary>Ready as soon as it is active (there is no controller to load).</summary>
        public bool isInitialized => isActiveAndEnabled;
        readonly List<string> m_layers = new List<string> { "Base Layer" };
        /// <summary>Layer index by name; layers are numbered in the order first asked for.</summary>
        public int GetLayerIndex(string layerName)
        {
            int i = m_layers.IndexOf(layerName);
            if (i < 0) { m_layers.Add(layerName); i = m_layers.Count - 1; }
            return i;
        }
        /// <summary>The state last asked for by Play, at its start.</summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo(m_params.TryGetValue("__state", out var st) ? (string)st : "", 0f);
    }

    public partial struct AnimatorStateInfo
    {
        readonly string m_name;
        readonly float m_normalizedTime;
        internal AnimatorStateInfo(string stateName, float normalizedTime) { m_name = stateName; m_normalizedTime = normalizedTime; }
        public bool IsName(string n) => n == m_name || (m_name != null && n != null && n.EndsWith("." + m_name));
        public float normalizedTime => m_normalizedTime;
    }

    /// <summary>Plays nothing; remembers whether it was told to play.</summary>
    public sealed partial class ParticleSystem : Component
    {
        bool m_playing;
        public bool isPlaying => m_playing;
        public bool isStopped => !m_playing;
        public bool loop { get; set; }
        public Color startColor { get; set; } = Color.white;
        public float startLifetime { get; set; } = 1f;
        public int particleCount => 0;
        internal Mesh m_shapeMesh;
        public ShapeModule shape => new ShapeModule(this);

        public partial struct ShapeModule
        {
            readonly ParticleSystem m_owner;
            internal ShapeModule(ParticleSystem owner) { m_owner = owner; }
            public Mesh mesh { get => m_owner.m_shapeMesh; set => m_owner.m_shapeMesh = value; }
        }
        public void Play() => m_playing = true;
        public void Play(bool withChildren) => m_playing = true;
        public void Stop() => m_playing = false;
        public void Stop(bool withChildren) => m_playing = false;
        public void Clear() { }
        public void Emit(int count) { }
    }

    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// A zero-size box at the transform position; Unity gives the world-space box around the
        /// collider's shape.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);

        /// <summary>
        /// Unless a subclass overrides this, Raycast never hits the collider; in Unity every
        /// collider shape can be hit.
        /// </summary>
        internal virtual bool LocalRaycast(Ray localRay, out float distance) { distance = 0; return false; }

        /// <summary>Ray against this collider's shape (placed by its transform), up to maxDistance.</summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            if (!enabled || gameObject == null || !gameObject.activeInHierarchy) return false;
            Transform t = transform;
            Vector3 o = t.InverseTransformPoint(ray.origin);
            Vector3 far = t.InverseTransformPoint(ray.GetPoint(1f));
            if (!LocalRaycast(new Ray(o, far - o), out float localDist)) return false;
            Vector3 localHit = o + (far - o).normalized * localDist;
            Vector3 worldHit = t.TransformPoint(localHit);
            float d = Vector3.Distance(ray.origin, worldHit);
            if (d > maxDistance) return false;
            // The normal here points back along the ray; Unity gives the normal of the surface
            // that was hit.
            hitInfo = new RaycastHit { point = worldHit, distance = d, collider = this, normal = -ray.direction };
            return true;
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override bool LocalRaycast(Ray localRay, out float distance) => new Bounds(center, size).IntersectRay(localRay, out distance);
    }

    public partial struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider != null ? collider.transform : null;
    }
}
