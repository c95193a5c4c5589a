/*
 * Manages one room. It is shown only when the saved room data marks it open, and it builds machine
 * objects for each of main_carrierNum slots, then syncs lock and stage from saved seat levels. It
 * tells the HUD whether the room is locked and points the unlock prompt at the next slot.
 * Customers get seats through CheckRoom_IsNotFull.
 */
using System.Collections.Generic;
using UnityEngine;

public class MachineRoom : MonoBehaviour
{
    public List<Machine> machines;
    [SerializeField]
    private Transform m_machinesParent;
    [SerializeField]
    private GameObject[] missionPosDatas;
    private GameMap m_gameMap;
    [SerializeField]
    private Transform hudTrs;
    public int RoomId;
    private int m_lastModelData;
    public int MachineCount
    {
        get => machines == null ? 0 : machines.Count;
    }

    private void Start()
    {
    }

    internal void Init(GameMap gameMap, int roomId)
    {
        m_gameMap = gameMap;
        RoomId = roomId;
        machines = new List<Machine>();
        // machines is recreated here, so Init must run before any FindFreeSeat call.
        FlushRoom();
    }

    /// <summary>
    /// 可能会因为引导更新 机位解锁 铺贴换皮肤等
    /// </summary>
    internal void FlushRoom()
    {
        this.gameObject.SetActiveOptimize(IsRoomOpen());
        if (IsRoomOpen())
        {
            CreateMachines();
            // Passes the HUD anchor, room id and locked state, so the HUD can show or hide the
            // room lock.
            EventMgr.Notify(EventId.ShowRoomLockHud, hudTrs, RoomId, false);
        }
        else
        {
            EventMgr.Notify(EventId.ShowRoomLockHud, hudTrs, RoomId, true);
        }
    }

    public bool IsRoomOpen()
    {
        return UserDataManager.instance.RoomDatas[RoomId].isOpen;
    }

    private void OnDestroy()
    {
    }

    #region 创建餐厅机位

    private void CreateMachines()
    {
        var roomData = UserDataManager.instance.RoomDatas[RoomId];
        for (int i = 0; i < roomData.main_carrierNum; i++)
        {
            // Children map one-to-one to slot indices, and a slot gets an object only when none
            // exists yet. This lets FlushRoom run repeatedly and reuse earlier machines.
            if (i >= m_machinesParent.childCount)
                CreateMachineByIndex(i);
            m_machinesParent.GetChild(i).GetComponent<Machine>().FlushIsOpen(roomData.seatLevels[i] > 0);
            if (roomData.seatLevels[i] > 0)
            {
                m_machinesParent.GetChild(i).GetComponent<Machine>().FlushStage(roomData.seatStages[i]);
            }
        }
        // The slot at index cur_carrierNum is the next to unlock. Its prompt shows the first
        // level_value entry, the same cost GetSeatExpend gives at level 0. With cur_carrierNum 2,
        // the prompt sits on child 2 and uses key RoomId*100+2.
        if (roomData.cur_carrierNum < roomData.main_carrierNum)
        {
            var carrierLevel = roomData.cur_carrierNum;
            var data = CarrierLevelTemplate.Tem((RoomId * 100 + carrierLevel).ToString());
            EventMgr.Notify(EventId.ShowSeatUnlock, m_machinesParent.GetChild(roomData.cur_carrierNum),
                float.Parse(GameCommon.StringToList_comma(data.level_value)[0]), RoomId);
        }
    }

    private void CreateMachineByIndex(int i)
    {
        var data = CarrierLevelTemplate.Tem((100 * RoomId + i).ToString());
        var modelType = data.modelName;
        // Each slot loads two prefabs: the model named by modelName and a "_Root" prefab holding
        // the Machine component. The model is reparented under the root's Model child.
        var modelGO = Instantiate(Resources.Load<GameObject>($"Prefabs/{modelType}"));
        if (modelGO != null)
        {
            var modelroot = Instantiate(Resources.Load<GameObject>($"Prefabs/{modelType}_Root")); // 父节点
            if (modelroot == null)
            {
                return;
            }
            modelroot.name = "Machine_" + data.key;
            modelroot.transform.SetParent(m_machinesParent);
            GetPosInfo(i, out Vector3 v1, out Vector3 v2);
            modelroot.transform.localPosition = v1;
            modelroot.transform.localEulerAngles = v2;
            var machine = modelroot.GetComponent<Machine>();
            machine.ChangeModel(modelGO, Vector3.zero, Vector3.zero);
            // The machine id is the 0-based slot index, which keeps MyConfigId equal to the
            // template key loaded above.
            machine.Init(this, i);
            machines.Add(machine);
        }
        else
            Debug.Log("不对劲");
    }

    private void GetPosInfo(int index, out Vector3 pos, out Vector3 rotate)
    {
        var missionPosType = 0;
        // Positions come from missionPosDatas[0]: its first child holds one marker per slot index.
        var child = missionPosDatas[missionPosType].transform.GetChild(0).GetChild(index);
        pos = child.localPosition;
        rotate = child.localEulerAngles;
    }

    #endregion

    /// <summary>
    /// 检测该房间是否已满
    /// </summary>
    /// <returns></returns>
    public bool CheckRoom_IsNotFull(out Seat seat)
    {
        seat = FindFreeSeat();
        if (seat == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 找到空闲的椅子
    /// </summary>
    /// <returns></returns>
    private Seat FindFreeSeat()
    {
        // Machines are scanned in creation order, and the first open one with a free seat supplies
        // that seat.
        if (machines != null && machines.Count > 0)
        {
            for (int i = 0; i < machines.Count; i++)
            {
                var machine = machines[i];
                if (!machine.IsAllBusy && machine.IsOpen)
                {
                    return machine.FindFreeSeat();
                }
            }
        }

        return null;
    }
}
