/*
 * Manages item lists stored in UserDataManager: the farmhouse store MyHouse, the bag MyBag, recipe
 * chips MyChips and ShopGoods. AddItem is the shared merge-or-append step for the house and the
 * bag. GetFoodToBag routes reward entries to experience, coins, gems or the bag. The recipe checks
 * read the parallel comma-separated item and count columns of CookbookTemplate. Chip counts drive
 * the recipe red dot and filter the weighted drop pick, and FlushShopGoods uses that pick along
 * with farm-level material amounts to fill eight shop slots.
 */
using System.Collections.Generic;
using UnityEngine;
using QFramework;

[System.Serializable]
public class Item
{
    public string Id;
    public int Num;
}

public class ItemManager : BaseSingleton<ItemManager>
{

    /// <summary>
    /// 给农舍增加物品
    /// </summary>
    public void AddFoodToHouse()
    {
        // Amounts come from the WharehouseTemplate row for the current farmhouse level. IDs 2 and
        // 1 go into MyHouse as plain items; they are not added to the coin balance or to
        // experience here.
        int level = UserDataManager.instance.FarmhouseLv;//农场等级

        WharehouseTemplate farmData = WharehouseTemplate.Tem(level.ToString());//找到该等级数据
        AddItem("4", farmData.meat_num, UserDataManager.instance.MyHouse);
        AddItem("5", farmData.poultry_num, UserDataManager.instance.MyHouse);
        AddItem("6", farmData.fish_num, UserDataManager.instance.MyHouse);
        AddItem("7", farmData.rice_num, UserDataManager.instance.MyHouse);
        AddItem("8", farmData.vegatables_nume, UserDataManager.instance.MyHouse);
        AddItem("9", farmData.eggs_num, UserDataManager.instance.MyHouse);
        AddItem("10", farmData.milk_num, UserDataManager.instance.MyHouse);

        AddItem("2", farmData.coin_num, UserDataManager.instance.MyHouse);
        AddItem("1", farmData.exp_num, UserDataManager.instance.MyHouse);
    }

    /// <summary>
    /// 添加物品，参数为：物品ID，数量，放入某个背包中（农舍or背包），这是个工具方法
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <param name="items"></param>
    public void AddItem(string key, int value, List<Item> items)
    {
        bool isHave = false;
        // Every entry whose Id equals key gets value added. The return only ends the delegate call
        // for that element, so the scan goes on. A new entry is appended only when nothing
        // matched.
        items.ForEach(delegate (Item temp)
        {
            if (key == temp.Id)//获得的道具ID和背包里的ID相同
            {
                temp.Num = temp.Num + value;
                isHave = true;
                return;
            }
        });
        if (!isHave)
        {
            Item item = new Item();
            item.Id = key;
            item.Num = value;
            items.Add(item);
        }
    }

