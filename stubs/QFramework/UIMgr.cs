// Stand-in for QFramework's UI layer: the panel manager and its UI root.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QFramework
{
    /// <summary>Draw layers; each is a child of "UIRoot" named after the level, later ones on top.</summary>
    public enum UILevel
    {
        Common,
        Toast,
        Forward,
    }

    /// <summary>
    /// Opens panels under the GameObject "UIRoot", which holds one child per UILevel (named after
    /// the level; open panels are its children, named after their class) and a child "UICamera"
    /// carrying the UI Camera. The root is built on first use and again after it was destroyed.
    /// </summary>
    public static class UIMgr
    {
        private static readonly Dictionary<Type, UIPanel> s_openPanels = new Dictionary<Type, UIPanel>();
        private static GameObject s_root;
        private static Camera s_camera;

        public static Camera Camera
        {
            get
            {
                EnsureRoot();
                return s_camera;
            }
        }

        public static T OpenPanel<T>() where T : UIPanel
        {
            return OpenPanel<T>(UILevel.Common, null);
        }

        public static T OpenPanel<T>(IUIData data) where T : UIPanel
        {
            return OpenPanel<T>(UILevel.Common, data);
        }

        /// <summary>
        /// A new panel is a placeholder object (its prefab is missing) carrying T; it runs OnInit
        /// and RegisterUIEvent once. Every open, a repeat one included, then runs OnOpen and OnShow.
        /// </summary>
        public static T OpenPanel<T>(UILevel level, IUIData data) where T : UIPanel
        {
            T panel = GetPanel<T>();
            if (panel == null)
            {
                EnsureRoot();
                GameObject go = Resources.CreatePlaceholder(typeof(T).Name);
                go.transform.SetParent(s_root.transform.Find(level.ToString()), false);
                panel = go.AddComponent<T>();
                s_openPanels[typeof(T)] = panel;
                panel.Init(data);
            }
            panel.OpenAndShow(data);
            return panel;
        }

        /// <summary>The open panel of type T, or null.</summary>
        public static T GetPanel<T>() where T : UIPanel
        {
            UIPanel panel;
            if (s_openPanels.TryGetValue(typeof(T), out panel) && panel != null)
            {
                return (T)panel;
            }
            s_openPanels.Remove(typeof(T));
            return null;
        }

        internal static void Forget(UIPanel panel)
        {
            UIPanel open;
            if (s_openPanels.TryGetValue(panel.GetType(), out open) && ReferenceEquals(open, panel))
            {
                s_openPanels.Remove(panel.GetType());
            }
        }

        private static void EnsureRoot()
        {
            if (s_root != null)
            {
                return;
            }
            s_openPanels.Clear();
            s_root = new GameObject("UIRoot");
            foreach (UILevel level in Enum.GetValues(typeof(UILevel)))
            {
                new GameObject(level.ToString()).transform.SetParent(s_root.transform, false);
            }
            GameObject cameraGo = new GameObject("UICamera");
            cameraGo.transform.SetParent(s_root.transform, false);
            s_camera = cameraGo.AddComponent<Camera>();
        }
    }
}
