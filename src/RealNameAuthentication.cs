/*
 * Popup tied to the WJUtils real-name verification events. It shows a tips state until
 * verification succeeds, then a reward state that can be claimed no earlier than the day after the
 * stored date. The success flag and the date are kept through GameSetting, so
 * DoAuthenticationSuccess rebuilds the state in Start after a restart. IsShow returns false here,
 * so Start destroys the object before subscribing.
 */
using DG.Tweening;
using TORVILOR.MODULE.FiveStarsRate;
using UnityEngine;
using UnityEngine.UI;

public class RealNameAuthentication : MonoBehaviour {
    private const int RewardNum = 500;
    public Button Button;
    public Text RewardText;
        
    public GameObject getReward;
    public GameObject tips;
        
    private const string IsGetReward = "IsGetReward";
    private const string IsAuthenticationSuccess = "IsAuthenticationSuccess";
    private const string AuthenticationSuccessDate = "AuthenticationSuccessDate";

    private bool IsAuthentication;

    private Vector3 localScale;

    private void Start() {
        localScale = transform.localScale;
        transform.localScale=Vector3.zero;
        //是否展示
        if (!IsShow()) {
            Destroy(gameObject);
            return;
        }
        transform.DOScale(localScale, 0.3f);
        WJUtils.realNameAuthenticationSuceess += AuthenticationSuccess;
        WJUtils.realNameAuthenticationUIClose += UserCloseSDKUI;
        RewardText.text = RewardNum.ToString();
        IsAuthentication = GameSetting.GetConfig_Int(IsAuthenticationSuccess) == 1;
        DoAuthenticationSuccess(false);

        // While tips is shown, a click starts verification; otherwise it claims the reward.
        Button.onClick.AddListener(() => {
            if (tips.activeSelf) {
                MagicTavernHelper.Track("certification", 0);
                WJUtils.CallAction_Void(8001, "");
            }
            else {
                GetReward();
            }
        });

    }

    private bool IsShow() {
        return false;
    }

    /// <summary>
    /// Records the time the SDK UI closed. DoAuthenticationSuccess compares this time with today's
    /// midnight.
    /// </summary>
    private void UserCloseSDKUI() {
        //当前时间
        GameSetting.SetConfig(AuthenticationSuccessDate, System.DateTime.Now.ToString());
    }

    private void AuthenticationSuccess() {
        IsAuthentication = true;
        GameSetting.SetConfig(IsAuthenticationSuccess, 1);
        DoAuthenticationSuccess(true);
        MagicTavernHelper.Track("certification", 1);
        
    }

    /// <param name="isclick">值表示点击</param>
    private void DoAuthenticationSuccess(bool isclick) {
        tips.SetActive(false);
        getReward.SetActive(false);
        if (IsAuthentication) {
            string date = GameSetting.GetConfig(AuthenticationSuccessDate);
            // With no recorded date, now is recorded, so the reward opens the next day.
            if (date == "") {
                tips.SetActive(true);
                UserCloseSDKUI();
                MagicTavernHelper.Track("certification", 3);
            }
            else {
                // Positive when the stored time falls after today's midnight. For example, a time
                // stored today at 15:00 gives +54000 seconds, so the popup waits. A time stored
                // yesterday at 15:00 gives -32400, so the reward is ready.
                if ((System.Convert.ToDateTime(date) - System.DateTime.Now.Date).TotalSeconds>0) {
                    tips.SetActive(true);
                     if (isclick) {
                        WJUtils.ShowMessageBox("明天登陆游戏即可领取奖励！");
                    }
                }
                else {
                    if (isclick) {
                        GetReward();
                    }
                    else {
                        getReward.SetActive(true);
                        PingPong(0.2f);
                    }
                }
            }
        }
        else {
            tips.SetActive(true);
        }
    }

    /// <summary>
    /// Loops without end, because each tween's completion starts the next one with the offset's
    /// sign flipped. The scale alternates between localScale+0.2 and localScale-0.2 every half
    /// second.
    /// </summary>
    private void PingPong(float direct) {
        var scale = localScale + Vector3.one * direct;
        direct *= -1;
        transform.DOScale(scale, 0.5f)
            .SetEase(Ease.Linear)
            .OnComplete(() => {
                PingPong(direct);
            });
    }

    /// <summary>
    /// Only sets the claimed flag and closes the popup; no reward amount is applied in this class.
    /// </summary>
    private void GetReward() {
        MagicTavernHelper.Track("certification", 2);
        GameSetting.SetConfig(IsGetReward, 1);
        Destroy(gameObject);
    }

    private void OnDestroy() {
        // Removes the event handlers added in Start.
        WJUtils.realNameAuthenticationSuceess -=AuthenticationSuccess;
        WJUtils.realNameAuthenticationUIClose -=UserCloseSDKUI;
    }
}
