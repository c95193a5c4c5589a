// Stand-in for the utility library's Debuger (log wrapper) and ObjectPool (reuse of instances).
using System.Collections.Generic;
using UnityEngine;

public static class Debuger
{
    public static void Log(object message)
    {
        Debug.Log(message);
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
}

/// <summary>Keeps recycled instances, inactive, for reuse by the prefab path they came from.</summary>
public class ObjectPool
{
    private static ObjectPool s_instance;

    private readonly Dictionary<string, List<GameObject>> m_free = new Dictionary<string, List<GameObject>>();
    private readonly Dictionary<GameObject, string> m_paths = new Dictionary<GameObject, string>();

    public static ObjectPool GetInstance()
    {
        return s_instance ?? (s_instance = new ObjectPool());
    }

    /// <summary>
    /// A recycled instance of that path, activated again; else a new instance of
    /// Resources.Load&lt;GameObject&gt;(prefabPath).
    /// </summary>
    public GameObject GetObj(string prefabPath)
    {
        List<GameObject> free;
        if (m_free.TryGetValue(prefabPath, out free))
        {
            free.RemoveAll(go => go == null);
            if (free.Count > 0)
            {
                GameObject reused = free[free.Count - 1];
                free.RemoveAt(free.Count - 1);
                reused.SetActive(true);
                return reused;
            }
        }
        GameObject created = Object.Instantiate(Resources.Load<GameObject>(prefabPath));
        m_paths[created] = prefabPath;
        return created;
    }

    /// <summary>Deactivates go (made by GetObj) and keeps it for GetObj of its path.</summary>
    public void RecycleObj(GameObject go)
    {
        string path = m_paths[go];
        go.SetActive(false);
        List<GameObject> free;
        if (!m_free.TryGetValue(path, out free))
        {
            free = new List<GameObject>();
            m_free[path] = free;
        }
        if (!free.Contains(go))
        {
            free.Add(go);
        }
    }
}
