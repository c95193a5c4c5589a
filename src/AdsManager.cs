/*
 * Wraps the WJUtils ad SDK. Init subscribes static handlers to its interstitial, rewarded-video
 * and click events. The Show methods store the caller's callbacks in static fields, and those
 * handlers invoke each callback once and then clear it. Interstitials are gated by ads-removed
 * status, a play-in-progress flag, network reachability and a 30-second cooldown. Outcomes are
 * reported through MagicTavernHelper.TrackADS with an action code and the requesting type. Init
 * must run before any Show call.
 */
using UnityEngine;
using System;
using Facebook.Unity;
using QFramework;

public partial class AdsManager
{
    // ============================================== ADS CALLBACK ==============================================  
    public const bool IsOpenCross = false;
    public const bool IsOpenNative = false;

    /// <summary>
    /// Last requester of an interstitial; the start, close and click handlers read it so tracking
    /// reports which feature asked for the ad.
    /// </summary>
    private static EInterstitialType InterstitialType;
    /// <summary>
    /// Time of the last interstitial request or start/close event; the cooldown in ShowChartBoost
    /// is measured from here.
    /// </summary>
    static DateTime s_last_show_ads_time;
    static Action InsertCloseHandle;
    static Action InsertStartHandle;
    /// <summary>
    /// True between the interstitial start and close events; while it is set, ShowChartBoost
    /// refuses new interstitials.
    /// </summary>
    static bool IsPlayingInterstitial = false;
    /// <summary>
    /// Minimum seconds between interstitials, compared with strict greater-than, so an elapsed 30.0
    /// seconds still counts as too soon.
    /// </summary>
    static int InterstitialGapTime = 30;
    static ERewardVideoType m_RewardVideoType;
    static Action RewardStartHandle;
    static Action<bool> RewardCloseHandle;
    /// <summary>
    /// Set by the reward start event and cleared by the close event; it blocks interstitials during
    /// a rewarded video, but ShowRewardAds does not check it.
    /// </summary>
    static bool IsPlayingFreeRewardVideo = false;

    public enum EAdsType
    {
        interstitial,
        rewardedVideo,
        banner,
        native,
        showCross,
    };
    public enum EActionType
    {
        /// <summary>
        /// These explicit values are what TrackADS receives as the action after the int cast.
        /// </summary>
        Play = 1,
        Finish = 2,
        Fail = 3,
        Click = 4,
    };

    public enum ERewardVideoType
    {
        /// <summary>
        /// Starts at 1; each value cast to int is the type id sent to TrackADS, and its name is
        /// passed to PlayGetFreeRewardVideo.
        /// </summary>
        RewardVideoReward_promotion = 1,            //晋级/获取商店限时道具
        RewardVideoReward_investor_coin,            //投资者-金币
        RewardVideoReward_investor_gem,             //投资者-钻石
        RewardVideoReward_doubleItemGet_yizhan,     //翻倍制度-伊斯坦布尔
        RewardVideoReward_doubleItemGet_task,       //翻倍制度-任务界面
        RewardVideoReward_doubleItemGet_shop,       //翻倍制度-商店界面
        RewardVideoReward_shopFlush,                //刷新商店道具
    };
    public static void Init()
    {
        // Starting the cooldown clock here means no interstitial can show during the first 30
        // seconds after Init.
        s_last_show_ads_time = DateTime.Now;

        // Event subscriptions accumulate, so calling Init twice would make each handler run twice
        // per event.
        WJUtils.onInterstitialStart += OnInserAdsStart;
        WJUtils.onInterstitialStop += OnInserAdsClose;

        // 激励视屏回调
        WJUtils.OnGetFreeRewardVideoStart += OnRewardAdsStart;
        WJUtils.OnGetFreeRewardVideoClose += OnRewardAdsClose;

        //banner点击回调
        WJUtils.onAdsClick += OnAdsClick;
    }

    /// <summary>
    /// 去广告-
    /// </summary>
    public static void BuyNoAds()
    {
        WJUtils.SetAdsRemoved(true);
        RemoveBanner();
    }
    // ============================================== Banner ==============================================
    /// <summary>
    /// 显示Banner
    /// </summary>
    public static void ShowBanner()
    {
        Common.ShowBanner(Common.AdsPosition.Bottom);
    }
    /// <summary>
    /// 将Banner转为隐藏
    /// </summary>
    public static void HideBanner()
    {
        WJUtils.HideAds();
    }

