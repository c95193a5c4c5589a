/*
 * Drives the scenery around the rooms. On Start it shows each room's locked or unlocked node from
 * the saved room data and subscribes to two refresh events. It also starts the repeating cart trip
 * and shows the parked cart at the farm when the player owns a house. Each frame Update rewrites
 * the waiter count text and picks which of two spine animations is visible from two cooldowns.
 * OnDestroy removes the same two registrations and the cart timer, so anything added in Start
 * needs a matching removal there.
 */
using UnityEngine;
using TMPro;

public class AroundEnvironment : MonoBehaviour
{
    /// <summary>
    /// Parallel to Completes by room slot: FlushRooms shows Incompletes[i] or Completes[i] for the
    /// same i, so Completes must be at least as long as Incompletes.
    /// </summary>
    public GameObject [] Incompletes;
    public GameObject [] Completes;
    public GameObject [] CardAreas;
    public Transform Men_xiaoer; //迎接的伙计
    public Transform RoomTrs; //房间的容器
    public TextMeshPro WaiterNumDisplay; //伙计数量统计
    public Transform chefu;//车夫
    public Transform farmFull; //门口农场停靠车
    public GameObject feitianSpine; //飞天动画
    public GameObject yuetuanSpine; //月团动画

    /// <summary>
    /// Seconds between trips of the cart. ChefuGO re-arms itself after every trip, so trips repeat
    /// at this interval until OnDestroy cancels the timer.
    /// </summary>
    float chefuCD = 60;
    void Start()
    {
        FlushRooms();
        FlushCards();
        EventMgr.Register(24, FlushCards);
        EventMgr.Register(EventId.FlushRooms, FlushRooms);
        ChefuGO();

        // The parked cart shows only while the house list is non-empty; AddFood later forces it
        // on.
        farmFull.gameObject.SetActive(UserDataManager.instance.MyHouse.Count>0);
    }

    void ChefuGO()
    {
        chefu.GetComponent<Chefu>().GOGOGO(this);
        Timer.AddTimer(chefuCD, false, 1, "chefu", (obj) => {
            ChefuGO();
        });
    }

    internal void AddFood()
    {
        farmFull.gameObject.SetActive(true);
        ItemManager.instance.AddFoodToHouse();
        
    }

    private void OnDestroy()
    {
        EventMgr.Unregister(24, FlushCards);
        EventMgr.Unregister(EventId.FlushRooms, FlushRooms);
        Timer.DestroyTimer("chefu");
    }

    /// <summary>
    /// 刷新房间节点
    /// </summary>
    void FlushRooms()
    {
        for (int i = 1; i < Incompletes.Length; i++)
        {//从第二个房间开始
            // Slot i reads RoomDatas[i+1], so for example slot 1 follows RoomDatas[2].
            bool IsComplete = UserDataManager.instance.RoomDatas[i+1].isOpen;
            ExpandMethod.SetActiveOptimize(Incompletes[i], !IsComplete);
            ExpandMethod.SetActiveOptimize(Completes[i], IsComplete);
        }
    }

    void FlushCards()
    {
    }

    #region 机器mode替换

    public GameObject FindGoByName(string modelName)
    {
        GameObject targetGo = null;
        for (int i = 0; i < RoomTrs.childCount; i++)
        {
            // Every room child is expected to hold a MachinesGroup child; the search returns the
            // first name match in room order, or null when none matches.
            Transform machinesTrs = RoomTrs.GetChild(i).Find("MachinesGroup");
            for (int j = 0; j < machinesTrs.childCount; j++)
            {
                if (machinesTrs.GetChild(j).name == modelName)
                {
                    targetGo = machinesTrs.GetChild(j).gameObject;
                    return targetGo;
                }
            }
        }
        return targetGo;
    }

    public void ChangeSkinModel(GameObject cardGo, int skinId, FluidTemplate config)
    {
    }

    #endregion

    void Update()
    {
        WaiterNumDisplay.text = string.Format("{0}/{1}",GlobalManager.instance.GameMap.WaiterRoom.CurWaiterNum,UserDataManager.instance.GetWaiterNum());
        // The two animations never show together: feitian wins while its cooldown is positive, and
        // yuetuan shows only when feitian is idle and the promotion cooldown is running.
        feitianSpine.gameObject.SetActiveOptimize(UserDataManager.instance.FeitianCD>0);
        yuetuanSpine.gameObject.SetActiveOptimize(UserDataManager.instance.FeitianCD<=0 && UserDataManager.instance.PromotionTimeCD>0);
    }
}
