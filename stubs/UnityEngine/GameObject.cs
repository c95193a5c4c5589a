// Stand-in for the Unity engine (UnityEngine): GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_all = new List<GameObject>();
        internal readonly List<Component> m_components = new List<Component>();
        private Transform m_transform;
        internal bool m_activeSelf = true;
        /// <summary>Blank stand-in for missing art: hands out children and components on demand.</summary>
        internal bool m_placeholder;
        /// <summary>A registered prefab: outside the scene, so it never runs.</summary>
        internal bool m_isAsset;

        /// <summary>
        /// Any string is accepted here, where Unity throws when the tag is not defined in the Tag
        /// Manager.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
            m_transform = rect ? new RectTransform() : new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            s_all.Add(this);
            if (components != null)
            {
                foreach (Type t in components)
                {
                    if (!typeof(Transform).IsAssignableFrom(t))
                    {
                        AddComponent(t);
                    }
                }
            }
        }

        public Transform transform => m_transform;
        public GameObject gameObject => this;
        public bool activeSelf => m_activeSelf;
        public bool activeInHierarchy => m_activeSelf && (m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy);
        internal bool IsLive => !m_destroyed && m_activeSelf && !m_isAsset && (m_transform.m_parent == null || m_transform.m_parent.gameObject.IsLive);

        public void SetActive(bool value)
        {
            if (m_activeSelf == value)
            {
                return;
            }
            bool was = IsLive;
            m_activeSelf = value;
            Lifecycle.LiveChanged(this, was);
        }

        /// <summary>First active object with that name (or root-relative path "a/b").</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split(new[] { '/' }, 2);
            foreach (GameObject go in s_all.ToArray())
            {
                if (go.name == parts[0] && go.IsLive && (parts.Length == 1 || go.m_transform.m_parent == null))
                {
                    if (parts.Length == 1)
                    {
                        return go;
                    }
                    Transform t = go.m_transform.Find(parts[1]);
                    if (t != null && t.gameObject.IsLive)
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type != typeof(RectTransform) || m_transform is RectTransform)
                {
                    return null;
                }
                // Unity replaces a plain Transform by a RectTransform.
                var rt = new RectTransform();
                rt.TakeOver(m_transform);
                m_transform.m_destroyed = true;
                m_components[0] = rt;
                m_transform = rt;
                return rt;
            }
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError("AddComponent: cannot add " + type.Name);
                return null;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (m_placeholder)
            {
                Resources.FillFields(c);
            }
            if (IsLive)
            {
                Lifecycle.Wake(c);
            }
            return c;
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            Lifecycle.s_components.Add(c);
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            // Unlike Unity, which returns null for a missing component, a placeholder object adds
            // a concrete missing type and returns it.
            return m_placeholder && !type.IsInterface && !type.IsAbstract ? AddComponent(type) : null;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(list, includeInactive, true);
            // When nothing is found, a placeholder adds the component to itself, where Unity would
            // return null.
            if (list.Count == 0 && m_placeholder && typeof(Component).IsAssignableFrom(typeof(T)))
            {
                return GetComponent<T>();
            }
            return list.Count > 0 ? list[0] : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(list, includeInactive, false);
            return list.ToArray();
        }

        private void Collect<T>(List<T> list, bool includeInactive, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in m_components)
            {
                if (c is T t)
                {
                    list.Add(t);
                    if (firstOnly)
                    {
                        return;
                    }
                }
            }
            foreach (Transform child in m_transform.m_children)
            {
                child.gameObject.Collect(list, includeInactive, firstOnly);
                if (firstOnly && list.Count > 0)
                {
                    return;
                }
            }
        }

        /// <summary>Copies the hierarchy's objects and components (fields are copied afterwards).</summary>
        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.m_transform is RectTransform ? new[] { typeof(RectTransform) } : null);
            go.m_activeSelf = src.m_activeSelf;
            go.m_placeholder = src.m_placeholder;
            go.tag = src.tag;
            go.layer = src.layer;
            map[src] = go;
            go.m_transform.CopyLocal(src.m_transform);
            map[src.m_transform] = go.m_transform;
            foreach (Component c in src.m_components)
            {
                if (!(c is Transform))
                {
                    var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                    go.Attach(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in src.m_transform.m_children)
            {
                GameObject cc = CloneTree(child.gameObject, map);
                cc.m_transform.m_parent = go.m_transform;
                go.m_transform.m_children.Add(cc.m_transform);
            }
            return go;
        }
    }
}
