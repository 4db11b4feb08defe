// Stand-in for the game engine (Unity): Transform, the object tree with local and world placement.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal List<Transform> m_children = new List<Transform>();
        Vector3 m_localPosition = Vector3.zero;
        Quaternion m_localRotation = Quaternion.identity;
        Vector3 m_localScale = Vector3.one;

        internal Transform() { }

        internal override void ResetForClone() { m_children = new List<Transform>(); m_parent = null; }
        internal Transform[] ChildrenSnapshot() => m_children.ToArray();

        // ---- hierarchy ----
        public Transform parent { get => m_parent; set => SetParent(value, true); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent) return;
            if (p != null && p.IsChildOf(this)) { Debug.LogError("Cannot make a transform a child of itself or its descendant."); return; }
            Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            // Unity refuses to reparent a transform that belongs to a prefab asset and logs an
            // error, but this stub clears the asset flag and carries on, so the object becomes
            // part of the scene.
            gameObject.m_isAsset = false; // an asset placed into the scene becomes a scene object

            if (m_parent != null) m_parent.m_children.Remove(this); else GameObject.Roots.Remove(gameObject);
            m_parent = p;
            if (p != null) p.m_children.Add(this); else GameObject.Roots.Add(gameObject);

            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                m_localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            bool isActive = gameObject.activeInHierarchy;
            if (wasActive != isActive) gameObject.RaiseActivation(isActive);
        }
        static float Div(float a, float b) => Math.Abs(b) < 1e-12f ? a : a / b;

        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount => m_children.Count;
        public Transform GetChild(int index) => m_children[index];
        /// <summary>
        /// The loop walks over a copy of the child list taken when it starts, so children added,
        /// removed or reparented during a foreach do not change what is visited. Unity's enumerator
        /// reads the live children by index, so the same changes can make it skip or repeat
        /// children there.
        /// </summary>
        public IEnumerator GetEnumerator() => ChildrenSnapshot().GetEnumerator();

        /// <summary>Child by name, or descendant by path "a/b".</summary>
        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                t = t.FindChild(part, false);
                if (t == null) return null;
            }
            return t;
        }
        /// <summary>Same as Find (the engine's older name).</summary>
        public Transform FindChild(string n) => Find(n);
        internal Transform FindChild(string childName, bool _)
        {
            foreach (var c in m_children) if (c.gameObject.name == childName) return c;
            return null;
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.m_parent) if (t == p) return true;
            return false;
        }
        public int GetSiblingIndex() => m_parent != null ? m_parent.m_children.IndexOf(this) : GameObject.Roots.IndexOf(gameObject);
        public void SetSiblingIndex(int index)
        {
            if (m_parent != null)
            {
                var list = m_parent.m_children; list.Remove(this);
                list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
            }
            else
            {
                var list = GameObject.Roots; list.Remove(gameObject);
                list.Insert(Math.Max(0, Math.Min(index, list.Count)), gameObject);
            }
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public void DetachChildren() { foreach (var c in ChildrenSnapshot()) c.SetParent(null, true); }

        // ---- local placement ----
        public Vector3 localPosition { get => m_localPosition; set => m_localPosition = value; }
        public Quaternion localRotation { get => m_localRotation; set => m_localRotation = Quaternion.Normalize(value); }
        public Vector3 localScale { get => m_localScale; set => m_localScale = value; }
        public Vector3 localEulerAngles { get => m_localRotation.eulerAngles; set => m_localRotation = Quaternion.Euler(value); }

        // ---- world placement (from the parent chain) ----
        public Vector3 position
        {
            get => m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition);
            set => m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation;
            set => localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        /// <summary>
        /// This stub multiplies the parent's and the local scale per axis and ignores rotation.
        /// Unity derives lossy scale from the whole world transform, so the two agree only when no
        /// rotated ancestor has non-uniform scale. For example, a parent scaled (2,1,1) with a
        /// child turned 90° about z gives (2,1,1) here, but about (1,2,1) in Unity.
        /// </summary>
        public Vector3 lossyScale => m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);

        public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
        public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 local = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
                return m_parent == null ? local : m_parent.localToWorldMatrix * local;
            }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 inParent = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, p);
            return m_parent == null ? inParent : m_parent.TransformPoint(inParent);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = m_parent == null ? p : m_parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(m_localRotation) * (inParent - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;

        public void Translate(Vector3 translation) => Translate(translation, Space.Self);
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : TransformDirection(translation);
        }
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
        public void Translate(float x, float y, float z, Space relativeTo) => Translate(new Vector3(x, y, z), relativeTo);

        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = m_localRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z), Space.Self);
        public void Rotate(float x, float y, float z, Space relativeTo) => Rotate(new Vector3(x, y, z), relativeTo);
        public void Rotate(Vector3 axis, float angle) => Rotate(axis, angle, Space.Self);
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Transform target) { if (target != null) LookAt(target.position, Vector3.up); }
        public void LookAt(Transform target, Vector3 worldUp) { if (target != null) LookAt(target.position, worldUp); }
        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp);
        }
    }
}
