// Stand-in for the publisher's SDK (WJUtils): ads, reward videos, store, device and sign-in calls.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// No ads are shown and no service is reached. A reward video plays at once and counts as watched
/// to the end; ads count as removed only after SetAdsRemoved(true).
/// </summary>
public static class WJUtils
{
    private static bool s_adsRemoved;
    private static readonly HashSet<string> s_unlockedKeys = new HashSet<string>();

    public static event Action onInterstitialStart;
    public static event Action onInterstitialStop;
    public static event Action<int> onAdsClick;
    /// <summary>(reward lock key, rewarded 1/0)</summary>
    public static event Action<string, int> OnGetFreeRewardVideoStart;
    public static event Action<string, int> OnGetFreeRewardVideoClose;
    public static event Action realNameAuthenticationSuceess;
    public static event Action realNameAuthenticationUIClose;

    public static bool IsAdsRemoved()
    {
        return s_adsRemoved;
    }

    public static void SetAdsRemoved(bool removed)
    {
        s_adsRemoved = removed;
    }

    public static void ShowAds(string placement, char adType, int x, int y)
    {
    }

    public static void HideAds()
    {
    }

    public static void RemoveAds()
    {
    }

    public static Vector2 GetAdsRealSize(char adType)
    {
        return Vector2.zero;
    }

    public static bool IsAdsReallyVisible()
    {
        return false;
    }

    public static bool IsInterstitialReady()
    {
        return false;
    }

    /// <summary>Native actions (interstitial 31, real-name sign-in 8001): nothing to run here.</summary>
    public static void CallAction_Void(int action, string args)
    {
    }

    public static bool IsGetFreeRewardVideoReady(bool isLoadIfNotReady, string placement)
    {
        return true;
    }

    /// <summary>Plays the video at once: start, then close, each with the key; the key counts as watched.</summary>
    public static void PlayGetFreeRewardVideo(string getFreeLockKey, bool isShowLoading)
    {
        if (OnGetFreeRewardVideoStart != null)
        {
            OnGetFreeRewardVideoStart(getFreeLockKey, 0);
        }
        s_unlockedKeys.Add(getFreeLockKey);
        if (OnGetFreeRewardVideoClose != null)
        {
            OnGetFreeRewardVideoClose(getFreeLockKey, 1);
        }
    }

    public static bool IsGetFreeUnlocked(string getFreeLockKey)
    {
        return s_unlockedKeys.Contains(getFreeLockKey);
    }

    public static bool IsIphoneXSeries()
    {
        return false;
    }

    public static bool IsAndroidNotchSupport()
    {
        return false;
    }

    public static bool IsNetworkAvailable()
    {
        return true;
    }

    public static void ShowMessageBox(string message)
    {
        Debug.Log("[MessageBox] " + message);
    }

    public static void OpenURL(string url)
    {
        Debug.Log("[OpenURL] " + url);
    }

    public static void FirstTimeRating(string title, string message, string url)
    {
    }

    public static void RegisterNotification()
    {
    }
}
