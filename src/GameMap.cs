/*
 * Drives the play scene. Init hands the entrance and each room its 1-based id and subscribes to
 * room-refresh and skill events, and OnDestroy removes those same handlers. Every frame, Update
 * counts down cooldowns stored in UserDataManager, runs hotel payouts and drops, and turns a tap
 * on raycast layers into actions. It also reports coin totals once per minute of accumulated play.
 * Coins and drops come only from customer ids stored for rooms 3 and 4.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using QFramework;
using Spine.Unity;
using UnityEngine;
using XftWeather;

public class GameMap : MonoBehaviour
{
    [SerializeField]
    public Entrance m_entrance;
    [SerializeField]
    public MachineRoom[] machineRooms;
    [SerializeField]
    private GameObject[] Missions;
    [SerializeField]
    private Transform m_skill_2_VFX;
    [SerializeField]
    private Transform m_skill_3_VFX;

    /// <summary>
    /// Seconds between hotel drop rolls, reloaded from npc_drop_cd.
    /// </summary>
    private float dropCD = 1f;
    /// <summary>
    /// Countdown to the next one-second hotel payout.
    /// </summary>
    private float hotelTime = 1;
    /// <summary>
    /// Starts at -1 so the first HotelGetMoney call loads npc_drop_cd before any roll.
    /// </summary>
    private float hotelDropTime = -1;

    [SerializeField]
    internal AroundEnvironment m_environment;
    [SerializeField]
    internal WaiterRoom WaiterRoom;

    public void Init()
    {
        m_entrance.Init(this);
        for (int i = 0; i < machineRooms.Length; i++)
        {
            machineRooms[i].Init(this, i + 1);
        }

        EventMgr.Register(EventId.FlushRooms, FlushRooms);
        EventMgr.Register<int>(ConstValue.NOTIFY_MACHINEROOM_UNLOCK_MACHINE, FlushRoom);
        EventMgr.Register<int, float>(EventId.UseSkill, OnUseSkill);
    }

    /// <summary>
    /// Room ids are 1-based, so room 1 is machineRooms[0].
    /// </summary>
    private void FlushRoom(int roomId)
    {
        machineRooms[roomId - 1].FlushRoom();
    }

    private void OnUseSkill(int skillId, float arg2)
    {
        // Only skill 2 has an effect here: its VFX stays visible for arg2 seconds.
        if (skillId == 2 && m_skill_2_VFX.IsNotNull())
        {
            m_skill_2_VFX.gameObject.SetActiveOptimize(true);
            Timer.DelayCallBack(arg2, _ => { m_skill_2_VFX.gameObject.SetActiveOptimize(false); });
        }
    }

    private void OnDestroy()
    {
        EventMgr.Unregister(EventId.FlushRooms, FlushRooms);
        EventMgr.Unregister<int>(ConstValue.NOTIFY_MACHINEROOM_UNLOCK_MACHINE, FlushRoom);
        EventMgr.Unregister<int, float>(EventId.UseSkill, OnUseSkill);
    }

    private void FlushRooms()
    {
        for (int i = 0; i < machineRooms.Length; i++)
        {
            machineRooms[i].FlushRoom();
        }
    }

    private void HotelGetMoney()
    {
        hotelTime -= Time.deltaTime;
        if (hotelTime <= 0)
        {
            hotelTime = 1;
            // Each occupied slot j in rooms 3 and 4 pays hotel_getMoney once a second, raised by
            // the bonus of carrier key i*100+j and doubled by the coin buff. Room 3, slot 1 uses
            // key "301". Empty ids are skipped, so vacant rooms pay nothing.
            for (int i = 3; i <= 4; i++)
            {
                var customIds = UserDataManager.instance.RoomDatas[i].roomCustomIds;

                for (var j = 0; j < customIds.Length; j++)
                {
                    if (string.IsNullOrEmpty(customIds[j])) continue;

                    var config = RoomTemplate.Tem(i.ToString());

                    if (config != null)
                    {
                        CoinManager.instance.AddCoin(
                            config.hotel_getMoney * (1 + CardManager.instance.GetSeatAddition(
                                CarrierLevelTemplate.Tem((i * 100 + j).ToString()))) *
                            (UserDataManager.instance.IsGetBuff_2xCoin ? 2 : 1), false, GetCoinSourceType.fromHotel);
                    }
                }
            }
        }

        hotelDropTime -= Time.deltaTime;
        // After the first load, this branch runs again only if one frame pushes the timer from
        // above 0 to -1 or below. It then reloads the interval, and the drop check below does not
        // fire on that frame.
        if (hotelDropTime <= -1)
        {
            dropCD = GlobalTemplate.Tem("npc_drop_cd").goobal_num;
            hotelDropTime = dropCD;
        }

        if (hotelDropTime <= 0)
        {
            hotelDropTime = dropCD;
            for (int i = 3; i <= 4; i++)
            {
                var customIds = UserDataManager.instance.RoomDatas[i].roomCustomIds;

                foreach (var ID in customIds)
                {
                    if (string.IsNullOrEmpty(ID)) continue;
                    var config = FluidTemplate.Tem(ID);
                    if (config != null)
                    {
                        // probability is out of 10000, so 250 gives a 2.5% chance per occupied
                        // slot per roll.
                        if (UnityEngine.Random.Range(0, 10000) < config.probability)
                        {
                            GetChipFromHotel(ID, i);
                        }
                    }
                }
            }
        }
    }

    private void GetChipFromHotel(string fluidKey, int roomId)
    {
        int myLevel = UserDataManager.instance.Level;
        var config = ExpTemplate.Tem(myLevel.ToString());

        float cookbookChanceWeight = GlobalTemplate.Tem("npc_drop_cookbook_weight").goobal_num;
        float gemChanceWeight = GlobalTemplate.Tem("npc_drop_diamond_weight").goobal_num;
        // The float Random.Range includes both ends, and the roll is split by weight. With
        // cookbook weight 3 and gem weight 1, a roll in 0–3 gives a cookbook chip from the level's
        // drop table, and a roll above 3 gives gems.
        if (UnityEngine.Random.Range(0, cookbookChanceWeight + gemChanceWeight) <= cookbookChanceWeight)
        {
            string cookbookKey = ItemManager.instance.GetRandomItemByDropId(config.dropID);
            if (cookbookKey.IsNotNullAndEmpty())
            {
                ItemManager.instance.AddCookBookChip(cookbookKey, 1, roomId);
            }
        }
        else
        {
            float gemRanMax = GlobalTemplate.Tem("npc_drop_diamond_max").goobal_num;

            // Int Random.Range excludes its upper bound, so one is added to reach the max: with min
            // 5 and max 10 the result is 5 to 10.
            int count = UnityEngine.Random.Range((int)GlobalTemplate.Tem("npc_drop_diamond_min").goobal_num,
                (int)gemRanMax + 1);
            CoinManager.instance.AddGem(count, GetGemSourceType.hotel);
            var tipsData = new UITipsPanelData();
            var roomName = RoomTemplate.Tem(roomId + "");
            // The tip names the room and the gem count through localized format 1079.
            tipsData.contentString = string.Format(Localization.Get("1079"), Localization.Get(roomName.roomName), count);
            UIMgr.OpenPanel<UITipsPanel>(data: tipsData);
        }
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
             var huds = UIMgr.GetPanel<UIHudPanel>();
             if (huds!=null && huds.transform.Find("Hint/ParentHint/canhinthud"))
             {
                 Debug.Log("okkkk");
             }
        }
        // EnterHotelCD and PromotionTimeCD count down and are pinned at 0, so the > 0 test reads
        // as "still cooling".
        if (UserDataManager.instance.EnterHotelCD > 0)
        {
            UserDataManager.instance.EnterHotelCD -= Time.deltaTime;
            if (UserDataManager.instance.EnterHotelCD <= 0)
            {
                UserDataManager.instance.EnterHotelCD = 0;
            }
        }

        if (UserDataManager.instance.PromotionTimeCD > 0)
        {
            UserDataManager.instance.PromotionTimeCD -= Time.deltaTime;
            if (UserDataManager.instance.PromotionTimeCD <= 0)
            {
                UserDataManager.instance.PromotionTimeCD = 0;
            }
        }

        // The shop refresh fires on the frame this countdown crosses zero. After that, the outer >
        // 0 test stops further ticks until the value is raised again.
        if (UserDataManager.instance.ShopFlushCD > 0)
        {
            UserDataManager.instance.ShopFlushCD -= Time.deltaTime;
            if (UserDataManager.instance.ShopFlushCD <= 0)
            {
                ItemManager.instance.FlushShopGoods();
                EventMgr.Notify(EventId.FlushShopGoods);
            }
        }

        if (UserDataManager.instance.Lack_food_CD > 0)
        {
            UserDataManager.instance.Lack_food_CD -= Time.deltaTime;
        }

        if (UserDataManager.instance.FeitianCD > 0)
        {
            UserDataManager.instance.FeitianCD -= Time.deltaTime;
        }

        HotelGetMoney();

        // A release of the mouse or a single touch counts as a tap, unless it lands on UI or ends
        // a camera drag. Each early return also skips the play-time tracking at the end of Update
        // for that frame.
        if ((Input.GetMouseButtonUp(0) || (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended)))
        {
            if (UGUITool.IsHitUI()) return;
            if (UserDataManager.instance.IsDragCamera) return;
            Ray ray = Camera.main.ScreenPointToRay((Input.mousePosition));
            // Layer 10 is the collection point: at or above the trigger level, every item in
            // MyHouse moves into a reward panel and the list is cleared. When the list is empty,
            // tip 1070 shows instead.
            if (Physics.Raycast(ray, out RaycastHit hit, 1000, 1 << 10))
            {
                if (UserDataManager.instance.Level >= UserDataManager.instance.Trigger_type2_levellimit)
                {
                    var data = new UIGetRewardPanelData
                    {
                        type = GetRewardSourceType.yizhan,
                        items = new List<Item>()
                    };
                    UserDataManager.instance.MyHouse.ForEach(temp =>
                    {
                        data.items.Add(temp);
                    });
                    if (data.items.Count > 0)
                    {
                        Common.PlaySoundEffect("Common:sound_food");
                        UIMgr.OpenPanel<UIGetRewardPanel>(data);
                        UserDataManager.instance.Daily_isShoucai = true;
                        m_environment.farmFull.gameObject.SetActiveOptimize(false);
                        UserDataManager.instance.MyHouse.Clear();
                    }
                    else
                    {
                        UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData { contentString = Localization.Get("1070") });
                    }
                }
                return;
            }
            // Hits on layers 11 and 13 only consume the tap.
            if (Physics.Raycast(ray, out RaycastHit hit2, 1000, 1 << 11))
            {
                return;
            }

            if (Physics.Raycast(ray, out RaycastHit hit3, 100, 1 << 13))
            {
                return;
            }
        }

        UserDataManager.instance.CumulativeTime += Time.deltaTime;
        // CumulativeTime_SentMT marks the last report, so both coin totals are tracked once per 60
        // seconds of accumulated Update time.
        if (UserDataManager.instance.CumulativeTime - UserDataManager.instance.CumulativeTime_SentMT >= 60)
        {
            UserDataManager.instance.CumulativeTime_SentMT = UserDataManager.instance.CumulativeTime;
            MagicTavernHelper.Track("getCoppercoin", UserDataManager.instance.TotalCoin_fromSeat.GetValue(), 4);
            MagicTavernHelper.Track("getCoppercoin", UserDataManager.instance.TotalCoin_fromHotel.GetValue(), 5);
        }
    }
}
