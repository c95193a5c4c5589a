using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Game-wide events by int id (see EventIds.cs) with zero to three typed arguments. An id may hold
/// handlers of several signatures; Notify calls those that take the notified argument types and
/// reports the others with Debug.LogError. Handlers may register or unregister during Notify.
/// </summary>
public static class EventMgr
{
    private static readonly Dictionary<int, List<Delegate>> s_handlers = new Dictionary<int, List<Delegate>>();

    public static void Register(int id, Action handler) { Add(id, handler); }
    public static void Register<T1>(int id, Action<T1> handler) { Add(id, handler); }
    public static void Register<T1, T2>(int id, Action<T1, T2> handler) { Add(id, handler); }
    public static void Register<T1, T2, T3>(int id, Action<T1, T2, T3> handler) { Add(id, handler); }

    public static void Unregister(int id, Action handler) { Remove(id, handler); }
    public static void Unregister<T1>(int id, Action<T1> handler) { Remove(id, handler); }
    public static void Unregister<T1, T2>(int id, Action<T1, T2> handler) { Remove(id, handler); }
    public static void Unregister<T1, T2, T3>(int id, Action<T1, T2, T3> handler) { Remove(id, handler); }

    public static void Notify(int id)
    {
        foreach (Delegate d in Handlers(id))
        {
            Action h = d as Action;
            if (h != null) h(); else Mismatch(id, d);
        }
    }

    public static void Notify<T1>(int id, T1 arg1)
    {
        foreach (Delegate d in Handlers(id))
        {
            Action<T1> h = d as Action<T1>;
            if (h != null) h(arg1); else Mismatch(id, d, typeof(T1));
        }
    }

    public static void Notify<T1, T2>(int id, T1 arg1, T2 arg2)
    {
        foreach (Delegate d in Handlers(id))
        {
            Action<T1, T2> h = d as Action<T1, T2>;
            if (h != null) h(arg1, arg2); else Mismatch(id, d, typeof(T1), typeof(T2));
        }
    }

    public static void Notify<T1, T2, T3>(int id, T1 arg1, T2 arg2, T3 arg3)
    {
        foreach (Delegate d in Handlers(id))
        {
            Action<T1, T2, T3> h = d as Action<T1, T2, T3>;
            if (h != null) h(arg1, arg2, arg3); else Mismatch(id, d, typeof(T1), typeof(T2), typeof(T3));
        }
    }

    private static void Add(int id, Delegate handler)
    {
        List<Delegate> list;
        if (!s_handlers.TryGetValue(id, out list))
        {
            list = new List<Delegate>();
            s_handlers.Add(id, list);
        }
        list.Add(handler);
    }

    private static void Remove(int id, Delegate handler)
    {
        List<Delegate> list;
        if (s_handlers.TryGetValue(id, out list))
            list.Remove(handler);
    }

    /// <summary>
    /// The handlers of id at the moment of the call, each yielded only while it is still
    /// registered, so one removed by an earlier handler is skipped.
    /// </summary>
    private static IEnumerable<Delegate> Handlers(int id)
    {
        List<Delegate> list;
        if (!s_handlers.TryGetValue(id, out list))
            yield break;
        foreach (Delegate d in list.ToArray())
        {
            if (list.Contains(d))
                yield return d;
        }
    }

    private static void Mismatch(int id, Delegate handler, params Type[] args)
    {
        Debug.LogError(string.Format("EventMgr: event {0} was notified with ({1}) but {2}.{3} takes ({4})",
            id, string.Join(", ", Array.ConvertAll(args, t => t.Name)),
            handler.Method.DeclaringType != null ? handler.Method.DeclaringType.Name : "", handler.Method.Name,
            string.Join(", ", Array.ConvertAll(handler.Method.GetParameters(), p => p.ParameterType.Name))));
    }
}
