/*
 * Shows a locked-room label pinned over a world object. Init looks up the room's template using
 * the id as a string, puts its required level into localized text "1060" and shows the localized
 * room name. Update keeps the label over the target.
 */
using QFramework;
using UnityEngine;
using UnityEngine.UI;

public class HudUnlockRoom : MonoBehaviour
{
    [SerializeField]
    private Text needNumText;
    [SerializeField]
    private Text nameText;

    private Transform m_followTrs;
    private Vector3 m_offset;

    [SerializeField]
    public int MyRoomId;

    public void Init(Transform followTrs, Vector3 offset, int roomId)
    {
        m_followTrs = followTrs;
        m_offset = offset;
        MyRoomId = roomId;

        RoomTemplate roomTem = RoomTemplate.Tem(roomId.ToString());
        needNumText.text = string.Format(Localization.Get("1060"), roomTem.lock_level);
        nameText.text = Localization.Get(roomTem.roomName);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    void Update()
    {
        if (m_followTrs != null)
        {
            transform.position = UIMgr.Camera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(m_followTrs.position + m_offset));
        }
    }
}