    /// <summary>
    /// 移除Banner
    /// </summary>
    public static void RemoveBanner()
    {
        WJUtils.RemoveAds();
    }

    // ============================================== Insert ==============================================

    /// <summary> 插屏视频
    /// </summary>
    public static void ShowChartBoost(EInterstitialType from, Action onInsertStart = null, Action onInsertClose = null)
    {
        // The ads-removed check comes first, so in that case callers get no close callback and no
        // tracking event.
        if (Common.IsAdsRemoved())
        {
            return;
        }

        // 插屏或视频正在播放
        if (IsPlayingInterstitial || IsPlayingFreeRewardVideo)
        {
            // The busy path still invokes the close callback so callers waiting on it can
            // continue, but it records no tracking event.
            Debug.Log("<color=red>播放插屏-插屏或视频正在播放</color>");

            if (null != onInsertClose) onInsertClose();
            return;
        }

        // Recorded before the network check so the failure tracking below carries the requesting
        // type.
        InterstitialType = from;

        // 判断网络情况
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("网络不畅");
            MagicTavernHelper.TrackADS(EAdsType.interstitial.ToString(), (int)EActionType.Fail, (int)InterstitialType, MagicTavernHelper.ADS_FAILED.NetworkNotReachable);

            if (null != onInsertClose) onInsertClose();
            return;
        }

