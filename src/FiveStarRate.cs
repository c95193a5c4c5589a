/*
 * Popup that offers a reward for rating the app. It scales in, opens the store page when clicked,
 * and treats the rating as done when the app returns to the foreground at least REWARD_TIME
 * seconds after going to the background. OnEnterBackground stores the background time in
 * PlayerPrefs, and OnWillEnterForeground reads it back, acting only after a click has set IsClick.
 * IsShowRate returns false here, so Start destroys the object before any of this is set up.
 */
using System.Collections;
using System.Collections.Generic;
using TORVILOR.MODULE.FiveStarsRate;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FiveStarRate : MonoBehaviour {
    private const int RewardNum = 300;
    public Image GoldImg;
    public Button close;
    public Button open;
    public Text jiangliNum;

    private RewardModel data;
    private const string RATE_KEY = "Is_Reviewed_Store";
    private const string RATE_TIME_KEY = "FiveStartRewardTime";
    private const int REWARD_TIME = 5;
    private static bool HasClose;
    private bool IsClick;

    private IEnumerator Start() {
        var localSC = transform.localScale;
        // The popup starts at zero scale and tweens back to its saved scale. The close button
        // stays hidden until the countdown ends.
        transform.localScale = Vector3.zero;

        close.transform.localScale = Vector3.zero;
        // 是否展示
        if (!IsShowRate()) {
            Destroy(gameObject);
            yield break;
        }

        if (WJApplication.AppInstance) {
            // Removing the handlers before adding them keeps them from being attached twice.
            WJApplication.onApplicationDidEnterBackground -= OnEnterBackground;
            WJApplication.onApplicationWillEnterForeground -= OnWillEnterForeground;
            WJApplication.onApplicationDidEnterBackground += OnEnterBackground;
            WJApplication.onApplicationWillEnterForeground += OnWillEnterForeground;
        }

        jiangliNum.text = RewardNum.ToString();
        
        yield return transform.DOScale(localSC, 0.3f).WaitForCompletion();
        open.onClick.AddListener(() => {
            if (WJUtils.IsNetworkAvailable()) {
                if (IsShowRate()) {
                    IsClick = true;
                    WJUtils.OpenURL("market://details?id=com.solnedor.innml.toutiao");  // 转至google play
                }
            }
            else {
                WJUtils.ShowMessageBox("网络未连接");
            }
        });

        // Without a RewardModel, the close button waits 5 seconds.
        if (data != null) {
            yield return new WaitForSeconds(data.buttCloseCountdown);
        }
        else {
            yield return new WaitForSeconds(5);
        }
        
        close.onClick.AddListener(() => {
            transform.DOScale(0, 0.3f).OnComplete(() => {
                HasClose = true;
                Destroy(gameObject);
            });
        });
        close.transform.DOScale(1f, 0.5f);
    }

    private bool IsShowRate() {
        return false;
    }

    private void OnEnterBackground() {
        // 记录当前时间
        PlayerPrefs.SetString(RATE_TIME_KEY, System.DateTime.Now.ToString());
    }

    private void OnWillEnterForeground() {
        if (!IsShowRate() || !IsClick) return;
        IsClick = false;
        // For example, going to the background at 10:00:00 and returning at 10:00:07 is 7 seconds,
        // which is at least 5, so the reward is granted. A failed parse only clears IsClick.
        if (System.DateTime.TryParse(PlayerPrefs.GetString(RATE_TIME_KEY, ""), out var enterTime)) {
            if ((System.DateTime.Now - enterTime).TotalSeconds >= REWARD_TIME) {
                // 点击时间大于5秒, 认为五星好评通过
                PlayerPrefs.SetInt(RATE_KEY, 1);
                OnFinishRate();
                Destroy(gameObject);
                Debug.Log("===> Reward 5 star rate");
            }
            else {
                WJUtils.ShowMessageBox($"评论失败，请完成五星好评后领取！");
            }
        }
    }

    private void OnDestroy() {
        // Removes the handlers added in Start.
        if (WJApplication.AppInstance) {
            WJApplication.onApplicationDidEnterBackground -= OnEnterBackground;
            WJApplication.onApplicationWillEnterForeground -= OnWillEnterForeground;
        }
    }

    private void OnFinishRate() {
    }
}
