/*
 * Lazily creates one shared instance per subclass with new T() on first read of instance.
 */
using UnityEngine;

public abstract class BaseSingleton<T>  where T : BaseSingleton<T>, new()
{
    private static T _instance;
    public static T instance
    {
        get
        {
            if (_instance == null)
                _instance = new T();
            return _instance;
        }
    }
}
