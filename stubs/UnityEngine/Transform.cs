// Stand-in for the Unity engine (UnityEngine): Transform and RectTransform with a parent/child tree.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a parent/child tree of local position, rotation and scale, and works out each world
    /// value on every read by walking up through the parents. Objects flagged as placeholders also
    /// create the children that are asked of them.
    /// </summary>
    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        private Vector3 m_localPosition;
        private Quaternion m_localRotation = Quaternion.identity;
        private Vector3 m_localScale = Vector3.one;
        private Vector3? m_eulerHint;

        internal Transform() { }

        public Vector3 localPosition
        {
            get => m_localPosition;
            set => m_localPosition = value;
        }

        public Quaternion localRotation
        {
            get => m_localRotation;
            set { m_localRotation = value; m_eulerHint = null; }
        }

        public Vector3 localScale
        {
            get => m_localScale;
            set => m_localScale = value;
        }

        /// <summary>Returns the angles last set (normalised to 0..360), as Unity does.</summary>
        public Vector3 localEulerAngles
        {
            get
            {
                if (m_eulerHint.HasValue)
                {
                    Vector3 e = m_eulerHint.Value;
                    return new Vector3(Mathf.Repeat(e.x, 360f), Mathf.Repeat(e.y, 360f), Mathf.Repeat(e.z, 360f));
                }
                return m_localRotation.eulerAngles;
            }
            set { m_localRotation = Quaternion.Euler(value); m_eulerHint = value; }
        }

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

        public Vector3 lossyScale => m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);
        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, p);
            return m_parent == null ? v : m_parent.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_parent != null)
            {
                p = m_parent.InverseTransformPoint(p);
            }
            Vector3 v = Quaternion.Inverse(m_localRotation) * (p - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }

        private static float Div(float a, float b) => b == 0f ? 0f : a / b;

        public void LookAt(Transform target) => LookAt(target.position);

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0f)
            {
                rotation = Quaternion.LookRotation(dir, Vector3.up);
            }
        }

        public Transform parent => m_parent;
        public int childCount => m_children.Count;

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            for (Transform t = p; t != null; t = t.m_parent)
            {
                if (t == this)
                {
                    Debug.LogError("SetParent: " + name + " cannot become a child of itself");
                    return;
                }
            }
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            bool was = gameObject.IsLive;
            if (m_parent != null)
            {
                Lifecycle.RemoveRef(m_parent.m_children, this);
            }
            m_parent = p;
            p?.m_children.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                m_localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            Lifecycle.LiveChanged(gameObject, was);
        }

        /// <summary>Child by name or path "a/b"; a placeholder hands out (and keeps) a blank child.</summary>
        public Transform Find(string n)
        {
            Transform cur = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0)
                {
                    continue;
                }
                Transform next = null;
                foreach (Transform child in cur.m_children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    // Unity's Find returns null for a missing child. Here a placeholder instead
                    // creates a child under that name, so a later Find of the same path returns
                    // that same child.
                    if (!cur.gameObject.m_placeholder)
                    {
                        return null;
                    }
                    next = Resources.PlaceholderChild(cur, part);
                }
                cur = next;
            }
            return cur;
        }

        public Transform GetChild(int index)
        {
            // Unity throws for any index at or past childCount. A placeholder here instead adds
            // blank children, named by their index, until the index exists: GetChild(2) on an
            // empty placeholder adds "0", "1" and "2" and returns "2".
            while (gameObject.m_placeholder && index >= m_children.Count)
            {
                Resources.PlaceholderChild(this, m_children.Count.ToString());
            }
            if (index < 0 || index >= m_children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return m_children[index];
        }

        public void SetSiblingIndex(int index)
        {
            if (m_parent == null)
            {
                return;
            }
            List<Transform> list = m_parent.m_children;
            Lifecycle.RemoveRef(list, this);
            list.Insert(Mathf.Clamp(index, 0, list.Count), this);
        }

        internal void CopyLocal(Transform src)
        {
            m_localPosition = src.m_localPosition;
            m_localRotation = src.m_localRotation;
            m_localScale = src.m_localScale;
            m_eulerHint = src.m_eulerHint;
        }

        /// <summary>Takes the place of another transform in the tree (AddComponent&lt;RectTransform&gt;).</summary>
        internal void TakeOver(Transform old)
        {
            CopyLocal(old);
            m_gameObject = old.m_gameObject;
            m_parent = old.m_parent;
            if (m_parent != null)
            {
                m_parent.m_children[Lifecycle.IndexOfRef(m_parent.m_children, old)] = this;
            }
            foreach (Transform child in old.m_children)
            {
                child.m_parent = this;
                m_children.Add(child);
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        /// <summary>Anchors are taken as centred: the anchored position is the local position.</summary>
        public Vector3 anchoredPosition3D
        {
            get => localPosition;
            set => localPosition = value;
        }
    }
}
