// Stand-in for Unity's event types (UnityEngine.Events): UnityAction and UnityEvent with listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>A list of listeners, called in the order they were added.</summary>
    public abstract class UnityEventBase<TAction> where TAction : Delegate
    {
        private readonly List<TAction> m_calls = new List<TAction>();

        public void AddListener(TAction call)
        {
            m_calls.Add(call);
        }

        public void RemoveAllListeners()
        {
            m_calls.Clear();
        }

        /// <summary>As in Unity, listeners added or removed by a listener take effect from the next Invoke.</summary>
        protected TAction[] Calls => m_calls.ToArray();
    }

    public class UnityEvent : UnityEventBase<UnityAction>
    {
        public void Invoke()
        {
            foreach (UnityAction call in Calls)
            {
                call();
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase<UnityAction<T0>>
    {
        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in Calls)
            {
                call(arg0);
            }
        }
    }
}
