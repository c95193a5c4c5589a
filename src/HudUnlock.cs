/*
 * Shows a buy button for a seat, pinned over a world object. Init shows the coin price and picks
 * the coin spend source from the room id. A click tries to pay and, on success, unlocks a new seat
 * in MyRoomId, while Update colours the price by whether it can be afforded.
 */
using QFramework;
using UnityEngine;
using UnityEngine.UI;

public class HudUnlock : MonoBehaviour
{
    [SerializeField]
    private Text needNumText;
    [SerializeField]
    private Button btnGet;

    private float m_needNum;
    private Transform m_followTrs;
    private Vector3 m_offset;

    public int MyRoomId;
    public void Init(Transform followTrs, Vector3 offset, float needNum,int roomId)
    {
        m_followTrs = followTrs;
        m_offset = offset;
        m_needNum = needNum;
        MyRoomId = roomId;
        needNumText.text = UnitConversion.ConvertString(needNum.ToString());

        UseCoinSourceType type = UseCoinSourceType.room1;
        // Ids 1 to 4 map to room1 through room4; any other id keeps room1.
        switch (roomId)
        {
            case 1:
                type = UseCoinSourceType.room1;
                break;
            case 2:
                type = UseCoinSourceType.room2;
                break;
            case 3:
                type = UseCoinSourceType.room3;
                break;
            case 4:
                type = UseCoinSourceType.room4;
                break;
        }

        btnGet.onClick.RemoveAllListeners();
        btnGet.onClick.AddListener(() =>
        {
            // The spend type is fixed at Init, while MyRoomId is read at click time.
            if (CoinManager.instance.TryUseMoney(MontyType.coin, m_needNum, type, UseGemSourceType.shop))
            {
                GlobalManager.instance.UnlockNewSeat(MyRoomId);
            }

        });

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

        // Checked every frame, so the colour follows coin changes: black when affordable, red
        // otherwise.
        needNumText.color = CoinManager.instance.IsEnoughToBuy(MontyType.coin, m_needNum) ? Color.black : Color.red;
    }
}
