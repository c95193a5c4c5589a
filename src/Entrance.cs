using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The door of the tavern. Customers arrive from the pool at the line rate, queue in slots, and the
/// head of the queue is sent to a free seat in rooms 1–2 or to the hotel counter.
/// </summary>
public class Entrance : MonoBehaviour
{
    [SerializeField]
    private WayPointManager m_wayPointManager;
    [SerializeField]
    private Transform m_bornPoint;
    /// <summary>
    /// Queue slot 0. Slot i lies at m_lineHead + i * m_lineSpace.
    /// </summary>
    [SerializeField]
    private Transform m_lineHead;
    [SerializeField]
    private Vector3 m_lineSpace = new Vector3(0.6f, 0, 0);

    private GameMap m_gameMap;
    /// <summary>
    /// Index is the customer's EntranceLineId.
    /// </summary>
    private readonly List<Customer> m_lineCustomers = new List<Customer>();
    /// <summary>
    /// Last customer sent to the counter; the counter is free again once EnterHotelCD runs.
    /// </summary>
    private Customer m_counterCustomer;
    private float m_lineTime;

    public void Init(GameMap gameMap)
    {
        m_gameMap = gameMap;
    }

    private void Update()
    {
        if (m_gameMap == null)
        {
            return;
        }
        // One customer every 1 / rate seconds while the queue has room; a full queue lets the time
        // build up, so the next one comes as soon as a slot frees.
        m_lineTime += Time.deltaTime;
        float rate = UserDataManager.instance.GetlineRate();
        if (rate > 0 && m_lineTime >= 1 / rate && m_lineCustomers.Count < UserDataManager.instance.GetVisitorDrainage())
        {
            m_lineTime = 0;
            CreateLineCustomer();
        }
    }

    private void CreateLineCustomer()
    {
        string cookbookKey = "";
        string id = CardManager.instance.GetRandomCustomeId(ref cookbookKey);
        if (string.IsNullOrEmpty(id))
        {
            return;
        }
        Customer customer = GetCustomer(id, m_bornPoint.position.TurnVector3For2DGame());
        int lineId = m_lineCustomers.Count;
        m_lineCustomers.Add(customer);
        customer.LineUp(id, this, lineId, m_wayPointManager, cookbookKey);
    }

    private Customer GetCustomer(string fluidId, Vector3 pos)
    {
        GameObject go = ObjectPool.GetInstance().GetObj("Prefabs/" + FluidTemplate.Tem(fluidId).model_name);
        go.transform.position = pos;
        return go.GetComponent<Customer>();
    }

    public Vector3 GetTargePos(int lineId)
    {
        return (m_lineHead.position + m_lineSpace * lineId).TurnVector3For2DGame();
    }

    public bool IsQueneTop(int lineId)
    {
        return lineId == 0 && m_lineCustomers.Count > 0;
    }

    /// <summary>
    /// Called every frame by the customer waiting at the head of the queue. Guests go to the
    /// counter once a guest room has been bought, even when every one is taken.
    /// </summary>
    public void EnterRoom()
    {
        if (m_lineCustomers.Count == 0)
        {
            return;
        }
        Customer head = m_lineCustomers[0];
        for (int roomId = 1; roomId <= 2; roomId++)
        {
            if (m_gameMap.machineRooms[roomId - 1].CheckRoom_IsNotFull(out Seat seat))
            {
                LeaveLine();
                head.EnterRoom(roomId, seat);
                return;
            }
        }

        var userData = UserDataManager.instance;
        if (userData.EnterHotelCD > 0)
        {
            // The guest at the counter has been answered (GoToCounter set the cooldown).
            m_counterCustomer = null;
        }
        else if (m_counterCustomer == null && userData.RoomDatas[3].cur_carrierNum + userData.RoomDatas[4].cur_carrierNum > 0)
        {
            m_counterCustomer = head;
            LeaveLine();
            head.GoToCounter();
        }
    }

    /// <summary>
    /// The head leaves its slot and everyone behind moves up one.
    /// </summary>
    private void LeaveLine()
    {
        m_lineCustomers[0].EntranceLineId = -1;
        m_lineCustomers.RemoveAt(0);
        for (int i = 0; i < m_lineCustomers.Count; i++)
        {
            m_lineCustomers[i].EntranceLineId = i;
        }
    }

    /// <summary>
    /// A saved hotel guest, standing at once at pos with no behaviour.
    /// </summary>
    public Customer CreateCustomer(string fluidId, Vector3 pos)
    {
        Customer customer = GetCustomer(fluidId, pos);
        customer.Id = fluidId;
        customer.Entrance = this;
        customer.WayPointManager = m_wayPointManager;
        customer.EntranceLineId = -1;
        customer.NoBehaviour();
        customer.SetAnimatorController(AnimatorControllerType.Idle);
        return customer;
    }

    public void ShowMoneyEffect(Customer customer)
    {
        GameObject go = ObjectPool.GetInstance().GetObj("Prefabs/ParticleSystem_money");
        go.transform.position = customer.transform.position + Vector3.up;
        Timer.DelayCallBack(1f, obj => { ObjectPool.GetInstance().RecycleObj(go); });
    }
}
