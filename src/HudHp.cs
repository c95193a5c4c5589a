/*
 * Draws a health bar that tracks a world object. Init fills it to totalHp, and LostHp subtracts
 * damage and redraws the "cur/total" text and the fill ratio. When hp reaches zero or less, both
 * the bar and the followed object's parent are hidden and RobberExit is sent.
 */
using QFramework;
using UnityEngine;
using UnityEngine.UI;

public class HudHp : MonoBehaviour
{
    [SerializeField]
    Image mSlider;
    [SerializeField]
    Text mTextNum;
    public string FollowKey;
    Transform mFollowTrs;
    private Vector3 m_offset;

    int mTotalHp;
    int mCurHp;
    public void Init(Transform followTrs, Vector3 offset, int totalHp, string followKey)
    {
        mFollowTrs = followTrs;
        FollowKey = followKey;
        m_offset = offset;

        mTotalHp = totalHp;
        mCurHp = totalHp;
        mSlider.fillAmount = 1;
        mTextNum.text = string.Format("{0}/{1}",totalHp,totalHp);
    }

    /// <summary>
    /// Returns true only on the hit that takes hp to zero or below; for example, 100 total minus 25
    /// shows "75/100" with fill 0.75.
    /// </summary>
    public bool LostHp(int lostNum)
    {
        bool isDie = false;
        mCurHp -= lostNum;
        if (mCurHp <= 0)
        {
            End();
            EventMgr.Notify(EventKey.RobberExit);
            isDie = true;
        }
        mTextNum.text = string.Format("{0}/{1}", mCurHp, mTotalHp);
        mSlider.fillAmount = mCurHp * 1.0f / mTotalHp;
        return isDie;
    }

    public void End()
    {
        gameObject.SetActiveOptimize(false);
        if(mFollowTrs != null)
        {
            mFollowTrs.parent.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (mFollowTrs != null)
        {
            transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(mFollowTrs.position + m_offset));
        }
    }
}