        // 判断防刷
        if ((DateTime.Now - s_last_show_ads_time).TotalSeconds > InterstitialGapTime)
        {
            #region 停止出插屏
            // Example: with the last reset at t=0 s, a call at t=25 s gives 25, not above 30, so
            // the cooldown branch reports failure; a call at t=31 s passes.
            if (WJUtils.IsInterstitialReady())
            {
                // Callbacks are stored only when an ad is actually requested; the failure branches
                // call onInsertClose directly instead.
                InsertStartHandle = onInsertStart;
                InsertCloseHandle = onInsertClose;

                // 防CP刷
                ResetChartBoost();

                // 清空插屏
                Common.ShowInterstitial();

                // ResetChartBoost above runs before showing, so the cooldown restarts even if the
                // ad never starts playing.
                Debug.Log("<color=red>播放插屏</color>");
            }
            else
            {
                Debug.Log("<color=red>广告未准备好</color>");
                MagicTavernHelper.TrackADS(EAdsType.interstitial.ToString(), (int)EActionType.Fail, (int)InterstitialType, MagicTavernHelper.ADS_FAILED.NotReady);

                if (null != onInsertClose) onInsertClose();
            }
            #endregion
        }
        else
        {
            Debug.Log("<color=red>播放插屏-广告太频繁</color>");
            MagicTavernHelper.TrackADS(EAdsType.interstitial.ToString(), (int)EActionType.Fail, (int)InterstitialType, MagicTavernHelper.ADS_FAILED.Cooldown);

            if (null != onInsertClose) onInsertClose();
        }
    }
	/// <summary>
	/// 出现插屏广告时，防刷更新时间
	/// </summary>
	public static void ResetChartBoost()
	{
		s_last_show_ads_time = DateTime.Now;
	}

    /// <summary>
    /// 广告播放开始事件
    /// </summary>
    static void OnInserAdsStart()
    {
        MagicTavernHelper.TrackADS(EAdsType.interstitial.ToString(), (int)EActionType.Play, (int)InterstitialType, MagicTavernHelper.ADS_FAILED.None);

        // 回叫
        if (null != InsertStartHandle)
        {
            // The handler is cleared after one call so a later SDK event with no new request does
            // not rerun the previous caller's code.
            InsertStartHandle();
            InsertStartHandle = null;
        }

        // 防CP刷
        ResetChartBoost();

        IsPlayingInterstitial = true;
    }
    /// <summary>
    /// 广告播放完成事件
    /// </summary>
    static void OnInserAdsClose()
    {
        // Closing always reports Finish and then resets the cooldown again, so the 30 seconds
        // count from when the interstitial closes.
        MagicTavernHelper.TrackADS(EAdsType.interstitial.ToString(), (int)EActionType.Finish, (int)InterstitialType, MagicTavernHelper.ADS_FAILED.None);
        // 回叫
        if (null != InsertCloseHandle)
        {
            InsertCloseHandle();
            InsertCloseHandle = null;
        }

        // 防CP刷
        ResetChartBoost();

        IsPlayingInterstitial = false;
    }

    // ============================================== RewardVideo ==============================================
    /// <summary>
    /// 发起激励视频请求
    /// </summary>
    public static bool ShowRewardAds(ERewardVideoType type, Action onRewardStart = null, Action<bool> onRewardClose = null)
    {
        // Type and callbacks are stored before any check, so after a failure they stay set until
        // the next request overwrites them or a close event clears them.
        m_RewardVideoType = type;

        RewardStartHandle = onRewardStart;
        RewardCloseHandle = onRewardClose;
        
        // 判断网络情况
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            // Failure paths show a tip panel and return false; onRewardClose is not called here,
            // so callers must act on the return value.
            UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData()
            {
                contentString = "网络未连接"
            });

            MagicTavernHelper.TrackADS(EAdsType.rewardedVideo.ToString(), (int)EActionType.Fail, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.NetworkNotReachable);
        }
        // 查看广告是否能看
        else if (WJUtils.IsGetFreeRewardVideoReady(false, ""))
        {
            // Returning true means only that playback was requested; the reward outcome arrives
            // later through OnRewardAdsClose.
            WJUtils.PlayGetFreeRewardVideo(type.ToString(), true);

            return true;
        }
        else
        {
            UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData()
            {
                contentString = "广告未准备好"
            });

            MagicTavernHelper.TrackADS(EAdsType.rewardedVideo.ToString(), (int)EActionType.Fail, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.NotReady);
        }

        return false;
    }
    /// <summary>
    /// 广告播放开始事件
    /// </summary>
    static void OnRewardAdsStart(string getFreeLockKey, int rewarded)
    {
        // Setting this flag makes ShowChartBoost reject interstitials until the close event clears
        // it.
        IsPlayingFreeRewardVideo = true;

        Debug.LogFormat("<color=red>{0}</color>", "开始播放激励视频");

        MagicTavernHelper.TrackADS(EAdsType.rewardedVideo.ToString(), (int)EActionType.Play, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.None);

        // 回叫
        if (null != RewardStartHandle)
        {
            RewardStartHandle();
            RewardStartHandle = null;
        }
    }

    /// <summary>
    /// 广告播放完成事件
    /// </summary>
    static void OnRewardAdsClose(string getFreeLockKey, int rewarded)
    {
        IsPlayingFreeRewardVideo = false;

        // Reward status comes from querying the lock key, not from the rewarded argument, which
        // this handler does not use.
        bool isRewarded = WJUtils.IsGetFreeUnlocked(getFreeLockKey);

        if (isRewarded)
        {
            MagicTavernHelper.TrackADS(EAdsType.rewardedVideo.ToString(), (int)EActionType.Finish, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.None);
        }
        else
        {
            MagicTavernHelper.TrackADS(EAdsType.rewardedVideo.ToString(), (int)EActionType.Fail, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.UserCancel);
        }

        // 回叫
        if (null != RewardCloseHandle)
        {
            // Callers receive isRewarded; for example, a user cancel passes false and was tracked
            // above as Fail with UserCancel.
            RewardCloseHandle(isRewarded);
            RewardCloseHandle = null;
        }

        Debug.LogFormat("<color=red>{0}</color>", "激励视频播放完毕");
    }

    static void OnAdsClick(int action)
    {
        Debug.Log("Click Ad call back, action = " + action);
        // Action 1 maps to banner, 2 to interstitial and 3 to rewarded video, and any other value
        // is only logged. Banner clicks send a fixed type id of 1 because no requester type is
        // stored for banners.
        if (action == 1)
        {
            Debug.LogFormat("<color=red>{0}</color>", "Banner");
            MagicTavernHelper.TrackADS(EAdsType.banner.ToString(), (int)EActionType.Click, 1, MagicTavernHelper.ADS_FAILED.None);
        }
        else if (action == 2)
        {
            Debug.LogFormat("<color=red>{0}</color>", "点击插屏");
            MagicTavernHelper.TrackADS(EAdsType.interstitial.ToString(), (int)EActionType.Click, (int)InterstitialType, MagicTavernHelper.ADS_FAILED.None);
        }
        else if (action == 3)
        {
            Debug.LogFormat("<color=red>{0}</color>", "点击激励");
            MagicTavernHelper.TrackADS(EAdsType.rewardedVideo.ToString(), (int)EActionType.Click, (int)m_RewardVideoType, MagicTavernHelper.ADS_FAILED.None);
        }
    }
}
