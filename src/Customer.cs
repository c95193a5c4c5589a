/*
 * Customer entity that creates one CustomerBehaviour on first use and forwards each phase to it:
 * queueing, entering a room seat, going to the counter, entering the hotel and leaving. Each phase
 * gets its path from WayPointManager and clears IsBehaviourStop so the behaviour runs again. Seat
 * occupancy is kept on both sides, with EnterCustomer on entry and LeaveCustomer on exit.
 * PlayComplete pays income and exp for the ordered cookbook at the seat's machine. Objects are
 * pooled, so Init and ResetData reset per-visit state, and timers are named from EntranceLineId.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using Vector3 = UnityEngine.Vector3;

public class Customer : Entity
{
    /// <summary>
    /// Queue slot at the entrance; it also suffixes this customer's timer names, and slot 0 is the
    /// one the guide camera follows in LateUpdate.
    /// </summary>
    [System.NonSerialized] public int EntranceLineId;
    [System.NonSerialized] public int PayPointLineId;
    [System.NonSerialized] public Entrance Entrance;
    [System.NonSerialized] public Seat TargetSeat;
    [System.NonSerialized] public Waiter MyWaiter;
    [System.NonSerialized] public WayPointManager WayPointManager;
    public Transform MyHudTrs;
    /// <summary>
    /// 顾客 等待食物时间
    /// </summary>
    private float mWaitTime;
    [System.NonSerialized] public string MyCookbookKey;
    /// <summary>
    /// Starts true and ResetData sets it back; while true the room behaviour keeps the customer
    /// waiting at the seat instead of playing.
    /// </summary>
    [System.NonSerialized] public bool IsWaitFood = true;
    [System.NonSerialized] public int RoomId;

    public void LineUp(string id, Entrance entrance, int entranceLineId, WayPointManager wayPointManager, string cookbookKey)
    {
        // Init has to run before the cast below, because it creates the behaviour on first use.
        Init(id, entrance, wayPointManager, cookbookKey);
        EntranceLineId = entranceLineId;
        ((CustomerBehaviour)m_customerBehaviour).Initialize();
    }

    private void Init(string id, Entrance entrance, WayPointManager wayPointManager, string cookbookKey)
    {
        Id = id;
        this.WayPointManager = wayPointManager;
        if (this.m_customerBehaviour == null)
        {
            m_customerBehaviour = new CustomerBehaviour(this);
        }

        this.Entrance = entrance;
        gameObject.SetActive(true);
        RoomId = 0;
        IsBehaviourStop = false;
        MyCookbookKey = cookbookKey;
    }
    public void PlayComplete()
    {
        // Income comes from the cookbook key and the seat machine's config id, so TargetSeat must
        // still be set; the same amount is shown at the seat and added as coins.
        BigDecimal source = CardManager.instance.GetTotalIncome(MyCookbookKey, TargetSeat.MyMachine.MyConfigId);
        EventMgr.Notify(EventID.OnShowHudNumber, TargetSeat.MyHudTrs, source.GetValue());

        var config = CookbookTemplate.Tem(MyCookbookKey);
        UserDataManager.instance.AddExp(config.exp);
        CoinManager.instance.AddCoin(source, true, GetCoinSourceType.fromSeat);
        Entrance.ShowMoneyEffect(this);
    }
    public void EnterRoom(int roomId, Seat targetSeat)
    {
        this.RoomId = roomId;
        this.TargetSeat = targetSeat;
        targetSeat.EnterCustomer(this);

        // The path is built for this particular seat.
        List<Vector3> path = WayPointManager.GetWay_Door2Room(roomId, targetSeat);

        ((CustomerBehaviour)m_customerBehaviour).EnterRoom(path);
        IsBehaviourStop = false;
    }
    public void LevelRoom(List<Vector3> pathNodes)
    {
        // TargetSeat may already be cleared, so the seat is released only when present.
        if (this.TargetSeat != null)
        {
            TargetSeat.LeaveCustomer();
        }
        ((CustomerBehaviour)m_customerBehaviour).LeaveRoom(pathNodes);
        IsBehaviourStop = false;
    }
    private void LeaveRoomWithAngry()
    {

    }
    public void GoToCounter()
    {
        var path = WayPointManager.GetWay_Door2Counter();

        ((CustomerBehaviour)m_customerBehaviour).GoToCounter(path);
        IsBehaviourStop = false;
    }
    public void EnterHotel(int roomId, Seat targetSeat)
    {
        this.RoomId = roomId;

        // Unlike EnterRoom, a null seat is allowed: the customer still walks to the room but no
        // seat is claimed or recorded.
        if (targetSeat != null)
        {
            this.TargetSeat = targetSeat;
            targetSeat.EnterCustomer(this);
        }
        List<Vector3> path = WayPointManager.GetWay_Door2Room(roomId, targetSeat);
        ((CustomerBehaviour)m_customerBehaviour).EnterHotel(path);
        if (targetSeat != null)
        {
            // Stores this customer's id in the room data under the machine id, so the room keeps
            // track of who occupies each machine.
            UserDataManager.instance.RoomDatas[roomId].roomCustomIds[targetSeat.MyMachine.MachineId] = Id;
        }
        IsBehaviourStop = false;
    }

    public void LevelRoomImmediately()//直接离开房间
    {
        // Skips the walk-out: frees the seat, clears per-visit links and returns the object to the
        // pool at once, so TargetSeat must be non-null here.
        TargetSeat.LeaveCustomer();
        ResetData();
        ObjectPool.GetInstance().RecycleObj(gameObject);
    }

    private void OnDestroy()
    {
        // Cancels the timers named after this customer's queue slot when the object is destroyed.
        Timer.DestroyTimer("emoji" + EntranceLineId);
        Timer.DestroyTimer("angry" + EntranceLineId);
        Timer.DestroyTimer("conversation" + EntranceLineId);
    }

    public void ResetData()
    {
        // Clears only the per-visit links; Id, RoomId and the cookbook key are set again by Init
        // on the next visit.
        IsWaitFood = true;
        MyWaiter = null;
        TargetSeat = null;
    }

    protected override void SetAnimatorCtrIfPlay()
    {
        base.SetAnimatorCtrIfPlay();
        GameCommon.ShowSkeletonAnimation(m_animator, "chi", true);


    }

    private void LateUpdate()
    {
        // Runs after the frame's movement, so the camera aims at the customer's final position for
        // that frame.
        if (UserDataManager.instance.IsFollowCameraInGuide && EntranceLineId == 0)
        {
            Camera.main.transform.LookAt(this.transform);
        }
    }

    /// <summary>
    /// 判断是否显示具体的表情
    /// </summary>
    /// <param name="waitTime"></param>
    /// <returns></returns>
    private bool IsShowEmojiByFx(float waitTime)
    {
        // Timeline on the wait time: at or past Quit_time the angry exit runs and true is
        // returned; otherwise true inside a first angry window and a second one after a gap. With
        // angry 10, last 3 and reappear 5, true for 10 to 13 and 18 to 21, false elsewhere below
        // the quit time.
        bool IsShow = false;
        float endTime = GlobalTemplate.Tem("Quit_time").goobal_num;
        float anger_state_waitTime = GlobalTemplate.Tem("Angry_expression_time").goobal_num;    //触发生气状态时间
        float anger_last_waitTime = GlobalTemplate.Tem("Angry_last_time").goobal_num;    //生气表情存在时间
        float anger_reappear_waitTime = GlobalTemplate.Tem("Angry_reappear_time").goobal_num;   //生气表情消失后再次显示时间

        if (waitTime >= endTime)
        {
            LeaveRoomWithAngry();
            IsShow = true;
        }
        else
        {
            if (waitTime >= anger_state_waitTime
            && waitTime < anger_state_waitTime + anger_last_waitTime)
            {
                IsShow = true;
            }
            else if (waitTime >= anger_state_waitTime + anger_last_waitTime + anger_reappear_waitTime
                && waitTime < anger_state_waitTime + anger_last_waitTime * 2 + anger_reappear_waitTime)
            {
                IsShow = true;
            }
            else
            {
                IsShow = false;
            }
        }
        return IsShow;
    }


    public void SetEmoji(CustomerEmoji emoji, bool isResetTime = false)
    {
        // The emoji prefab is created under the customer on first use and named so later calls
        // find it; every call hides all children, then shows the chosen one, and none leaves all
        // hidden.
        Transform emojiTipTrs = transform.Find("Customer_Emoji");
        if (emojiTipTrs == null)
        {
            GameObject go = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Customer_Emoji"));
            go.name = "Customer_Emoji";
            emojiTipTrs = go.transform;
            emojiTipTrs.SetParent(transform);
            emojiTipTrs.localPosition = new Vector3(0, 1, 0);
        }
        ResetEmoji(emojiTipTrs);

        if (isResetTime)
        {
            mWaitTime = 0;
        }
        switch (emoji)
        {
            case CustomerEmoji.happy:
                emojiTipTrs.Find("happy").gameObject.SetActiveOptimize(true);
                break;
            case CustomerEmoji.angry:
                emojiTipTrs.Find("angry").gameObject.SetActiveOptimize(true);
                break;
            case CustomerEmoji.gift:
                emojiTipTrs.Find("gift").gameObject.SetActiveOptimize(true);
                break;

            case CustomerEmoji.conversation:
                emojiTipTrs.Find("conversation1").gameObject.SetActiveOptimize(false);
                emojiTipTrs.Find("conversation2").gameObject.SetActiveOptimize(true);
                // The text is a localization key from 10001 to 10039, since the integer
                // Random.Range excludes its upper bound.
                emojiTipTrs.Find("conversation2").GetChild(0).GetComponent<TextMesh>().text = Localization.Get((Random.Range(1, 40) + 10000).ToString());

                // Any earlier conversation timer for this slot is cancelled first, so only the
                // latest bubble's hide timer runs.
                Timer.DestroyTimer("conversation" + EntranceLineId);
                Timer.AddTimer(GlobalTemplate.Tem("conversation_last").goobal_num, false, 1, "conversation" + EntranceLineId,
                    obj => { SetEmoji(CustomerEmoji.none); });
                break;

        }

    }

    private void ResetEmoji(Transform emojiTrs)
    {
        if (emojiTrs != null)
        {
            // Relies on the prefab having at least five children in a fixed order.
            emojiTrs.GetChild(0).gameObject.SetActiveOptimize(false);
            emojiTrs.GetChild(1).gameObject.SetActiveOptimize(false);
            emojiTrs.GetChild(2).gameObject.SetActiveOptimize(false);
            emojiTrs.GetChild(3).gameObject.SetActiveOptimize(false);
            emojiTrs.GetChild(4).gameObject.SetActiveOptimize(false);
        }
    }
}
