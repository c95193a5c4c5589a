/*
 * Holds the player's save state in one UserData object, exposes its fields through properties, and
 * persists it to PlayerPrefs as JSON encrypted with CryptUtils. Start must run before any property
 * is read, since it creates the default UserData; LoadData then replaces it from the stored blob,
 * and InitData rebuilds the three BigDecimal coin totals kept outside it. SaveUserData reverses
 * that with UnInitData, copying the totals back and stamping the leave time before serializing.
 * Most setters only change memory; Gem, Level, SignInNum and MyUserData save at once, and several
 * call TaskManager.instance.CheckRed so badge state follows the change.
 */
using System;
using System.Collections.Generic;
using TORVILOR;
using LitJson;
using QFramework;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Being a BaseSingleton rather than a MonoBehaviour, Unity never calls Start here; it has to be
/// called explicitly on UserDataManager.instance before the data is used.
/// </summary>
public class UserDataManager : BaseSingleton<UserDataManager>
{
    /// <summary>
    /// Null until Start runs; every wrapper property dereferences it, so reading them earlier
    /// throws a NullReferenceException.
    /// </summary>
    private UserData m_userData;
    /// <summary>
    /// PlayerPrefs key holding the saved blob; changing it makes LoadData find nothing and start
    /// from defaults.
    /// </summary>
    private string key_userData = "myUserData2";
    public UserData MyUserData
    {
        get
        {
            return m_userData;
        }
        set
        {
            // Assigning the whole object saves at once, so the replacement is written to disk
            // before any other change. Its coin totals are loaded first, or the save would write
            // the old ones over them.
            m_userData = value;
            InitData();
            SaveUserData();
        }
    }
    /// <summary>
    /// The public fields from here to Trigger_type3_levellimit live only on this object, not in
    /// m_userData, so SaveUserData never writes them and they start from these values on each
    /// launch.
    /// </summary>
    public bool IsOpenSignIn = true;
    public bool IsFollowCameraInGuide = false;
    public bool IsDragCamera = false;
    public Vector3 MainCameraRotateData = Vector3.zero;
    public int lottery10 = 0;
    public bool IsGuideLinliaoji6 = false;
    public bool IsGuideLinliaoji5 = false;
    public readonly int FreeOpenEggNum = 1;
    public bool IsNewCardForRed = false;
    public bool IsBabyGameStop = false;
    
    /// <summary>
    /// -1 means not yet read; LevelMax fills it from the ExpTemplate row count on first use.
    /// </summary>
    int levelMax = -1;

    public bool AddPeopleSkillBuff = false;
    public bool IsRed_AddRoom = false;
    public bool IsRed_Yunying = false;
    /// <summary>
    /// -1 means not yet computed; WaiterNumLvMax fills it.
    /// </summary>
    int waiterNumLvMax = -1;
    public float Lack_food_CD = 0f;
    /// <summary>
    /// Set by InitData from GlobalTemplate; AddExp compares Level against the type2 limit to unlock
    /// guide step 2.
    /// </summary>
    public float Trigger_type2_levellimit = 0f;
    public float Trigger_type3_levellimit = 0f;

    public void Start()
    {
        Debuger.Log("===========初始化（用户数据）系统=============");
        // Defaults come first so that, when no save exists or it fails to load, the game still
        // runs on a complete UserData.
        m_userData = new UserData();
        m_userData.SetDefaultData();
        LoadData();
        Debuger.Log("----------（用户数据）系统初始化完成-------------");
        
    }

