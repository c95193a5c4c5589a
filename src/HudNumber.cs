/*
 * Shows a floating number that follows a world object. Init starts a 1.5-second grow to 1.5x scale
 * and a fade to 0.6 alpha, then hides the object and restores scale and full alpha so it can be
 * shown again.
 */
using DG.Tweening;
using QFramework;
using UnityEngine;
using UnityEngine.UI;

public class HudNumber : MonoBehaviour
{
    private Transform m_followTrs;
    private Vector3 m_offset;

    private float m_time = 1.5f;

    public void Init(Transform followTrs, Vector3 offset)
    {
        m_followTrs = followTrs;
        m_offset = offset;

        AnimSystem.Scale(gameObject, null, Vector3.one * 1.5f, m_time, InterpType.Default, false, RepeatType.Once, -1, 0f, null, null);
        var beginColor = gameObject.GetComponent<Text>().color;
        var endColor = new Color(beginColor.r, beginColor.g, beginColor.b, 0.6f);
        AnimSystem.UguiColor(gameObject, new Color(beginColor.r, beginColor.g, beginColor.b, 1), endColor, m_time, 0f, InterpType.Default, true, false, RepeatType.Once, -1, null, null);

        Timer.DelayCallBack(m_time, _ =>
        {
            gameObject.SetActiveOptimize(false);
            transform.localScale = Vector3.one;
            gameObject.GetComponent<Text>().color = new Color(beginColor.r, beginColor.g, beginColor.b, 1);
        });
    }

    void Update()
    {
        if (m_followTrs != null)
        {
            // Raises the offset by 0.008 every frame, so the number drifts upward; Init resets the
            // offset for the next use.
            m_offset += new Vector3(0, 0.008f, 0);
            transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(m_followTrs.position + m_offset));
        }
    }
}
