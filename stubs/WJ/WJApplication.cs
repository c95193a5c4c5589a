// Stand-in for the publisher's SDK (WJApplication): the app object and its background/foreground events.
using System;
using UnityEngine;

/// <summary>
/// The SDK's app object; none exists unless one is added to a GameObject. While one lives, pausing
/// the application raises onApplicationDidEnterBackground and resuming raises
/// onApplicationWillEnterForeground.
/// </summary>
public class WJApplication : MonoBehaviour
{
    public static WJApplication AppInstance;

    public static event Action onApplicationDidEnterBackground;
    public static event Action onApplicationWillEnterForeground;

    private void Awake()
    {
        AppInstance = this;
    }

    private void OnApplicationPause(bool paused)
    {
        Action handler = paused ? onApplicationDidEnterBackground : onApplicationWillEnterForeground;
        if (handler != null)
        {
            handler();
        }
    }
}