    /// <summary>
    /// 读取本地数据
    /// </summary>
    private void LoadData()
    {
        // GetString returns an empty string when the key is absent, which skips straight to
        // InitData on the defaults.
        string saved = PlayerPrefs.GetString(key_userData);
        if (!string.IsNullOrEmpty( saved))
        {
            string json = saved;
            try
            {
                //  加密
                if (PlayerPrefs.GetInt("encrypted") == 1)
                {
                    // Decryption happens only when the flag is 1; a blob stored while the flag was
                    // unset is handed to JsonMapper as plain JSON.
                    json = CryptUtils.Decrypt(saved, "<TRIPLEDES_KEY>", "<TRIPLEDES_IV>", CryptUtils.EncryptType.C);
                }

                // Replaces the defaults wholesale with a newly constructed object, so
                // SetDefaultData is not applied to fields the JSON lacks.
                m_userData = JsonMapper.ToObject<UserData>(json);
            }
            catch (Exception e)
            {
                // A blob that fails to decrypt or parse leaves the default data in place, and
                // InitData still runs, so the game can save again.
                Debug.LogException(e);
            }
        }
   
        // Runs after either outcome, so the coin totals always mirror whatever m_userData ended up
        // holding.
        InitData();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void InitData()
    {
        // The BigDecimal totals are the live values the game changes; the UserData fields only
        // hold them between sessions, and UnInitData copies them back before each save.
        TotalCoin = new BigDecimal(m_userData.totalCoin);
        TotalCoin_fromSeat = new BigDecimal(m_userData.totalCoin_fromSeat);
        TotalCoin_fromHotel = new BigDecimal(m_userData.totalCoin_fromHotel);
        // Read from GlobalTemplate here, so the templates must be loaded before Start or the
        // MyUserData setter runs.
        Trigger_type2_levellimit = GlobalTemplate.Tem("trigger_type2_levellimit").goobal_num;
        Trigger_type3_levellimit = GlobalTemplate.Tem("trigger_type3_levellimit").goobal_num;
    }

    /// <summary>
    /// 保存用户数据
    /// </summary>
    public void SaveUserData()
    {
        // Must come first, or the stale stored coin fields would be serialized instead of the
        // current BigDecimal totals.
        UnInitData();    //  转化本地存储数据
        // Always writes the encrypted form and then sets the flag, so the next LoadData decrypts
        // it.
        PlayerPrefs.SetString(key_userData, CryptUtils.Encrypt(JsonMapper.ToJson(m_userData), "<TRIPLEDES_KEY>", "<TRIPLEDES_IV>", CryptUtils.EncryptType.C));

        PlayerPrefs.SetInt("encrypted", 1);
    }

    /// <summary>
    /// 转化本地存储数据
    /// </summary>
    void UnInitData()
    {
        // Copies each live total back into its UserData field so JsonMapper serializes the current
        // amounts.
        m_userData.totalCoin = TotalCoin.GetValue();
        m_userData.totalCoin_fromSeat = TotalCoin_fromSeat.GetValue();
        m_userData.totalCoin_fromHotel = TotalCoin_fromHotel.GetValue();
        // Every save stamps the time, so LastLeaveDate is the moment of the last save, not
        // strictly of leaving the game.
        LastLeaveDate = DateTime.Now;
    }

    /// <summary>
    /// Levels up at most one level per call, and only when the sum exceeds the current level's
    /// ExpTemplate exp, not when it merely reaches it. Example: Level 3 with exp 100, TotalExp 95
    /// and add 10 gives 105, so Level becomes 4 and, below the cap, TotalExp is set to 100.
    /// Refresh_IconUI is sent on every call made before full level.
    /// </summary>
    internal void AddExp(float add)
    {
        // Once full, further experience is dropped entirely, including the icon refresh.
        if (IsFullLevel)
        {
            return;
        }
        TotalExp += add;
        ExpTemplate temp = ExpTemplate.Tem(Level);
        if (TotalExp > temp.exp)
        {
            // The Level setter saves and rechecks task badges on each assignment, so this line and
            // the cap below may each write to disk.
            Level++;
            // Reaching LevelMax pins Level there and marks the player full; TotalExp is then left
            // at its summed value.
            if (Level >= LevelMax)
            {
                Level = LevelMax;
                IsFullLevel = true;
            }
            else
            {
                TotalExp = temp.exp;
            }

            Common.PlaySoundEffect("Common:sound_level");
            UIMgr.OpenPanel<UILevelUpPanel>(new UILevelUpPanelData { type = LevelUpType.gameLevel });
            CheckRoomUnlock(Level);
            //  经验达到 Level=n
            if (Level >= Trigger_type2_levellimit && !UserDataManager.instance.IsOkGuideStep2)
            {
                // Guide step 2 fires once, because the flag is set here; the event itself goes out
                // only while the guide is on.
                UserDataManager.instance.IsOkGuideStep2 = true;
                if (IsOpenGuide) EventMgr.Notify(EventKey.newer_guide, 2);
            }
        }
        EventMgr.Notify(EventKey.Refresh_IconUI);
    }

    private void CheckRoomUnlock(int curLevel)
    {
        // Matches lock_level against the exact new level, so each room opens on the single
        // level-up that reaches it.
        RoomTemplate.Lis().ForEach(temp =>
        {
            if (temp.lock_level == curLevel)
            {
                // The template key doubles as the list index: RoomDatas keeps an empty placeholder
                // at index 0, so room "1" sits at index 1.
                var id = int.Parse(temp.key);
                UIMgr.OpenPanel<UIUnlockNewRoomPanel>(new UIUnlockNewRoomPanelData { RoomId = id});
                // Changes the shared RoomData in place; it reaches disk only with the next
                // SaveUserData.
                RoomDatas[id].isOpen = true;
                EventMgr.Notify(EventKey.Unlock_NewRoom);
            }
        });
    }

    /// <summary>
    /// Resets m_userData to defaults and zeroes TotalCoin without saving; the other two coin totals
    /// keep their in-memory values until InitData rebuilds them.
    /// </summary>
    public void ClearData()
    {
        m_userData.SetDefaultData();
        TotalCoin = new BigDecimal("0");
    }

    public bool IsOpenGuide
    {
        get { return m_userData.isOpenGuide; }
        set
        {
            m_userData.isOpenGuide = value;
        }
    }

    /// <summary>
    /// Plain pass-throughs like this change memory only; the value reaches disk with the next
    /// SaveUserData.
    /// </summary>
    public float CumulativeTime
    {
        get { return m_userData.cumulativeTime; }
        set { m_userData.cumulativeTime = value; }
    }

    public float CumulativeTime_SentMT
    {
        get { return m_userData.cumulativeTime_SentMT; }
        set { m_userData.cumulativeTime_SentMT = value; }
    }

    public List<RoomData> RoomDatas
    {
        get
        {
            // Builds the starting layout when the list is null or empty: an unused RoomData at
            // index 0 so room ids match indices, room 1 open with 8 seats, one carrier and its
            // first seat at level 1 and stage 1, and rooms 2 to 4 closed with 4 empty seats each.
            if (m_userData.roomDatas == null || m_userData.roomDatas.Count == 0)
            {
                m_userData.roomDatas = new List<RoomData>();
                m_userData.roomDatas.Add(new RoomData());
                RoomData room_1 = new RoomData(); room_1.isOpen = true; room_1.id = "1";
                room_1.main_carrierNum = 8; room_1.cur_carrierNum = 1;
                room_1.seatLevels = new int[] { 1, 0, 0, 0, 0, 0, 0, 0 };
                room_1.seatStages = new int[] { 1, 0, 0, 0, 0, 0, 0, 0 };
                room_1.isNeedUpStages = new bool[8];
                m_userData.roomDatas.Add(room_1);
                RoomData room_2 = new RoomData(); room_2.isOpen = false; room_2.id = "2";
                room_2.main_carrierNum = 4; room_2.cur_carrierNum = 0;
                room_2.seatLevels = new int[] { 0, 0, 0, 0 };
                room_2.seatStages = new int[] { 0, 0, 0, 0 };
                room_2.isNeedUpStages = new bool[4];
                m_userData.roomDatas.Add(room_2);
                RoomData room_3 = new RoomData(); room_3.isOpen = false; room_3.id = "3";
                room_3.main_carrierNum = 4; room_3.cur_carrierNum = 0;
                room_3.seatLevels = new int[] { 0, 0, 0, 0 };
                room_3.seatStages = new int[] { 0, 0, 0, 0 };
                room_3.isNeedUpStages = new bool[4];
                // Only rooms 3 and 4 get roomCustomIds, one empty string per seat.
                room_3.roomCustomIds = new string[] { "", "", "", "" };
                m_userData.roomDatas.Add(room_3);
                RoomData room_4 = new RoomData(); room_4.isOpen = false; room_4.id = "4";
                room_4.main_carrierNum = 4; room_4.cur_carrierNum = 0;
                room_4.seatLevels = new int[] { 0, 0, 0, 0 };
                room_4.seatStages = new int[] { 0, 0, 0, 0 };
                room_4.isNeedUpStages = new bool[4];
                room_4.roomCustomIds = new string[] { "", "", "", "" };
                m_userData.roomDatas.Add(room_4);
            }
            return m_userData.roomDatas;
        }
        set
        {
            m_userData.roomDatas = value;
            // Badges are rechecked only when the whole list is replaced; edits made through the
            // returned list do not call CheckRed.
            TaskManager.instance.CheckRed();
        }
    }
    internal int GetWaiterNum()
    {
        // Looks up the KitchenTemplate row keyed by the waiter level as a string and returns its
        // waiter_num.
        return KitchenTemplate.Tem(WaiterNumLv.ToString()).waiter_num;
    }

    /// <summary>
    /// 是否已领取过免费扭蛋
    /// </summary>
    public bool IsGetFirstFreeAd
    {
        get { return m_userData.isGetFirstFreeAd; }
        set
        {
            m_userData.isGetFirstFreeAd = value;
        }
    }
    /// <summary>
    /// 是否第一次进入游戏
    /// </summary>
    public bool IsFirstEnterGame
    {
        get { return m_userData.isFirstEnterGame; }
        set
        {
            m_userData.isFirstEnterGame = value;
        }
    }
    /// <summary>
    /// 是否已领取过新手礼包
    /// </summary>
    public bool IsGetFirstFreeWelfare
    {
        get { return m_userData.isGetFirstFreeWelfare; }
        set
        {
            m_userData.isGetFirstFreeWelfare = value;
        }
    }
    /// <summary>
    /// 新手引导是否完毕
    /// </summary>
    public bool IsGuideAllOK
    {
        get { return   m_userData.isOkGuideAllOK; }
        set
        {
            m_userData.isOkGuideAllOK = value;
        }
    }

    /// <summary>
    /// 是否去广告
    /// </summary>
    public bool RemoveAd
    {
        get { return m_userData.removeAds; }
        set
        {
            m_userData.removeAds = value;
        }
    }

    /// <summary>
    /// 上次离开游戏的时间
    /// </summary>
    public DateTime LastLeaveDate
    {
        // Overwritten by every SaveUserData through UnInitData.
        get { return m_userData.lastLeaveDate; }
        set
        {
            m_userData.lastLeaveDate = value;
        }
    }

    /// <summary>
    /// 大数字
    /// </summary>
    public BigDecimal TotalCoin { get; set; }


    /// <summary>
    /// 大数字 座位上
    /// </summary>
    public BigDecimal TotalCoin_fromSeat { get; set; }

    /// <summary>
    /// 大数字 酒店
    /// </summary>
    public BigDecimal TotalCoin_fromHotel { get; set; }

    /// <summary>
    /// 钻石数量
    /// </summary>
    public int Gem
    {
        get { return m_userData.gem; }
        set {
            // The sound and fly-in effect play only for an increase outside the first session,
            // showing the difference; for example, going from 50 to 80 gems flies 30.
            if (value > m_userData.gem && !UserDataManager.instance.IsFirstEnterGame)
            {
                Common.PlaySoundEffect("Common:sound_diamonds");
                EventMgr.Notify(EventKey.Fly_MeshProObjsTo, 2, value - m_userData.gem);
            }
            m_userData.gem = value;
            EventMgr.Notify(EventKey.Refresh_IconUI);
            // Unlike most setters, a gem change is saved immediately.
            SaveUserData();
        }
    }
    /// <summary>
    /// TotalExp
    /// </summary>
    public float TotalExp
    {
        get { return m_userData.totalExp; }
        // Private setter, so experience changes only through AddExp.
        private set { m_userData.totalExp = value; }
    }
    /// <summary>
    /// 等级
    /// </summary>
    public int Level
    {
        get { return m_userData.level; }
        set
        {
            m_userData.level = value;
            TaskManager.instance.CheckRed();
            // MT_LEVEL mirrors the level in its own PlayerPrefs int, outside the encrypted blob.
            PlayerPrefs.SetInt("MT_LEVEL", value);
            SaveUserData();
        }
    }
    /// <summary>
    /// 最大等级
    /// </summary>
    public int LevelMax
    {
        get
        {
            // A row count of zero leaves the cache unset, so the template list is recounted on
            // each read until it has rows.
            if (levelMax <= 0)
                levelMax = ExpTemplate.Lis().Count;
            return levelMax;
        }
    }
    

    /// <summary>
    /// 签到次数
    /// </summary>
    public int Condition_qiandao_num
    {
        get { return m_userData.condition_qiandao_num; }
        set { m_userData.condition_qiandao_num = value; }
    }
    /// <summary>
    /// 离线次数Lv
    /// </summary>
    public int Condition_lixian_lv
    {
        get { return m_userData.condition_lixian_num; }
        set { m_userData.condition_lixian_num = value; }
    }
    /// <summary>
    /// 每日限免广告次数
    /// </summary>
    public int Condition_rewardAd_num
    {
        get { return m_userData.condition_shipin_num; }
        set { m_userData.condition_shipin_num = value; }
    }
    /// <summary>
    /// 走掉的客人数量
    /// </summary>
    public int GoneCustomerCount
    {
        get { return m_userData.goneCustomerCount; }
        set { m_userData.goneCustomerCount = value; }
    }
    /// <summary>
    /// 签到的当前次数
    /// </summary>
    public int SignInNum
    {
        get { return m_userData.signInNum; }
        set
        {
            m_userData.signInNum = value;
            // The count wraps to 0 on reaching exactly 7, so stepping up by one keeps it in 0 to
            // 6; setting 7 stores 0, while larger values are stored as given.
            if (m_userData.signInNum == 7)
            {
                m_userData.signInNum = 0;
            }
            SaveUserData();
        }
    }
    /// <summary>
    /// 是否雇佣了经理
    /// </summary>
    public bool IsHireManager
    {
        get { return m_userData.isHireManager; }
        set { m_userData.isHireManager = value; }
    }

    /// <summary>
    /// 经理Lv
    /// </summary>
    public float HireManagerLv
    {
        get { return m_userData.hireManagerLv; }
        set { m_userData.hireManagerLv = value; }
    }
    /// <summary>
    /// 最大离线时间
    /// </summary>
    public float OffLineTimeMins
    {
        get
        {
            // Returns 120 minutes whether or not a manager is hired.
            if (!IsHireManager)
            {
                return 120;
            }
            return 120;
        }
    }

    /// <summary>
    /// 任务等级
    /// </summary>
    public int MaxMissionId
    {
        get { return m_userData.maxMissionId; }
        set { m_userData.maxMissionId = value; }
    }
    /// <summary>
    /// 当前任务
    /// </summary>
    public List<string> CurTasks
    {
        get { return m_userData.curTasks; }
        set { m_userData.curTasks = value; }
    }
    /// <summary>已送过的任务keys</summary>
    public List<string> SentedTaskKeys
    {
        get { return m_userData.sentedTaskKeys; }
        set { m_userData.sentedTaskKeys = value; }
    }
    /// <summary>
    /// 客流量提升id
    /// </summary>
    public int VisitorRateId
    {
        get { return m_userData.visitorRateId; }
        set { m_userData.visitorRateId = value; }
    }
    /// <summary>
    /// 客流量时间 每次结束后继续结算
    /// </summary>
    public float VisitorBuffTime
    {
        get { return m_userData.visitorBuffTime; }
        set { m_userData.visitorBuffTime = value; }
    }
    /// <summary>
    /// 客流量总时间
    /// </summary>
    public float VisitorBuffAllTime
    {
        get { return m_userData.visitorBuffAllTime; }
        set { m_userData.visitorBuffAllTime = value; }
    }
    /// <summary>
    /// 当前ABTest
    /// </summary>
    public string AbTest
    {
        get { return m_userData.abTest; }
        set { m_userData.abTest = value; }
    }
    /// <summary>
    /// 进入酒店冷却时间
    /// </summary>
    public float EnterHotelCD
    {
        get { return m_userData.enterHotelCD; }
        set { m_userData.enterHotelCD = value; }
    }
    /// <summary>
    /// 推广时间
    /// </summary>
    public float PromotionTimeCD
    {
        get { return m_userData.promotionTimeCD; }
        set { m_userData.promotionTimeCD = value; }
    }
    /// <summary>
    /// 飞天次数冷却时间
    /// </summary>
    public float FeitianCD { get { return m_userData.feitian; } set { m_userData.feitian = value; } }
    /// <summary>收入每杯变为2倍</summary>
    public bool IsGetBuff_2xCoin
    {
        // True while the promotion countdown is above zero; the buff ends once PromotionTimeCD
        // drops to 0 or below.
        get { return UserDataManager.instance.PromotionTimeCD > 0; }
    }

    /// <summary>
    /// 服务员数量
    /// </summary>
    public int WaiterNumLv
    {
        get { return m_userData.waiterNumLv; }
        set
        {
            m_userData.waiterNumLv = value;
            TaskManager.instance.CheckRed();
        }
    }
    public bool IsCanGetDailyReward
    {
        get { return m_userData.isCanGetDailyReward; }
        set { m_userData.isCanGetDailyReward = value; }
    }
    public int WaiterNumLvMax
    {
        get
        {
            // Cached after the first computation; the result is always at least 1.
            if (waiterNumLvMax > 0)
                return waiterNumLvMax;
            // Takes the largest waiter_num over all KitchenTemplate rows, starting from 1, so rows
            // with zero or negative counts change nothing; rows of 1, 3 and 2 give 3.
            int ret = 1;
            KitchenTemplate.Lis().ForEach(temp =>
            {
                if (temp.waiter_num > 0)
                    ret = Mathf.Max(ret, temp.waiter_num);
            });
            waiterNumLvMax = ret;
            return ret;
        }
    }
    /// <summary>
    /// 传菜等待时间
    /// </summary>
    public int WaiterWaitTimeLv
    {
        get { return m_userData.waiterWaitTimeLv; }
        set
        {
            m_userData.waiterWaitTimeLv = value;
            TaskManager.instance.CheckRed();
        }
    }
    public int WaiterWaitTimeLvMax
    {
        // The cap is the KitchenTemplate row count, recounted on every read.
        get { return KitchenTemplate.Lis().Count; }
    }

    /// <summary>
    /// 烹饪者等级
    /// </summary>
    public int FarmhouseLv
    {
        get { return m_userData.farmHouseLv; }
        set
        {
            m_userData.farmHouseLv = value;
            TaskManager.instance.CheckRed();
        }
    }
    public int FarmhouseLvMax
    {
        // Counted from WharehouseTemplate, one level per row.
        get { return WharehouseTemplate.Lis().Count; }
    }

    /// <summary>
    /// 当前背包
    /// </summary>
    public List<Item> MyBag
    {
        get { return m_userData.myBagItems; }
        set { m_userData.myBagItems = value; }
    }
    /// <summary>
    /// 当前仓库
    /// </summary>
    public List<Item> MyHouse
    {
        get { return m_userData.myHouseItems; }
        set { m_userData.myHouseItems = value; }
    }
    /// <summary>
    /// 当前筹码
    /// </summary>
    public List<Item> MyChips
    {
        get { return m_userData.myChips; }
        set { m_userData.myChips = value; }
    }

    /// <summary>
    /// 当前菜谱电子keys
    /// </summary>
    public List<string> MyCookbookKeys
    {
        get { 
            // A null or empty list is replaced by keys "1" to "4", so this getter never returns an
            // empty list and a cleared list gets the starting cookbooks back.
            if (m_userData.myCookbookKeys == null || m_userData.myCookbookKeys.Count <= 0)
            {
                m_userData.myCookbookKeys = new List<string>();
                m_userData.myCookbookKeys.Add("1");
                m_userData.myCookbookKeys.Add("2");
                m_userData.myCookbookKeys.Add("3");
                m_userData.myCookbookKeys.Add("4");
            }
            return m_userData.myCookbookKeys; }
        set
        {
            m_userData.myCookbookKeys = value;
            TaskManager.instance.CheckRed();
        }
    }

    #region  每日任务
    /// <summary>
    /// 每日活动1是否已经手擦
    /// </summary>
    public bool Daily_isShoucai
    {
        get { return m_userData.daily_isShoucai; }
        // Each daily flag setter rechecks task badges, so the reset in RefreshDaliyInfo triggers
        // one recheck per flag.
        set { m_userData.daily_isShoucai = value; TaskManager.instance.CheckRed(); }
    }
    public bool Daily_isGoumaihuowu {
        get { return m_userData.daily_isGoumaihuowu; }
        set { m_userData.daily_isGoumaihuowu = value; TaskManager.instance.CheckRed(); }
    }
    public bool Daily_isFuwuzhudian {
        get { return m_userData.daily_isFuwuzhudian; }
        set { m_userData.daily_isFuwuzhudian = value; TaskManager.instance.CheckRed(); }
    }
    public bool Daily_isCuxiao {
        get { return m_userData.daily_isCuxiao; }
        set { m_userData.daily_isCuxiao = value; TaskManager.instance.CheckRed(); }
    }
    public bool Daily_isShengjizuowei {
        get { return m_userData.daily_isShengjizuowei; }
        set { m_userData.daily_isShengjizuowei = value; TaskManager.instance.CheckRed(); }
    }
    public bool Daily_isShengjikefang {
        get { return m_userData.daily_isShengjikefang; }
        set { m_userData.daily_isShengjikefang = value; TaskManager.instance.CheckRed(); }
    }
    public bool Daily_isShengjihouchu {
        get { return m_userData.daily_isShengjihouchu; }
        set { m_userData.daily_isShengjihouchu = value; TaskManager.instance.CheckRed();}
    }
    public int Daily_exp
    {
        get { return m_userData.daily_exp;}
        set
        {
            m_userData.daily_exp = value;
        }
    }
    public List<bool> Daily_gots
    {
        get
        {
            // Created on first read with five false entries; RefreshDaliyInfo sets it to null to
            // get a fresh set.
            if (m_userData.daily_gots == null)
            {
                m_userData.daily_gots = new List<bool>();
                for (int i = 0; i < 5; i++)
                {
                    m_userData.daily_gots.Add(false);
                }
            }
            return m_userData.daily_gots;
        }
        set { m_userData.daily_gots = value; }
    }
    #endregion 每日任务
    #region  商店
    public float ShopFlushCD
    {
        get { return m_userData.shopFlushCD; }
        set { m_userData.shopFlushCD = value; }
    }
    public System.Collections.Generic.List<Item> ShopGoods
    {
        get { return m_userData.shopGoods; }
        set { m_userData.shopGoods = value; }
    }
    #endregion
    /// <summary>
    /// Step1 完成度
    /// </summary>
    public bool IsOkGuideStep1
    {
        get { return m_userData.isOkGuideStep1; }
        set { m_userData.isOkGuideStep1 = value; }
    }
    /// <summary>
    /// Step2 完成度
    /// </summary>
    public bool IsOkGuideStep2
    {
        get { return m_userData.isOkGuideStep2; }
        set { m_userData.isOkGuideStep2 = value; }
    }
    /// <summary>
    /// Step3 完成度
    /// </summary>
    public bool IsOkGuideStep3
    {
        get { return m_userData.isOkGuideStep3; }
        set { m_userData.isOkGuideStep3 = value; }
    }
    /// <summary>
    /// Step4 完成度
    /// </summary>
    public bool IsOkGuideStep4
    {
        get { return m_userData.isOkGuideStep4; }
        set { m_userData.isOkGuideStep4 = value; }
    }
    /// <summary>
    /// Step5 完成度
    /// </summary>
    public bool IsOkGuideStep5
    {
        get { return m_userData.isOkGuideStep5; }
        set { m_userData.isOkGuideStep5 = value; }
    }

    /// <summary>
    /// 技能免费福利
    /// </summary>
    public bool IsGetFreeSkillReward
    {
        get { return m_userData.isGetFreeSkillReward; }
        set { m_userData.isGetFreeSkillReward = value; }
    }
    /// <summary>
    /// 是否开启酒店入口
    /// </summary>
    public bool IsOpenHotelToEnter
    {
        get { return m_userData.isOpenHotelToEnter; }
        set { m_userData.isOpenHotelToEnter = value; }
    }
    /// <summary>
    /// 是否满级啦
    /// </summary>
    public bool IsFullLevel
    {
        get { return m_userData.isFullLevel; }
        set { m_userData.isFullLevel = value; }
    }
    #region method
    public bool IsHaveInCookbookKeys(string cookbookKey)
    {
        if (MyCookbookKeys != null && MyCookbookKeys.Count > 0)
        {
            for (int i = 0; i < MyCookbookKeys.Count; i++)
            {
                // Uses ordinal string equality, so keys must match exactly.
                if (MyCookbookKeys[i] == cookbookKey)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool IsEnoughToMergeCookbook(string key)
    {
        CookbookTemplate temp = CookbookTemplate.Tem(key);
        // True when the chip count held for this cookbook's chipItemId reaches chipNeedNum.
        return  ItemManager.instance.GetNum_CookBookChip(temp.chipItemId) >= temp.chipNeedNum;
    }

    public float GetlineCount(bool isNextOne = false)
    {
        // Returns a fixed 10.
        return 10;
    }

    public int GetAllCarrierNum()
    {
        int carrierNum = 0;
        // Weights carriers by room: each in room "1" counts 2, each in room "2" counts 4, and
        // other rooms add nothing. Room 1 with 3 carriers and room 2 with 1 gives 6 + 4 = 10.
        if (RoomDatas != null && RoomDatas.Count > 0)
        {
            RoomDatas.ForEach(child =>
            {
                if (child.id == "1")
                    carrierNum += child.cur_carrierNum * 2;
                if (child.id == "2")
                    carrierNum += child.cur_carrierNum * 4;
            });
        }
        return carrierNum;
    }
    public float GetlineRate(bool isNextOne = false)
    {
        float ret = 0;
        int carrierNum = GetAllCarrierNum();
        float visitor_rate = GetVisitorRate(carrierNum);
        ret = visitor_rate;

        float add = 0;
        int visitorRateId = VisitorRateId;   // VIP序号
        // A VIP id of 0 keeps the base rate; any other id multiplies it by 1 + 0.01 × 1100 = 12,
        // so a base rate of 0.5 becomes 6.
        if (visitorRateId == 0)
        {
            ret = visitor_rate;
        }
        else
        {
            add = 0.01f * 1100;
            ret = visitor_rate * (1 + add);
        }

        return ret;
    }

    /// <summary>
    /// 获取初始客流量
    /// </summary>
    /// <param name="carrierNum"></param>
    /// <returns></returns>
    private float GetVisitorRate(int carrierNum)
    {
        // Walks VisitorTemplate rows in list order and keeps the last row whose carrier_num does
        // not exceed carrierNum, stopping at the first larger one, so rows must be sorted
        // ascending by carrier_num. Thresholds 0, 5 and 10 with carrierNum 7 give the rate of the
        // 5 row; an empty list or a first threshold above carrierNum leaves 0.1.
        float ret = 0.1f;
        var list = VisitorTemplate.Lis();
        for (int i = 0, iMax = list.Count; i < iMax; i++)
        {
            VisitorTemplate temp = list[i];
            if (temp.carrier_num > carrierNum)
            {
                break;
            }
            ret = temp.visitor_rate;
        }

        return ret;
    }

    /// <summary>
    /// 获取客流容量
    /// </summary>
    /// <returns></returns>
    public float GetVisitorDrainage(int carrierNum = -1)
    {
        float ret = 0.1f;
        // -1 means use the current weighted count from GetAllCarrierNum.
        if (carrierNum == -1)
        {
            carrierNum = GetAllCarrierNum();
        }
        var list = VisitorTemplate.Lis();
        // Same ascending walk as GetVisitorRate, returning drainage_num instead of visitor_rate.
        for (int i = 0, iMax = list.Count; i < iMax; i++)
        {
            VisitorTemplate temp = list[i];
            if (temp.carrier_num > carrierNum)
            {
                break;
            }
            ret = temp.drainage_num;
        }

        return ret;
    }

    /// <summary>
    /// 是否已领取过该任务
    /// </summary>
    public bool IsSentedTaskKeys(string taskKey)
    {
        // Checks and records in one step: an unseen key is added, so the first call for a key
        // returns false and every later call returns true until RefreshDaliyInfo removes it.
        bool ret = false;
        if (SentedTaskKeys == null)
        {
            // Assigning through the property stores the new list in m_userData, so it is saved
            // with the rest.
            SentedTaskKeys = new List<string>();
        }
        if (SentedTaskKeys.Count > 0)
        {
            for (int i = 0; i < SentedTaskKeys.Count; i++)
            {
                if (SentedTaskKeys[i] == taskKey)
                {
                    ret = true;
                    break;
                }
            }
        }
        if (!ret)
        {
            SentedTaskKeys.Add(taskKey);
        }
        return ret;
    }

    public static bool IsOpenInterstitial()
    {
      return false;
    }

    /// <summary>
    /// 是否取消广告
    /// </summary>
    public static bool GetNoAds()
    {
        // Reads its own NoAds PlayerPrefs int, separate from RemoveAd in the saved blob; any value
        // but 1, including a missing key, gives false.
        return 1 == PlayerPrefs.GetInt("NoAds", 0);
    }

    public static bool IsLessInterstitialCdVersion()
    {
      return false;
    }
    #endregion method

    /// <summary>
    /// 最后一次刷新每日信息的时间
    /// </summary>
    public DateTime LastRefreshDaliyDate
    {
        get { return m_userData.lastRefreshDaliyDate; }
        set { m_userData.lastRefreshDaliyDate = value; }
    }

    /// <summary>
    /// 今天开免费大宝蛋的次数
    /// </summary>
    public int FreeTimeToday_egg_1
    {
        get { return m_userData.freeTimeToday_egg_1; }
        set { m_userData.freeTimeToday_egg_1 = value; }
    }

    /// <summary>
    /// 今天开免费小宝蛋的次数
    /// </summary>
    public int FreeTimeToday_egg_5
    {
        get { return m_userData.freeTimeToday_egg_5; }
        set { m_userData.freeTimeToday_egg_5 = value; }
    }

    public bool IsToday(DateTime time)
    {
        // Compares local calendar dates only, so any time earlier on the same day counts as today.
        if (DateTime.Now.Date == time.Date)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 进入游戏后刷新一次
    /// </summary>
    public void RefreshDaliyInfo()
    {
        // Runs the daily reset when the last refresh fell on another day; DateTime.MinValue is
        // never today, so a save that was never refreshed resets too.
        if (!IsToday(LastRefreshDaliyDate) || DateTime.MinValue == LastRefreshDaliyDate)
        {
            // Stamped first, so a second call on the same day does nothing.
            LastRefreshDaliyDate = DateTime.Now;
            if (SentedTaskKeys != null && SentedTaskKeys.Count > 0)
            {
                // Iterates backward because matching keys are removed during the loop.
                for (int i = SentedTaskKeys.Count - 1; i >= 0; i--)
                {
                    string key = SentedTaskKeys[i];
                    TaskTemplate temp = TaskTemplate.Tem(key);
                    // Only keys whose TaskTemplate has active above zero are forgotten, so those
                    // tasks can be claimed again; the rest stay recorded across days.
                    if (temp.active > 0)
                    {
                        SentedTaskKeys.Remove(key);
                    }
                }
            }
            Daily_isShoucai = false;
            Daily_isGoumaihuowu = false;
            Daily_isFuwuzhudian = false;
            Daily_isCuxiao = false;
            Daily_isShengjizuowei = false;
            Daily_isShengjikefang = false;
            Daily_isShengjihouchu = false;
            Daily_exp = 0;
            // Nulling the list makes the next read of Daily_gots recreate five unclaimed entries.
            Daily_gots = null;
            // Nothing is saved here; the reset reaches disk with the next SaveUserData.
            TaskManager.instance.ResetDailyTasks();
        }
    }
}
