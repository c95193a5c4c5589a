// Stand-in for the Unity engine (UnityEngine): Resources, with blank placeholders for missing art.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>();
        private static readonly Dictionary<string, Object> s_placeholders = new Dictionary<string, Object>();
        private static int s_fillDepth;

        /// <summary>Stand-in only: makes an asset loadable under a path. A GameObject becomes a prefab:
        /// it leaves the scene (build it inactive so its scripts never wake).</summary>
        public static void Register(string path, Object asset)
        {
            s_assets[path] = asset;
            if (asset is GameObject go)
            {
                go.m_isAsset = true;
            }
        }

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path) => Load(path, typeof(Object));

        /// <summary>The registered asset, or else a blank placeholder (kept, so a path always gives the same one).</summary>
        public static Object Load(string path, Type type)
        {
            if (s_assets.TryGetValue(path, out Object asset) && asset != null)
            {
                if (type.IsInstanceOfType(asset))
                {
                    return asset;
                }
                return asset is GameObject g && typeof(Component).IsAssignableFrom(type) ? g.GetComponent(type) : null;
            }
            string key = type.FullName + ":" + path;
            if (s_placeholders.TryGetValue(key, out Object found) && found != null)
            {
                return found;
            }
            Object made;
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = CreatePlaceholder(path.Substring(path.LastIndexOf('/') + 1));
                go.m_isAsset = true;
                made = type == typeof(Object) || type == typeof(GameObject) ? go : (Object)go.GetComponent(type);
            }
            else if (!type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                made = (Object)Activator.CreateInstance(type);
                made.name = path;
            }
            else
            {
                return null;
            }
            s_placeholders[key] = made;
            return made;
        }

        internal static GameObject CreatePlaceholder(string name)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.m_placeholder = true;
            return go;
        }

        internal static Transform PlaceholderChild(Transform parent, string name)
        {
            Transform t = CreatePlaceholder(name).transform;
            t.SetParent(parent, false);
            return t;
        }

        /// <summary>A component added to a placeholder gets its null serialized fields filled: a
        /// descendant named after the field carrying the component (or the child itself for GameObject),
        /// placeholder sprites, empty arrays and lists.</summary>
        internal static void FillFields(Component c)
        {
            if (s_fillDepth > 8)
            {
                return;
            }
            s_fillDepth++;
            try
            {
                foreach (FieldInfo f in Serializer.Fields(c.GetType()))
                {
                    Type ft = f.FieldType;
                    object v = f.GetValue(c);
                    if (v is Object o ? o != null : v != null)
                    {
                        continue;
                    }
                    if (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract))
                    {
                        // Each under a blank group of its own, as widgets sit in a prefab, so that
                        // hiding a widget's parent hides that widget alone.
                        Transform child = c.transform.Find(f.Name + "Group/" + f.Name);
                        f.SetValue(c, ft == typeof(GameObject) ? child.gameObject : (object)child.gameObject.GetComponent(ft));
                    }
                    else if (ft == typeof(Sprite))
                    {
                        f.SetValue(c, new Sprite { name = f.Name });
                    }
                    else if (ft == typeof(Sprite[]))
                    {
                        var sprites = new Sprite[8];
                        for (int i = 0; i < sprites.Length; i++)
                        {
                            sprites[i] = new Sprite { name = f.Name + i };
                        }
                        f.SetValue(c, sprites);
                    }
                    else if (ft.IsArray)
                    {
                        f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    }
                    else if (typeof(IList).IsAssignableFrom(ft))
                    {
                        f.SetValue(c, Activator.CreateInstance(ft));
                    }
                }
            }
            finally
            {
                s_fillDepth--;
            }
        }

        internal static void Reset()
        {
            s_assets.Clear();
            s_placeholders.Clear();
        }
    }
}
