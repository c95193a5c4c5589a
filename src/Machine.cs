/*
 * Represents one carrier slot in a room: its seats, its swappable model, and visuals for lock,
 * stage and doors. MachineRoom calls Init, then FlushIsOpen and FlushStage with the saved level
 * and stage. In rooms 3 and 4, Init also seats a customer whose id is saved for the slot. Door
 * visuals in those rooms follow IsOpen and whether any seat is free.
 */
using System;
using UnityEngine;

public class Machine : MonoBehaviour
{
    public Seat[] MySeats;
    [NonSerialized]
    public MachineRoom MyMachineRoom;
    [NonSerialized]
    public bool IsOpen;
    [NonSerialized]
    public int MachineId;
    public float CoolDownTime { get; set; } = 10;

    public float CDTimeReduceOnce { get; set; }

    [SerializeField]
    public bool IsWaiterFaceToRight;
    /// <summary>
    /// Both lookups search the children on each access.
    /// </summary>
    public Transform Model => transform.Find("Model");

    public Transform WaiterPos => transform.Find("waiterPos");

    /// <summary>
    /// Builds the CarrierLevelTemplate key: room 2, machine 3 gives "203", the inverse of
    /// GetLevelByConfig's split.
    /// </summary>
    public string MyConfigId { get => (MyMachineRoom.RoomId * 100 + MachineId).ToString(); }

    public bool IsAllBusy
    {
        get
        {
            // A machine with no seats reports all busy, so room-level seat searches pass over it.
            if (MySeats != null && MySeats.Length > 0)
            {
                for (int i = 0; i < MySeats.Length; i++)
                {
                    if (!MySeats[i].IsBusy)
                        return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// 找到空闲的椅子
    /// </summary>
    /// <returns></returns>
    public Seat FindFreeSeat()
    {
        if (MySeats != null && MySeats.Length > 0)
        {
            for (int i = 0; i < MySeats.Length; i++)
            {
                if (!MySeats[i].IsBusy)
                    return MySeats[i];
            }
        }

        return null;
    }

    public void Init(MachineRoom room, int machineId)
    {
        MyMachineRoom = room;
        MachineId = machineId;
        if (MySeats != null && MySeats.Length > 0)
        {
            for (int i = 0; i < MySeats.Length; i++)
            {
                MySeats[i].Init(this);
            }
        }
        OpenTheDoor();

        // Rooms 3 and 4 store one customer id per slot, and this restores it into the first seat.
        // OpenTheDoor runs again afterwards so the doors reflect the now-busy seat.
        if (MyMachineRoom.RoomId == 3 || MyMachineRoom.RoomId == 4)
        {
            var customId = UserDataManager.instance.RoomDatas[MyMachineRoom.RoomId].roomCustomIds[machineId];
            if (!string.IsNullOrEmpty(customId))
            {
                var seat = MySeats[0];
                Customer customer = GlobalManager.instance.GameMap.m_entrance.CreateCustomer(customId, EasyMath.TurnVector3For2DGame(seat.MyCustomTrs.position));
                if (customer != null)
                {
                    MySeats[0].EnterCustomer(customer);
                    customer.TargetSeat = MySeats[0];
                    OpenTheDoor();
                }
            }
        }
    }

    internal void ChangeModel(GameObject go, Vector3 pos, Vector3 rotate)
    {
        // DestroyImmediate removes the old model at once. Plain Destroy waits until the end of the
        // frame, so the old child would still sit at index 0 where the other methods look for the
        // model.
        if (Model.childCount > 0)
            DestroyImmediate(Model.GetChild(0).gameObject);
        go.transform.SetParent(Model);
        go.transform.localPosition = pos;
        go.transform.localEulerAngles = rotate;
    }

    internal void FlushIsOpen(bool isOpen)
    {
        // OpenTheDoor runs only on a locked-to-open change, not on every refresh.
        var isNewOpen = !IsOpen && isOpen;

        IsOpen = isOpen;
        var lockImg = Model.GetChild(0).Find("Lock");
        if (lockImg != null)
        {
            lockImg.gameObject.SetActiveOptimize(!isOpen);
            if (lockImg.Find("NeedMoney") != null)
            {
                lockImg.Find("NeedMoney").GetComponent<TMPro.TextMeshPro>().text = "";
            }
        }

        if (isNewOpen)
        {
            OpenTheDoor();
        }
    }

    internal void FlushStage(int stage)
    {
        var model = Model.GetChild(0);

        if (MyMachineRoom.RoomId == 1 || MyMachineRoom.RoomId == 2)
        {
            //改皮肤
            var config = CarrierPromotionTemplate.Tem(MyMachineRoom.RoomId.ToString());
            var table = model.Find("mark_zuozi");
            if (table != null)
            {
                // carrier_pic lists the table sprite base first and the chair base second, with
                // the stage appended. For example, "table,chair" at stage 2 gives
                // "sprites/table2".
                var sprite = $"sprites/{GameCommon.StringToList_comma(config.carrier_pic)[0]}{stage}";
                table.gameObject.SetSpriteRender(sprite);
            }

            for (int i = 1; i <= 4; i++)
            {
                var chair = model.Find($"mark_yizi_{i}");
                if (chair != null)
                {
                    var sprite = $"sprites/{GameCommon.StringToList_comma(config.carrier_pic)[1]}{stage}";
                    chair.gameObject.SetSpriteRender(sprite);
                }
            }
        }
        else
        {
            //加特效
            model.Find("stage2").gameObject.SetActiveOptimize(stage >= 2);
            // Stage effects add up: stage 3 turns on stage2 and stage3 and leaves stage4 off.
            model.Find("stage3").gameObject.SetActiveOptimize(stage >= 3);
            model.Find("stage4").gameObject.SetActiveOptimize(stage >= 4);
        }
    }

    internal void OpenTheDoor()
    {
        // In rooms 3 and 4, a locked machine hides both doors. An open one shows them playing
        // "open" while any seat is free and "close" once all seats are busy.
        if (MyMachineRoom.RoomId == 3 || MyMachineRoom.RoomId == 4)
        {
            if (!IsOpen)
            {
                var modelGO = Model.GetChild(0);
                modelGO.Find("DoorL").gameObject.SetActive(false);
                modelGO.Find("DoorR").gameObject.SetActive(false);
            }
            else
            {
                ShowSpine(!IsAllBusy);
            }
        }
    }

    private void ShowSpine(bool isDoorOpen)
    {
        var modelGO = Model.GetChild(0);
        modelGO.Find("DoorL").gameObject.SetActive(true);
        modelGO.Find("DoorR").gameObject.SetActive(true);
        modelGO.Find("DoorL").ShowSkeletonAnimation(isDoorOpen ? "open" : "close");
        modelGO.Find("DoorR").ShowSkeletonAnimation(isDoorOpen ? "open" : "close");
    }
}
