/*
 * Checks the money, experience, shop, task and save rules through the game's managers and panels.
 * Each test starts from GameWorld.Start, which builds a scene, or from GameWorld.NewData, which
 * loads data only. Coin totals are BigDecimal and are compared as GetValue strings, so large sums
 * and fractions are checked exactly. Experience is handed in as bag item "1", and list panels are
 * measured by how many rows are active rather than by childCount.
 */
using System;
using System.Collections.Generic;
using QFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EconomyTests
{
    /// <summary>Experience arrives as item "1", as rewards and the farm hand it out.</summary>
    private static void GainExp(int exp)
    {
        ItemManager.instance.GetFoodToBag(new List<Item> { new Item { Id = "1", Num = exp } });
    }

    private static int ActiveRows(Transform content)
    {
        // Counts only active children; an empty list, or one with every row hidden, gives 0.
        int n = 0;
        for (int i = 0; i < content.childCount; i++)
        {
            n += content.GetChild(i).gameObject.activeSelf ? 1 : 0;
        }
        return n;
    }

    [Fact]
    public void CoinsAndGemsAreEarnedAndSpentAndAShortfallOnlyShowsTheTip()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var top = UIMgr.GetPanel<UITopSubPanel>();
        // 3500 plus 1522 makes 5022 coins, and a new game's 20 gems plus 5 make 25; the top bar
        // shows both totals.
        data.TotalCoin = new BigDecimal("3500");
        CoinManager.instance.AddCoin(1522);
        CoinManager.instance.AddGem(5);
        Assert.Equal("5022", data.TotalCoin.GetValue());
        Assert.Equal(25, data.Gem);
        Assert.Equal("5022", top.TotalCoin.text);
        Assert.Equal("25", top.TotalGem.text);

        // Spending exactly what is held is allowed and leaves nothing.
        Assert.True(CoinManager.instance.TryUseMoney(MontyType.coin, 5022f));
        Assert.True(CoinManager.instance.TryUseMoney(MontyType.gem, 25f));
        Assert.Equal("0", data.TotalCoin.GetValue());
        Assert.Equal(0, data.Gem);

        // Half a coin more than the 0 held is refused: the balance stays 0, and the coin-shortfall
        // tip 1076 shows.
        Assert.False(CoinManager.instance.TryUseMoney(MontyType.coin, 0.5f));
        Assert.Equal(Localization.Get("1076"), GameWorld.TipText());
        Assert.Equal("0", data.TotalCoin.GetValue());
        // The tip sets its text when it is created: let it fade out before the next one.
        Assert.True(GameWorld.RunUntil(() => UIMgr.GetPanel<UITipsPanel>() == null, 3));
        // With no gems the refusal shows tip 1077 instead.
        Assert.False(CoinManager.instance.TryUseMoney(MontyType.gem, 1f));
        Assert.Equal(Localization.Get("1077"), GameWorld.TipText());
        Assert.Equal(0, data.Gem);
    }

    [Fact]
    public void ExperienceRaisesTheLevelAndRoomThreeOpensOnTheMapAtLevelSix()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        // machineRooms[2] is the map object this test watches; it starts inactive.
        GameObject room3 = GameObject.Find("GameMap").GetComponent<GameMap>().machineRooms[2].gameObject;
        Assert.False(room3.activeSelf);

        while (data.Level < 6)
        {
            // Each pass gives one point more than the current level's threshold minus the
            // experience held. For example, a threshold of 100 with 30 held gives 71, so every
            // pass crosses the current level's threshold.
            GainExp(ExpTemplate.Tem(data.Level.ToString()).exp - (int)data.TotalExp + 1);
        }
        // At level 6, RoomDatas[3] opens in the data, its map object turns active and the new-room
        // panel shows, while RoomDatas[2] stays closed.
        Assert.True(data.RoomDatas[3].isOpen);
        Assert.False(data.RoomDatas[2].isOpen);
        Assert.True(room3.activeSelf);
        Assert.NotNull(UIMgr.GetPanel<UIUnlockNewRoomPanel>());
    }

    [Fact]
    public void TheLastLevelStopsFurtherExperience()
    {
        // From one level below the top, even a huge grant stops at LevelMax. After that, more
        // experience leaves TotalExp unchanged.
        var data = GameWorld.NewData();
        data.Level = data.LevelMax - 1;
        GainExp(1000000000);
        Assert.Equal(data.LevelMax, data.Level);
        Assert.True(data.IsFullLevel);
        float exp = data.TotalExp;
        GainExp(100);
        Assert.Equal(exp, data.TotalExp);
        Assert.Equal(data.LevelMax, data.Level);
    }

    [Fact]
    public void TheMysteryShopSellsForGemsAndRestocksWhenItsCountdownRunsOut()
    {
        // A new game's shop is stocked at the start.
        GameWorld.Start();
        var data = UserDataManager.instance;
        Assert.Equal(8, data.ShopGoods.Count);
        // The restock countdown starts at shop_cd, and the start frame has used up at most one
        // second of it.
        Assert.InRange(data.ShopFlushCD, GlobalTemplate.Tem("shop_cd").goobal_num - 1, GlobalTemplate.Tem("shop_cd").goobal_num);
        UIMgr.GetPanel<UITopSubPanel>().BtnShop.onClick.Invoke();
        UIShopPanel shop = UIMgr.GetPanel<UIShopPanel>();
        Assert.Equal(8, ActiveRows(shop.GoodContent));

        // One ingredient and one recipe fragment on the shelf; the open shop shows only them.
        data.ShopGoods = new List<Item> { new Item { Id = "7", Num = 5 }, new Item { Id = "16", Num = 1 } };
        CoinManager.instance.AddGem(100);
        int gems = data.Gem;
        int rice = GameWorld.BagNum("7");
        UIMgr.GetPanel<UITopSubPanel>().BtnShop.onClick.Invoke();
        Assert.Equal(2, ActiveRows(shop.GoodContent));
        // Each row's buy button sits at IconBg/BtnBuy_coin, though these goods cost gems.
        Button Buy(int row) => shop.GoodContent.GetChild(row).Find("IconBg/BtnBuy_coin").GetComponent<Button>();

        // Buying the ingredient opens a reward panel, and the 5 units are checked in the bag after
        // its get button is pressed. The fragment's count is checked right after its buy click.
        Buy(0).onClick.Invoke();
        UIMgr.GetPanel<UIGetRewardPanel>().BtnGet.onClick.Invoke();
        Assert.Equal(rice + 5, GameWorld.BagNum("7"));
        Buy(1).onClick.Invoke();
        Assert.Equal(1, ItemManager.instance.GetNum_CookBookChip("16"));
        // The gems spent are the ingredient's price from the shop template at the current
        // FarmhouseLv plus the sell price of cookbook "5".
        Assert.Equal(gems - (int)MysteryShopTemplate.Tem(data.FarmhouseLv.ToString()).value - CookbookTemplate.Tem("5").sellPrice, data.Gem);
        Assert.Empty(data.ShopGoods);
        // Emptying the shelf leaves ShopGoods empty, and a purchase sets Daily_isGoumaihuowu.
        Assert.True(data.Daily_isGoumaihuowu);
        // The sold-out shop opens again, empty.
        shop.BtnClose.onClick.Invoke();
        UIMgr.GetPanel<UITopSubPanel>().BtnShop.onClick.Invoke();
        shop = UIMgr.GetPanel<UIShopPanel>();
        Assert.Equal(0, ActiveRows(shop.GoodContent));

        // A 0.1 s countdown runs out within the 0.2 s run, which is four frames: eight goods
        // restock and the countdown restarts above 86000.
        data.ShopFlushCD = 0.1f;
        GameWorld.Run(0.2f);
        Assert.Equal(8, data.ShopGoods.Count);
        Assert.True(data.ShopFlushCD > 86000);
        // The open shop was rebuilt with the new goods.
        Assert.Equal(8, ActiveRows(shop.GoodContent));
        // The last row shows the count of the new eighth good.
        Assert.Equal(data.ShopGoods[7].Num.ToString(), shop.GoodContent.GetChild(7).Find("IconBg/Num").GetComponent<Text>().text);
    }

    [Fact]
    public void TaskRewardsAndTheDailyChestArePaidAndANewDayResetsTheDailies()
    {
        // Data only: tasks are set up and the dailies refreshed before progress is set by hand.
        var data = GameWorld.NewData();
        TaskManager.instance.Init();
        data.RefreshDaliyInfo();
        data.RoomDatas[1].cur_carrierNum = 2;   // second seat bought: achievement 1001 done
        data.Daily_isGoumaihuowu = true;         // bought in the shop: daily task 3 done
        data.CurTasks.Add("999");                // a saved task that has no template any more
        var panel = UIMgr.OpenPanel<UITaskPanel>();
        Button Get(RectTransform content) => content.GetChild(0).Find("BtnGet").GetComponent<Button>();

        // Claiming achievement 1001 leaves 3750 coins and puts 1002 in its place.
        Get(panel.Content2).onClick.Invoke();
        Assert.Equal("3750", data.TotalCoin.GetValue());
        Assert.Contains("1002", data.CurTasks);
        Assert.DoesNotContain("1001", data.CurTasks);
        // Two claims on the daily list take tasks 1 and 3: their active points add up in
        // Daily_exp, and the first row's get button then hides.
        Get(panel.Content1).onClick.Invoke();
        Get(panel.Content1).onClick.Invoke();
        Assert.Equal(TaskTemplate.Tem("1").active + TaskTemplate.Tem("3").active, data.Daily_exp);
        Assert.DoesNotContain("1", data.CurTasks);
        Assert.False(Get(panel.Content1).gameObject.activeSelf);

        // Claiming the first chest marks Daily_gots[0], and its reward panel pays 500 coins, from
        // 3750 to 4250.
        panel.Boxs.GetChild(0).GetComponent<Button>().onClick.Invoke();
        Assert.True(data.Daily_gots[0]);
        UIMgr.GetPanel<UIGetRewardPanel>().BtnGet.onClick.Invoke();
        Assert.Equal("4250", data.TotalCoin.GetValue());

        // Setting the last refresh back a day makes the next refresh clear the daily points,
        // chests and shop flag and bring task 1 back, while achievement 1002 stays.
        data.LastRefreshDaliyDate = DateTime.Now.AddDays(-1);
        data.RefreshDaliyInfo();
        Assert.Equal(0, data.Daily_exp);
        Assert.False(data.Daily_gots[0]);
        Assert.False(data.Daily_isGoumaihuowu);
        Assert.Contains("1", data.CurTasks);
        Assert.Contains("1002", data.CurTasks);
    }

    [Fact]
    public void ASavedGameLoadsBackTheSameProgress()
    {
        var data = GameWorld.NewData();
        TaskManager.instance.Init();
        // A new game's 3500 coins plus 1e20 + 1 give the 100000000000000003501 read back. The gems
        // go from 20 to 27.
        CoinManager.instance.AddCoin("100000000000000000001");
        CoinManager.instance.AddGem(7);
        GainExp(40);
        data.RoomDatas[2].isOpen = true;
        data.RoomDatas[1].seatLevels[0] = 9;
        data.RoomDatas[3].roomCustomIds[1] = "5";
        ItemManager.instance.AddItem("9", 4, data.MyBag);
        TaskManager.instance.TaskGetReward("1001");
        data.RefreshDaliyInfo();
        data.Daily_exp = 35;
        data.ShopFlushCD = 1234.5f;
        // The unknown task "999" and every value set above must survive the write and the reload
        // by a second manager.
        data.SaveUserData();

        PlayerPrefs.FilePath = PlayerPrefs.FilePath;   // read back from the file
        var loaded = new UserDataManager();
        loaded.Start();
        Assert.Equal("100000000000000003501", loaded.TotalCoin.GetValue());
        Assert.Equal(27, loaded.Gem);
        Assert.Equal(2, loaded.Level);
        Assert.True(loaded.RoomDatas[2].isOpen);
        Assert.Equal(9, loaded.RoomDatas[1].seatLevels[0]);
        Assert.Equal("5", loaded.RoomDatas[3].roomCustomIds[1]);
        Assert.Equal(4, loaded.MyBag.Find(i => i.Id == "9").Num);
        Assert.Equal(data.CurTasks, loaded.CurTasks);
        Assert.Equal(1234.5f, loaded.ShopFlushCD);
        // Experience is compared with the writer's own total rather than a fixed number.
        Assert.Equal(data.TotalExp, loaded.TotalExp);
        // Same day: the daily progress is kept.
        loaded.RefreshDaliyInfo();
        Assert.Equal(35, loaded.Daily_exp);
    }

    [Fact]
    public void CoinSumsStayExactWithFractionsAndExponentFormsAsTheGameFeedsThem()
    {
        var data = GameWorld.NewData();
        data.TotalCoin = new BigDecimal("0");
        // Seat income is a float written out by ToString (CardManager.GetTotalIncome).
        for (int i = 0; i < 5; i++)
        {
            // The five seat payments must add up to exactly 112 and count both in the total and in
            // the seat income.
            CoinManager.instance.AddCoin(new BigDecimal(22.4f.ToString()), false, GetCoinSourceType.fromSeat);
        }
        Assert.Equal("112", data.TotalCoin.GetValue());
        Assert.Equal("112", data.TotalCoin_fromSeat.GetValue());
        // 112.5 is refused as more than 112, while the exponent form 1.12E+02 is taken as exactly
        // 112.
        Assert.False(CoinManager.instance.IsEnoughToBuy(MontyType.coin, 112.5f));
        Assert.True(CoinManager.instance.IsEnoughToBuy(MontyType.coin, new BigDecimal("1.12E+02")));

        CoinManager.instance.AddCoin(1e20f);
        // The sum shows the float 1e20 taken as exactly 1E+20; spending 1E+20 brings the total
        // back to 112.
        Assert.Equal("100000000000000000112", data.TotalCoin.GetValue());
        Assert.True(CoinManager.instance.TryUseMoney(MontyType.coin, new BigDecimal("1E+20")));
        Assert.Equal("112", data.TotalCoin.GetValue());
    }

    [Fact]
    public void FragmentDropsSkipRecipesOwnedOrReadyToUnlock()
    {
        // The recipes for fragments 16 and 18 are owned, and fragment 17 has enough pieces to
        // unlock its recipe, so drop 1001 gives only 19 in twenty tries.
        var data = GameWorld.NewData();
        data.MyCookbookKeys.Add(ItemManager.instance.GetCookbookIdByChipId("16"));
        data.MyCookbookKeys.Add(ItemManager.instance.GetCookbookIdByChipId("18"));
        data.MyChips.Add(new Item { Id = "17", Num = CookbookTemplate.Tem(ItemManager.instance.GetCookbookIdByChipId("17")).chipNeedNum });
        for (int i = 0; i < 20; i++)
        {
            Assert.Equal("19", ItemManager.instance.GetRandomItemByDropId("1001"));
        }
        data.MyCookbookKeys.Add(ItemManager.instance.GetCookbookIdByChipId("19"));
        // Once fragment 19's recipe is owned too, the drop gives the empty string.
        Assert.Equal("", ItemManager.instance.GetRandomItemByDropId("1001"));
    }
}
