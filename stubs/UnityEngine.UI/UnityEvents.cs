// Stand-in for Unity's event types (UnityEngine.Events): UnityAction and UnityEvent with listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>A list of parameterless listeners, called in the order they were added.</summary>
    public class UnityEvent
    {
        private readonly List<UnityAction> m_calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_calls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            m_calls.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_calls.Clear();
        }

        public void Invoke()
        {
            // As in Unity, listeners added or removed by a listener take effect from the next Invoke.
            foreach (UnityAction call in m_calls.ToArray())
            {
                call();
            }
        }
    }

    /// <summary>A list of one-argument listeners, called in the order they were added.</summary>
    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> m_calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_calls.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            m_calls.Remove(call);
        }

        public void RemoveAllListeners()
        {
            m_calls.Clear();
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_calls.ToArray())
            {
                call(arg0);
            }
        }
    }
}
