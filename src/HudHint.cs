/*
 * Shows a screen-space hint bubble pinned above a world object. Init sets the follow target, an
 * optional icon, the background variant and the click handler, and Update moves the bubble over
 * the target each frame. Hide stops the following by clearing the target.
 */
using System;
using DG;
using QFramework;
using UnityEngine;
using UnityEngine.UI;

public class HudHint : MonoBehaviour
{
    [SerializeField]
    private Button btn;
    private Transform m_followTrs;
    private Vector3 m_offset;

    [SerializeField]
    private Image icon;

    public Transform owner
    {
        get { return m_followTrs; }
    }

    public void Init(Transform followTrs, Vector3 offset,Action onclickCallback,string icon,bool isOnclickHide)
    {
        m_followTrs = followTrs;
        m_offset = offset;

        // The string parameter icon shadows the Image field, so this.icon is the Image; a missing
        // name or a failed load keeps the current sprite.
        if (icon.IsNotNullAndEmpty())
        {
            Sprite sp = UGUITool.LoadSprite(string.Format("sprites/{0}", icon));
            if (sp != null)
            {
                this.icon.sprite = sp;
                this.icon.SetNativeSize();
            }
        }

        transform.Find("Bg1").gameObject.SetActiveOptimize(!isOnclickHide);
        transform.Find("Bg2").gameObject.SetActiveOptimize(isOnclickHide);

        if (isOnclickHide)
        {
            gameObject.name = "canhinthud";
        }

        // Clearing listeners first keeps a reused hint from firing callbacks left by earlier Init
        // calls.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            onclickCallback();
            if (isOnclickHide)
            {
                Hide();
                UserDataManager.instance.Daily_isFuwuzhudian = true;
                Common.PlaySoundEffect("Common:sound_button2");
            }
        });
    }

    public void Hide()
    {
        gameObject.SetActive(false);
        m_followTrs = null;
    }

    void Update()
    {
        if (m_followTrs != null)
        {
            // Projects the target plus offset to the screen through the main camera, then back
            // into world space through the UI camera.
            transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(m_followTrs.position + m_offset));
        }
    }
}