    /// <summary>
    /// 领取订单所获得的物品
    /// </summary>
    /// <param name="items">有哪些物品?</param>
    /// <param name="mul">乘以几?</param>
    /// <param name="coinType">金币来自哪里?</param>
    /// <param name="gemType">元宝来自哪里?</param>
    public void GetFoodToBag(List<Item> items, int mul = 1, GetCoinSourceType coinType = GetCoinSourceType.other, GetGemSourceType gemType = GetGemSourceType.other)
    {
        //将烹饪获得的物品列表添加至背包中
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                Item child = items[i];
                // IDs 1, 2 and 3 become experience, coins and gems, ID 11 is dropped, and every
                // other ID is merged into MyBag. Each count is multiplied by mul, so 5 coins with
                // mul 2 adds 10.
                if (child.Id == "1")
                {
                    UserDataManager.instance.AddExp(child.Num * mul);
                }
                else if (child.Id == "2")
                {
                    CoinManager.instance.AddCoin(child.Num * mul, true, coinType);
                }
                else if (child.Id == "3")
                {
                    CoinManager.instance.AddGem(child.Num * mul, gemType);
                }
                else if (child.Id != "11")
                {
                    //普通物品（挑战券除外）
                    AddItem(child.Id, child.Num * mul, UserDataManager.instance.MyBag);
                }
            }
            // 2 经验物品  2秒经验值
            EventMgr.Notify(ConstValue.NOTIFY_EXP_ITEM_UPDATE, 2, 2f);
        }
    }

    /// <summary>
    /// 查看背包的某个物品是否足够
    /// </summary>
    public bool IsItemHaveEnoughInMyBag(string itemId, int num)
    {
        if (UserDataManager.instance.MyBag != null && UserDataManager.instance.MyBag.Count > 0)
        {
            for (int i = 0; i < UserDataManager.instance.MyBag.Count; i++)
            {
                Item child = UserDataManager.instance.MyBag[i];
                // A single entry must hold enough on its own; separate entries with the same ID
                // are not summed. A null or empty bag gives false.
                if (child.Id == itemId && child.Num >= num)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 根据CookBookKey,检索食谱里的所有物品素材是否够用
    /// </summary>
    public bool CheckItemIsEnough(string cookBookKey)
    {
        CookbookTemplate cook = CookbookTemplate.Tem(cookBookKey);

        bool isEnough = true;
        if (cook != null)//在表里
        {
            // itemID and item_num are parallel lists, so the count needed for itemIds[i] is
            // element i of item_num. A recipe that is not in the table counts as enough.
            List<string> itemIds = GameCommon.StringToList_comma(cook.itemID);
            for (int i = 0; i < itemIds.Count; i++)
            {
                if (!IsItemHaveEnoughInMyBag(itemIds[i], int.Parse(GameCommon.StringToList_comma(cook.item_num)[i])))
                {
                    isEnough = false;
                }
            }
        }
        // The event carries the shortage flag, which is true when something is missing. It is
        // raised on every check, including the ones made through UsedItemIfEnough.
        EventMgr.Notify(ConstValue.NOTIIFY_UPDATE_ITEM_ENOUGH, !isEnough);
        return isEnough;
    }

    /// <summary>
    /// 是在背包里减东西
    /// </summary>
    public bool UsedItemIfEnough(string cookbookKey)
    {
        if (!CheckItemIsEnough(cookbookKey))
        {
            // The tip is throttled: it shows only once the cooldown has run out, and then resets
            // the cooldown from the lack_food_cd global. In both cases nothing is deducted.
            if (UserDataManager.instance.Lack_food_CD <= 0)
            {
                // 缺少食材
                UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData()
                {
                    contentString = Localization.Get("1073") //食材不足，请跳转至农场进行食材补充
                });

                UserDataManager.instance.Lack_food_CD = GlobalTemplate.Tem("lack_food_cd").goobal_num;
            }

            return false;
        }

        CookbookTemplate cook = CookbookTemplate.Tem(cookbookKey);
        if (cook != null)//在表里
        {
            List<string> itemIds = GameCommon.StringToList_comma(cook.itemID);
            for (int i = 0; i < itemIds.Count; i++)
            {
                for (int j = 0; j < UserDataManager.instance.MyBag.Count; j++)
                {
                    Item child = UserDataManager.instance.MyBag[j];
                    if (child.Id == itemIds[i])
                    {
                        // Subtracts the recipe's count for itemIds[i] from each bag entry with
                        // that ID.
                        child.Num = child.Num - int.Parse(GameCommon.StringToList_comma(cook.item_num)[i]);
                    }
                }

            }

        }
        return true;

    }

    /// <summary>
    /// 添加食材
    /// </summary>
    public void AddCookBookChip(string id, int num, int roomId)
    {
        //如果还没有
        if (UserDataManager.instance.MyChips == null)
        {
            // The chip list is created on first use, so the merge below always has a list to scan.
            UserDataManager.instance.MyChips = new List<Item>();
        }

        bool isHave = false;

        for (int i = 0; i < UserDataManager.instance.MyChips.Count; i++)
        {
            Item child = UserDataManager.instance.MyChips[i];
            // Only the first entry with the same ID receives num, and the loop stops there.
            if (child.Id == id)
            {
                child.Num = child.Num + num;
                isHave = true;
                break;
            }
        }

        if (!isHave)
        {
            Item item = new Item();
            item.Id = id;
            item.Num = num;
            UserDataManager.instance.MyChips.Add(item);

        }

        // 获得食材的弹窗
        RoomTemplate room = RoomTemplate.Tem(roomId + "");
        ItemTemplate item_temp = ItemTemplate.Tem(id);
        UIMgr.OpenPanel<UITipsPanel>(UILevel.Forward, new UITipsPanelData()
        {
            contentString = string.Format(Localization.Get("1067"), roomId == -1 ? "任务" : (roomId == 0 ? Localization.Get("1026") : Localization.Get(room.roomName)), Localization.Get(item_temp.item_name.ToString()), num)
        });

        // 刷新食谱红点
        CheckRedCookBook();

    }

    /// <summary>
    /// 检测红点提示
    /// </summary>
    public void CheckRedCookBook()
    {
        List<CookbookTemplate> list = CookbookTemplate.Lis();

        bool isShow = false;
        foreach (var child in list)
        {
            // The dot turns on when any recipe the player does not yet own has at least
            // chipNeedNum of its chip.
            if (GetNum_CookBookChip(child.chipItemId) >= child.chipNeedNum && !UserDataManager.instance.IsHaveInCookbookKeys(child.key))
            {
                isShow = true;
            }
        }
        EventMgr.Notify(ConstValue.NOTIFY_UPDATE_COOKBOOK_RED, isShow);
    }

    /// <summary>
    /// 获取食材数量   根据食材ID
    /// </summary>
    public int GetNum_CookBookChip(string id)
    {
        // Returns the count of the first matching entry, or 0 when the list is null, empty or has
        // no match.
        if (UserDataManager.instance.MyChips != null && UserDataManager.instance.MyChips.Count > 0)
        {
            for (int i = 0; i < UserDataManager.instance.MyChips.Count; i++)
            {
                Item child = UserDataManager.instance.MyChips[i];
                if (child.Id == id)
                {
                    return child.Num;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 是否拥有食材
    /// </summary>
    /// <param name="id">食材ID</param>
    /// <returns></returns>
    public bool IsHaveTheCookBookChip(string id)
    {
        return GetNum_CookBookChip(id) > 0;
    }

    /// <summary>
    /// 食材id转食谱id
    /// </summary>
    /// <returns></returns>
    public string GetCookbookIdByChipId(string chipId)
    {
        string key = "";
        List<CookbookTemplate> list = CookbookTemplate.Lis();
        for (int i = 0; i < list.Count; i++)
        {
            CookbookTemplate child = list[i];
            // Takes the first recipe whose chipItemId matches; the result stays empty when none
            // does.
            if (child.chipItemId == chipId)
            {
                key = child.key;
                break;
            }
        }

        return key;
    }

    /// <summary>
    /// 通过dropID获得随机道具ID
    /// </summary>
    /// <param name="dropId"></param>
    /// <returns></returns>
    public string GetRandomItemByDropId(string dropId)
    {
        string key = "";
        List<DropTemplate> datalist = new List<DropTemplate>();

        List<DropTemplate> list = DropTemplate.Lis();
        for (int i = 0; i < list.Count; i++)
        {
            DropTemplate data = list[i];
            if (data.dropid.ToString() == dropId)
            {
                // 只保留尚未拥有且不能合成的食谱
                string cookbookKey = GetCookbookIdByChipId(data.id.ToString());
                // A drop entry is kept only when its recipe is neither owned nor already mergeable
                // from the chips held.
                if (!UserDataManager.instance.IsHaveInCookbookKeys(cookbookKey)
                    && !UserDataManager.instance.IsEnoughToMergeCookbook(cookbookKey))
                {
                    datalist.Add(data);
                }
            }
        }

        // 有没有拥有的食谱
        if (datalist.Count > 0)
        {
            // Weighted pick: with weights 3, 5 and 2 the total is 10, and rand falls between 0 and
            // 9. The running sums are 3, 8 and 10, so a rand of 4 first falls below the sum 8 and
            // picks the second entry.
            int allWeight = 0;// 总权重
            datalist.ForEach(delegate (DropTemplate temp)
            {
                allWeight = allWeight + temp.weight;// 总权重累加
                return;
            });

            // 计算随机数
            int rand = Random.Range(0, allWeight);

            allWeight = 0;
            for (int i = 0; i < datalist.Count; i++)
            {
                DropTemplate child = datalist[i];
                allWeight = allWeight + child.weight;

                if (allWeight > rand)
                {
                    key = child.id.ToString();
                    break;
                }

            }

        }

        // Empty when no drop entry qualified.
        return key;
    }

    /// <summary>
    /// 刷新商店物品
    /// </summary>
    public void FlushShopGoods()
    {
        //商店刷新CD
        UserDataManager.instance.ShopFlushCD = GlobalTemplate.Tem("shop_cd").goobal_num;

        // Created on first use and then cleared, so each flush starts from an empty list.
        if (UserDataManager.instance.ShopGoods == null)
        {
            UserDataManager.instance.ShopGoods = new List<Item>();
        }

        //清空之前的商品列表
        UserDataManager.instance.ShopGoods.Clear();

        //商店固定有8个商品
        for (int i = 0; i < 8; i++)
        {
            float materialWeight = GlobalTemplate.Tem("mythshop_material_weight").goobal_num;
            float cookbookWeight = GlobalTemplate.Tem("mythshop_cookbook_weight").goobal_num;
            // Each slot rolls a float from 0 to materialWeight plus cookbookWeight. A roll at or
            // below materialWeight gives materials, so weights 3 and 1 give materials about three
            // times in four.
            if (Random.Range(0f, materialWeight + cookbookWeight) <= materialWeight)
            {
                //神秘商店
                int level = UserDataManager.instance.FarmhouseLv;//农场等级

                // The seven counts for IDs 4 to 10 come from the MysteryShopTemplate row for the
                // farmhouse level.
                MysteryShopTemplate shopData = MysteryShopTemplate.Tem(level.ToString());//找到该等级数据

                List<int> list = new List<int>();
                list.Add(shopData.itemNum_4);
                list.Add(shopData.itemNum_5);
                list.Add(shopData.itemNum_6);
                list.Add(shopData.itemNum_7);
                list.Add(shopData.itemNum_8);
                list.Add(shopData.itemNum_9);
                list.Add(shopData.itemNum_10);

                int rand = 0;
                int num = 0;
                // Rerolls until it hits a nonzero count, so at least one of the seven counts must
                // be nonzero for the loop to end.
                while (num == 0)
                {
                    //随机商品类型(黄豆到牛奶)
                    rand = Random.Range(0, list.Count);
                    //商品数量
                    num = list[rand];
                }
                Item data = new Item();
                // The list index maps back to its ID by adding 4: index 0 gives "4" and index 6
                // gives "10".
                data.Id = (rand + 4).ToString(); //食材ID圈定范围是4到10

                data.Num = num;

                UserDataManager.instance.ShopGoods.Add(data);
            }
            else
            {
                // The drop table comes from the ExpTemplate row for the player's level, not the
                // farmhouse level.
                int level = UserDataManager.instance.Level;//玩家等级
                ExpTemplate data = ExpTemplate.Tem(level.ToString());

                // When no recipe fragment qualifies, this gives an empty ID, and no good is added
                // for that slot.
                string itemId = ItemManager.instance.GetRandomItemByDropId(data.dropID);
                Item data1 = new Item();
                data1.Id = itemId;
                data1.Num = 1;

                if (!string.IsNullOrEmpty(itemId))
                    UserDataManager.instance.ShopGoods.Add(data1);
            }

        }
    }
}
