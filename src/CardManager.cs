/*
 * Turns config tables and the player's saved room data into seat bonuses, upgrade costs and
 * income, and writes seat upgrades back into that data. Each per-seat method first calls
 * GetLevelByConfig to find the room and current level. Keys 500, 501 and 502 move global levels
 * instead of room seats. SeatLevelUp flags a seat when it reaches a promotion threshold,
 * SeatStageUp clears the flag and advances the stage, and GetSeatStageAddition reads the stage
 * back as extra bonus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QFramework;
using UnityEngine;

/// <summary>
/// 卡牌功能
/// </summary>
public class CardManager : BaseSingleton<CardManager>
{
    #region 获取当前收入

    /// <summary>
    /// Income for one dish is sellPrice × (1 + seat bonus), doubled while the 2x coin buff is
    /// active. With sellPrice 10 and bonus 0.5 the buff gives 10 × 1.5 × 2 = 30. The float product
    /// goes through a string into BigDecimal.
    /// </summary>
    internal BigDecimal GetTotalIncome(string cookbookKey, string myConfigId)
    {
        var config = CookbookTemplate.Tem(cookbookKey);
        var carrierConfig = CarrierLevelTemplate.Tem(myConfigId);
        var res = new BigDecimal((config.sellPrice * (1 + GetSeatAddition(carrierConfig)) *
                                  (UserDataManager.instance.IsGetBuff_2xCoin ? 2 : 1)).ToString());
        return res;
    }

    #endregion 

    #region 获取机位属性

    /// <summary>
    /// 获取椅子的加成属性
    /// </summary>
    internal float GetSeatAddition(CarrierLevelTemplate config)
    {
        var roomId = 0;
        var myLevel = 0;
        GetLevelByConfig(config, ref roomId, ref myLevel);
        var levelMax = GameCommon.StringToList_comma(config.level_value).Count;
        // Level 0 means a locked seat, and a level past the level_value count has no bonus entry,
        // so both give 0 with no stage bonus either. Otherwise level n reads entry n−1 of
        // level_addition.
        if (myLevel <= 0 || myLevel > levelMax) return 0;
        return float.Parse(
                GameCommon.StringToList_comma(config.level_addition)[myLevel - 1]) + // 等级加成
            GetSeatStageAddition(config); //升级加成
    }

    /// <summary>
    /// Sums the first `stage` entries of the room's carrier_addition, so each stage adds on top of
    /// the earlier ones. At stage 2 with "0.1,0.2,0.3" the result is 0.3, and stage 0 gives 0.
    /// </summary>
    private float GetSeatStageAddition(CarrierLevelTemplate config)
    {
        float result = 0;
        var roomId = 0;
        var myLevel = 0;
        GetLevelByConfig(config, ref roomId, ref myLevel);
        var stage = UserDataManager.instance.RoomDatas[roomId].seatStages[config.index];
        var additions =
            GameCommon.StringToList_comma(CarrierPromotionTemplate.Tem(roomId.ToString()).carrier_addition);
        for (int i = 0; i < stage; i++)
        {
            result += float.Parse(additions[i]);
        }

        return result;
    }

    /// <summary>
    /// Cost of the next upgrade. Keys 500 and 501 read the kitchen table at the current
    /// waiter-count and wait-time levels, and 502 reads the warehouse table one level above
    /// FarmhouseLv. A missing table entry falls through to zero.
    /// </summary>
    internal BigDecimal GetSeatExpend(CarrierLevelTemplate config)
    {
        if (config.key == "500")
        {
            var kitchenCofig = KitchenTemplate.Tem(UserDataManager.instance.WaiterNumLv.ToString());
            if (kitchenCofig != null)
                return new BigDecimal(kitchenCofig.waiter_value + "");
        }
        else if (config.key == "501")
        {
            var kitchenCofig = KitchenTemplate.Tem(UserDataManager.instance.WaiterWaitTimeLv.ToString());
            if (kitchenCofig != null)
                return new BigDecimal(kitchenCofig.kitchen_value);
        }
        else if (config.key == "502")
        {
            var farmhouseConfig = WharehouseTemplate.Tem((UserDataManager.instance.FarmhouseLv + 1).ToString());
            if (farmhouseConfig != null)
                return new BigDecimal(farmhouseConfig.levelup_cost + "");
        }
        else
        {
            var roomId = 0;
            var myLevel = 0;
            GetLevelByConfig(config, ref roomId, ref myLevel);
            var levelMax = GameCommon.StringToList_comma(config.level_value).Count;
            // level_value holds one cost per level, indexed by the current level. A locked seat
            // (level 0) gets the first entry, the same unlock price MachineRoom shows, and a level
            // at or past the list length gets zero.
            if (myLevel < 0 || myLevel >= levelMax)
                return new BigDecimal("0");
            return new BigDecimal(float.Parse(GameCommon.StringToList_comma(config.level_value)[myLevel]) + "");
        }

        return new BigDecimal("0");
    }

    /// <summary>
    /// 机位升级
    /// </summary>
    /// <param name="config"></param>
    internal void SeatLevelUp(CarrierLevelTemplate config)
    {
        // Each special key raises its global level, clamps it to the stored maximum and sets the
        // shared daily flag, then returns without touching room seat data.
        if (config.key == "500")
        {
            UserDataManager.instance.WaiterNumLv++;
            if (UserDataManager.instance.WaiterNumLv >= UserDataManager.instance.WaiterNumLvMax)
            {
                UserDataManager.instance.WaiterNumLv = UserDataManager.instance.WaiterNumLvMax;
            }

            UserDataManager.instance.Daily_isShengjihouchu = true;
            return;
        }

        if (config.key == "501")
        {
            UserDataManager.instance.WaiterWaitTimeLv++;
            if (UserDataManager.instance.WaiterWaitTimeLv >= UserDataManager.instance.WaiterWaitTimeLvMax)
            {
                UserDataManager.instance.WaiterWaitTimeLv = UserDataManager.instance.WaiterWaitTimeLvMax;
            }

            UserDataManager.instance.Daily_isShengjihouchu = true;
            return;
        }

        if (config.key == "502")
        {
            UserDataManager.instance.FarmhouseLv++;
            if (UserDataManager.instance.FarmhouseLv >= UserDataManager.instance.FarmhouseLvMax)
            {
                UserDataManager.instance.FarmhouseLv = UserDataManager.instance.FarmhouseLvMax;
            }

            UserDataManager.instance.Daily_isShengjihouchu = true;
            return;
        }

        var roomId = 0;
        var myLevel = 0;
        GetLevelByConfig(config, ref roomId, ref myLevel);
        var roomData = UserDataManager.instance.RoomDatas[roomId];
        roomData.seatLevels[config.index]++;
        if (roomId == 1 || roomId == 2)
        {
            UserDataManager.instance.Daily_isShengjizuowei = true;
        }
        else
        {
            UserDataManager.instance.Daily_isShengjikefang = true;
        }

        // carrier_level lists the seat level each promotion needs, indexed by the current stage.
        // With "10,20,30" at stage 0, the upgrade that lands exactly on 10 sets isNeedUpStages.
        // Once the stage equals the list length, no promotion is flagged.
        var stages = GameCommon.StringToList_comma(CarrierPromotionTemplate.Tem(roomId.ToString()).carrier_level);
        var stage = roomData.seatStages[config.index];
        if (stage >= stages.Count) return;
        if (roomData.seatLevels[config.index] == int.Parse(stages[stage]))
            roomData.isNeedUpStages[config.index] = true;
    }

    /// <summary>
    /// 机位升阶
    /// </summary>
    /// <param name="config"></param>
    internal void SeatStageUp(CarrierLevelTemplate config)
    {
        var roomId = 0;
        var myLevel = 0;
        GetLevelByConfig(config, ref roomId, ref myLevel);
        var roomData = UserDataManager.instance.RoomDatas[roomId];
        roomData.seatStages[config.index]++;
        roomData.isNeedUpStages[config.index] = false;
    }

    /// <summary>
    /// Integer division of the key gives the room, so key "203" is room 2. The seat slot comes from
    /// config.index, not from the key. A non-numeric key makes int.Parse throw.
    /// </summary>
    internal void GetLevelByConfig(CarrierLevelTemplate config, ref int roomId, ref int myLevel)
    {
        roomId = int.Parse(config.key) / 100;
        myLevel = UserDataManager.instance.RoomDatas[roomId].seatLevels[config.index];
    }

    #endregion

    public bool IsUnlockByConfig(CarrierLevelTemplate config)
    {
        int roomId = 0;
        int myLevel = 0;
        GetLevelByConfig(config, ref roomId, ref myLevel);
        return myLevel > 0;
    }

    /// <summary>
    /// Picks a customer id by weighted choice over the player's cookbooks and writes the chosen key
    /// to cookbookKey. Keys without a template are skipped. With none left, the result is empty and
    /// cookbookKey is unchanged.
    /// </summary>
    internal string GetRandomCustomeId(ref string cookbookKey)
    {
        var result = "";
        var cookbooks = new List<CookbookTemplate>();
        var keys = UserDataManager.instance.MyCookbookKeys;
        for (int i = 0; i < keys.Count; i++)
        {
            var key = keys[i];
            var temp = CookbookTemplate.Tem(key);
            if (temp != null)
            {
                cookbooks.Add(temp);
            }
        }

        if (cookbooks.Count > 0)
        {
            var allWeight = 0;
            cookbooks.ForEach(temp => { allWeight += temp.weight; });
            // Integer Random.Range excludes its upper bound, so the roll runs from 0 to total−1,
            // and the first running sum above it wins. With weights 3 and 1, rolls 0–2 pick the
            // first and 3 picks the second. A total of 0 rolls 0, no sum exceeds it, and the
            // result stays empty.
            var weightRandom = UnityEngine.Random.Range(0, allWeight);
            allWeight = 0;
            for (int i = 0; i < cookbooks.Count; i++)
            {
                var temp = cookbooks[i];
                allWeight += temp.weight;
                if (allWeight > weightRandom)
                {
                    var cookbooksStr = GameCommon.StringToList_comma(temp.fluidID);
                    var cookbookIndex = UnityEngine.Random.Range(0, cookbooksStr.Count);
                    result = cookbooksStr[cookbookIndex] + "";
                    cookbookKey = temp.key;
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Rooms 1 and 2 weigh cur_carrierNum by 2 and 4 and use investor_para1, while rooms 3 and 4
    /// count one each and use investor_para2. The level's investor_para scales the sum. For
    /// example, 3 and 2 carriers in rooms 1 and 2 give short_num = 3·2 + 2·4 = 14.
    /// </summary>
    public double GetIncomeSec()
    {
        var myLevel = UserDataManager.instance.Level;
        var config = ExpTemplate.Tem(myLevel.ToString());

        var short_num = UserDataManager.instance.RoomDatas[1].cur_carrierNum * 2 + UserDataManager.instance.RoomDatas[2].cur_carrierNum * 4;
        var long_num = UserDataManager.instance.RoomDatas[3].cur_carrierNum + UserDataManager.instance.RoomDatas[4].cur_carrierNum;

        var short_time = GlobalTemplate.Tem("investor_para1").goobal_num;
        var long_time = GlobalTemplate.Tem("investor_para2").goobal_num;

        return config.investor_para * (short_num * short_time + long_num * long_time);
    }
}
