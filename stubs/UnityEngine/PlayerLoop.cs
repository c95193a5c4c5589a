// Stand-in for the Unity engine (UnityEngine): the player loop that runs the script lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Stand-in only: the host drives frames through this class.</summary>
    public static class PlayerLoop
    {
        /// <summary>Runs one frame: Start, Update, coroutines, LateUpdate, then deferred Destroy.</summary>
        public static void Step(float deltaTime)
        {
            Time.Advance(deltaTime);
            Input.BeginFrame();
            Lifecycle.ProcessDestroys();
            Lifecycle.RunStarts();
            // Step sends no FixedUpdate. Unity calls it on its fixed timestep, zero or more times
            // per frame, before Update.
            Lifecycle.SendToStarted("Update");
            Lifecycle.RunCoroutines();
            Lifecycle.SendToStarted("LateUpdate");
            Lifecycle.ProcessDestroys();
        }

        public static void ApplicationPause(bool paused) => Lifecycle.SendToLive("OnApplicationPause", paused);

        public static void ApplicationQuit() => Lifecycle.SendToLive("OnApplicationQuit", null);

        /// <summary>Destroys every object and clears Time, Input and Resources registrations.</summary>
        public static void Reset()
        {
            // OnDestroy handlers may make new objects: go round until none is left.
            for (int pass = 0; pass < 10 && GameObject.s_all.Count > 0; pass++)
            {
                foreach (GameObject go in GameObject.s_all.ToArray())
                {
                    if (go.transform.m_parent == null)
                    {
                        Lifecycle.DestroyNow(go);
                    }
                }
            }
            GameObject.s_all.Clear();
            Lifecycle.s_components.Clear();
            Lifecycle.s_coroutines.Clear();
            Lifecycle.s_pendingDestroy.Clear();
            Time.Reset();
            Input.Reset();
            Resources.Reset();
        }
    }

    internal static class Lifecycle
    {
        internal static readonly List<Component> s_components = new List<Component>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, float>> s_pendingDestroy = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        private static MethodInfo FindMethod(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            if (s_methods.TryGetValue(key, out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; found == null && t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsAbstract)
                    {
                        found = m;
                        break;
                    }
                }
            }
            s_methods[key] = found;
            return found;
        }

        /// <summary>Calls a message on a component; a returned IEnumerator runs as a coroutine.
        /// Exceptions are logged, as Unity does, and the frame goes on.</summary>
        internal static void Send(Component c, string message, object arg = null)
        {
            MethodInfo m = FindMethod(c.GetType(), message);
            if (m == null)
            {
                return;
            }
            try
            {
                object r = m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (r is IEnumerator e && c is MonoBehaviour mb && mb.m_gameObject.IsLive)
                {
                    mb.StartCoroutine(e);
                }
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
            }
        }

        /// <summary>Awake (once) and OnEnable for a component on a live object.</summary>
        internal static void Wake(Component c)
        {
            if (!c.m_awoken)
            {
                c.m_awoken = true;
                Send(c, "Awake");
            }
            if (!c.m_destroyed && !c.m_enableCalled && c.m_gameObject.IsLive)
            {
                c.m_enableCalled = true;
                Send(c, "OnEnable");
            }
        }

        internal static void Disable(Component c)
        {
            if (c.m_enableCalled)
            {
                c.m_enableCalled = false;
                Send(c, "OnDisable");
            }
        }

        internal static void LiveChanged(GameObject go, bool wasLive)
        {
            bool now = go.IsLive;
            if (now && !wasLive)
            {
                Activate(go);
            }
            else if (!now && wasLive)
            {
                Deactivate(go);
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                if (go.IsLive && !c.m_destroyed)
                {
                    Wake(c);
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                if (child.gameObject.IsLive)
                {
                    Activate(child.gameObject);
                }
            }
        }

        private static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_components.ToArray())
            {
                Disable(c);
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                }
            }
            foreach (Transform child in go.transform.m_children.ToArray())
            {
                if (child.gameObject.m_activeSelf)
                {
                    Deactivate(child.gameObject);
                }
            }
        }

        private static bool Runs(Component c) => !c.m_destroyed && c.m_gameObject.IsLive;

        internal static void RunStarts()
        {
            for (int pass = 0; pass < 100; pass++)
            {
                bool any = false;
                foreach (Component c in s_components.ToArray())
                {
                    if (!c.m_started && c.m_awoken && Runs(c))
                    {
                        any = true;
                        c.m_started = true;
                        Send(c, "Start");
                    }
                }
                if (!any)
                {
                    return;
                }
            }
        }

        internal static void SendToStarted(string message)
        {
            foreach (Component c in s_components.ToArray())
            {
                if (c.m_started && Runs(c))
                {
                    Send(c, message);
                }
            }
        }

        internal static void SendToLive(string message, object arg)
        {
            foreach (Component c in s_components.ToArray())
            {
                if (c.m_awoken && Runs(c))
                {
                    Send(c, message, arg);
                }
            }
        }

        internal static void RunCoroutines()
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_done || Time.frameCount < c.m_resumeFrame || Time.time < c.m_waitUntil)
                {
                    continue;
                }
                if (c.m_owner.m_destroyed || !c.m_owner.m_gameObject.IsLive)
                {
                    c.m_done = true;
                    continue;
                }
                Advance(c);
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        /// <summary>Runs a coroutine up to its next yield.</summary>
        internal static void Advance(Coroutine c)
        {
            c.m_waitUntil = 0f;
            c.m_resumeFrame = Time.frameCount + 1;
            while (!c.m_done)
            {
                IEnumerator top = c.m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    c.m_done = true;
                    return;
                }
                if (!more)
                {
                    c.m_stack.Pop();
                    c.m_done = c.m_stack.Count == 0;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    c.m_stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds w)
                {
                    c.m_waitUntil = Time.time + w.m_seconds;
                }
                // Any other yielded value, null included, resumes the coroutine on the next frame
                // after Update. Unity gives its other yield instructions, such as waiting for the
                // end of the frame or for the next fixed step, their own timing.
                return;
            }
        }

        internal static void ProcessDestroys()
        {
            var due = new List<Object>();
            foreach (KeyValuePair<Object, float> p in s_pendingDestroy)
            {
                if (p.Value <= Time.time)
                {
                    due.Add(p.Key);
                }
            }
            s_pendingDestroy.RemoveAll(p => p.Value <= Time.time);
            foreach (Object o in due)
            {
                DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            if (obj is GameObject go)
            {
                var all = new List<GameObject>();
                CollectTree(go, all);
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.m_components.ToArray())
                    {
                        Disable(c);
                    }
                }
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.m_components.ToArray())
                    {
                        if (c.m_awoken && !c.m_destroyed)
                        {
                            Send(c, "OnDestroy");
                        }
                    }
                }
                if (go.transform.m_parent != null)
                {
                    RemoveRef(go.transform.m_parent.m_children, go.transform);
                }
                go.transform.m_parent = null;
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.m_components)
                    {
                        Forget(c);
                    }
                    g.m_destroyed = true;
                    RemoveRef(GameObject.s_all, g);
                }
            }
            else if (obj is Component comp)
            {
                if (comp is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted.");
                    return;
                }
                Disable(comp);
                if (comp.m_awoken)
                {
                    Send(comp, "OnDestroy");
                }
                RemoveRef(comp.m_gameObject.m_components, comp);
                Forget(comp);
            }
            else
            {
                obj.m_destroyed = true;
            }
        }

        /// <summary>Removes by reference: a destroyed object equals every other destroyed one.</summary>
        internal static void RemoveRef<T>(List<T> list, T item) where T : class
        {
            int i = IndexOfRef(list, item);
            if (i >= 0)
            {
                list.RemoveAt(i);
            }
        }

        internal static int IndexOfRef<T>(List<T> list, T item) where T : class => list.FindIndex(x => ReferenceEquals(x, item));

        private static void CollectTree(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform.m_children)
            {
                CollectTree(child.gameObject, all);
            }
        }

        private static void Forget(Component c)
        {
            c.m_destroyed = true;
            RemoveRef(s_components, c);
            if (c is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
            }
        }
    }
}
