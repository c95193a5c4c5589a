using System;
using System.Collections.Generic;

/// <summary>
/// The player's saved progress. UserDataManager writes it to PlayerPrefs as JSON through LitJson
/// and reads it back, so every field is public and of a type LitJson 0.19 maps by itself: floats,
/// int/bool/string arrays and lists, and DateTime (kept as invariant text, to the second).
/// </summary>
public class UserData
{
    public int level;
    public float totalExp;
    public string totalCoin;
    public string totalCoin_fromSeat;
    public string totalCoin_fromHotel;
    public int gem;

    public bool isOpenGuide;
    public bool isFirstEnterGame;
    public bool isGetFirstFreeAd;
    public bool isGetFirstFreeWelfare;
    public bool isOkGuideAllOK;
    public bool isOkGuideStep1;
    public bool isOkGuideStep2;
    public bool isOkGuideStep3;
    public bool isOkGuideStep4;
    public bool isOkGuideStep5;
    public bool removeAds;
    public bool isHireManager;
    public float hireManagerLv;
    public bool isCanGetDailyReward;
    public bool isGetFreeSkillReward;
    public bool isOpenHotelToEnter;
    public bool isFullLevel;

    public float cumulativeTime;
    public float cumulativeTime_SentMT;
    public DateTime lastLeaveDate;
    public DateTime lastRefreshDaliyDate;

    public int condition_qiandao_num;
    public int condition_lixian_num;
    public int condition_shipin_num;
    public int goneCustomerCount;
    public int signInNum;
    public int maxMissionId;
    public int visitorRateId;
    public float visitorBuffTime;
    public float visitorBuffAllTime;
    public string abTest;
    public float enterHotelCD;
    public float promotionTimeCD;
    public float feitian;
    public int freeTimeToday_egg_1;
    public int freeTimeToday_egg_5;

    public int waiterNumLv;
    public int waiterWaitTimeLv;
    public int farmHouseLv;

    public List<RoomData> roomDatas;
    public List<Item> myBagItems;
    public List<Item> myHouseItems;
    public List<Item> myChips;
    public List<string> myCookbookKeys;
    public List<string> curTasks;
    public List<string> sentedTaskKeys;

    public bool daily_isShoucai;
    public bool daily_isGoumaihuowu;
    public bool daily_isFuwuzhudian;
    public bool daily_isCuxiao;
    public bool daily_isShengjizuowei;
    public bool daily_isShengjikefang;
    public bool daily_isShengjihouchu;
    public int daily_exp;
    public List<bool> daily_gots;

    public float shopFlushCD;
    public List<Item> shopGoods;

    /// <summary>
    /// A new game: level 1, every upgrade at level 1, the starting coins, gems and ingredients from
    /// GlobalTemplate, and empty lists. Rooms, recipes and daily rewards are seeded by
    /// UserDataManager on first read.
    /// </summary>
    public void SetDefaultData()
    {
        level = 1;
        waiterNumLv = 1;
        waiterWaitTimeLv = 1;
        farmHouseLv = 1;
        totalExp = 0;
        totalCoin = ((long)GlobalTemplate.Tem("initiate_coin").goobal_num).ToString();
        totalCoin_fromSeat = "0";
        totalCoin_fromHotel = "0";
        gem = (int)GlobalTemplate.Tem("initiate_diamond").goobal_num;
        isOpenGuide = true;
        isFirstEnterGame = true;
        abTest = "";

        roomDatas = new List<RoomData>();
        myBagItems = new List<Item>();
        myBagItems.Add(new Item { Id = ((int)GlobalTemplate.Tem("initiate_material1").goobal_num).ToString(), Num = (int)GlobalTemplate.Tem("initiate_material1_num").goobal_num });
        myBagItems.Add(new Item { Id = ((int)GlobalTemplate.Tem("initiate_material2").goobal_num).ToString(), Num = (int)GlobalTemplate.Tem("initiate_material2_num").goobal_num });
        myHouseItems = new List<Item>();
        myChips = new List<Item>();
        myCookbookKeys = new List<string>();
        curTasks = new List<string>();
        sentedTaskKeys = new List<string>();
        shopGoods = new List<Item>();
    }
}
