/*
 * Shows a cooking progress bar. Begin sets the recipe icon, resets the fill and plays the "jiazai"
 * spine. LateUpdate fills the bar over the given time while pinning it to the target, and End
 * hides it when the time is up.
 */
using DG;
using QFramework;
using UnityEngine;
using UnityEngine.UI;

public class HudSchedule : MonoBehaviour
{
    [SerializeField]
    private Image value;
    [SerializeField]
    private Image icon;

    [SerializeField]
    private RectTransform spine;

    private float m_allTime;
    private float m_curTime;
    private Transform m_followTrs;
    void Start()
    {

    }

    public void Begin(float time, Transform followTrs, string cookbook)
    {
        var cbvo = CookbookTemplate.Tem(cookbook);
        icon.sprite = UGUITool.LoadSprite(string.Format("sprites/{0}", cbvo.cookbook_icon));
        icon.SetNativeSize();
        value.fillAmount = 0;
        m_allTime = time;
        m_curTime = 0;
        // The last argument is 2 / time, so a 4-second job passes 0.5.
        GameCommon.ShowUGUISpine(spine, "jiazai", false, 0, 2 / time);
        m_followTrs = followTrs;
    }

    public void End()
    {
        m_allTime = 0;
        gameObject.SetActive(false);
    }

    void LateUpdate()
    {
        // m_allTime above zero marks a running bar, and End sets it back to zero. m_followTrs is
        // used without a check, so Begin needs a non-null target. With time 4, one second in gives
        // fill 0.25.
        if (m_allTime > 0)
        {
            transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(m_followTrs.position));

            m_curTime += Time.deltaTime;
            this.value.fillAmount = m_curTime / m_allTime;
            if (m_curTime >= m_allTime)
            {
                End();
            }
        }
    }
}
