/*
 * Drives UI panels by invoking their buttons' onClick directly, then checks both what the panels
 * show and the user data they change. The cases are collecting the farm store, unlocking a recipe,
 * guide prompts, the hotel list, and the warehouse marking missing ingredients. Each test restarts
 * with GameWorld.Start and reads its results back through UIMgr.GetPanel and UserDataManager.
 */
using System.Collections.Generic;
using QFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests
{
    private static UserDataManager Data
    {
        get { return UserDataManager.instance; }
    }

    /// <summary>The texts of the panel's active Text children, as the player sees them.</summary>
    private static string Texts(Component panel)
    {
        var texts = new List<string>();
        // Without the true flag, inactive Text objects are skipped, so hidden labels are left out.
        foreach (Text text in panel.GetComponentsInChildren<Text>())
        {
            texts.Add(text.text);
        }
        // Joined with "|" so a test can match an exact run of labels; two texts A and B give
        // "A|B".
        return string.Join("|", texts);
    }

    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 2)]
    public void FarmStoreIsCollectedIntoTheBagOnceOrDoubledByAVideo(bool byVideo, int mul)
    {
        GameWorld.Start();
        // The farm opens at the guide's level, where the store's exp does not level up.
        Data.Level = (int)Data.Trigger_type2_levellimit;
        // Fills the store directly instead of waiting for the cart.
        ItemManager.instance.AddFoodToHouse();
        var store = new Dictionary<string, int>();
        // Snapshot of amounts by id, taken because opening the reward panel empties the store.
        Data.MyHouse.ForEach(i => store[i.Id] = i.Num);
        int rice = GameWorld.BagNum("7");
        var coins = Data.TotalCoin;

        UIMgr.GetPanel<UIMainPanel>().BtnYizhan.onClick.Invoke();
        var reward = UIMgr.GetPanel<UIGetRewardPanel>();
        Assert.Empty(Data.MyHouse);
        (byVideo ? reward.BtnDouble : reward.BtnGet).onClick.Invoke();

        Assert.Null(UIMgr.GetPanel<UIGetRewardPanel>());
        // mul is 1 for Get and 2 for the video button, so a store of 5 of item 7 adds 10 to the
        // bag when doubled.
        Assert.Equal(rice + store["7"] * mul, GameWorld.BagNum("7"));
        Assert.Equal(0, GameWorld.BagNum("2"));
        // Item 2 goes into TotalCoin rather than the bag, and item 1 into TotalExp, which starts
        // at 0 here.
        Assert.True(Data.TotalCoin == coins + new BigDecimal((store["2"] * mul).ToString()));
        Assert.Equal(store["1"] * mul, Data.TotalExp);
    }

    [Fact]
    public void UnlockingARecipeShowsTheNewRecipe()
    {
        GameWorld.Start();
        // Takes the first recipe not yet owned, then grants all the chips it needs so it can be
        // opened.
        CookbookTemplate recipe = CookbookTemplate.Lis().Find(c => !Data.IsHaveInCookbookKeys(c.key));
        ItemManager.instance.AddCookBookChip(recipe.chipItemId, recipe.chipNeedNum, 0);
        UIMgr.GetPanel<UIMainPanel>().BtnKitchen.onClick.Invoke();
        var kitchen = UIMgr.GetPanel<UICookbookPanel>();
        Assert.Contains(Localization.Get(recipe.cookbook_name.ToString()), Texts(kitchen));
        // The recipe's entry is named "cook" plus its key and must be selected before the open
        // button is pressed.
        kitchen.Content.Find("cook" + recipe.key).GetComponent<Button>().onClick.Invoke();

        kitchen.BtnOpen.onClick.Invoke();

        Assert.Contains(recipe.key, Data.MyCookbookKeys);
        Assert.Equal(Localization.Get(recipe.cookbook_name.ToString()), UIMgr.GetPanel<UIGetCookbookPanel>().Text_Name.text);
    }

    /// <summary>Guide 2 at the farm's level, guide 3 after a hotel room opens.</summary>
    [Fact]
    public void GuideTriggersShowTheirLines()
    {
        GameWorld.Start();
        LevelTo((int)Data.Trigger_type2_levellimit);
        Assert.Equal(Localization.Get("7016"), UIMgr.GetPanel<UIGameGuidePanel>().Text_Guide.text);
        Assert.True(UIMgr.GetPanel<UIMainPanel>().BtnYizhan.gameObject.activeSelf);
        UIMgr.GetPanel<UIGameGuidePanel>().BtnMask.onClick.Invoke();
        Assert.Null(UIMgr.GetPanel<UIGameGuidePanel>());

        LevelTo(RoomTemplate.Tem("3").lock_level);
        // The room panel is dismissed first, and the guide is expected after a short run.
        UIMgr.GetPanel<UIUnlockNewRoomPanel>().BtnOk.onClick.Invoke();
        GameWorld.Run(0.2f);
        Assert.Equal(Localization.Get("7013"), UIMgr.GetPanel<UIGameGuidePanel>().Text_Guide.text);
    }

    private static void LevelTo(int level)
    {
        while (Data.Level < level)
        {
            // Each step grants item 1 one above the exp listed for the current level, and the loop
            // repeats until Level reaches the target.
            ItemManager.instance.GetFoodToBag(new List<Item> { new Item { Id = "1", Num = ExpTemplate.Tem(Data.Level).exp + 1 } });
        }
    }

    [Fact]
    public void HotelPanelListsAGuestWithWhatItPaysPerSecond()
    {
        GameWorld.Start();
        string guest = FluidTemplate.Lis()[0].key;
        Data.RoomDatas[3].isOpen = true;
        // Puts the guest straight into room 3's first slot without going through check-in.
        Data.RoomDatas[3].roomCustomIds[0] = guest;
        var coins = Data.TotalCoin;
        GameWorld.Run(1f);
        // The income over one of run time is taken as the per-second rate the panel should show.
        var perSecond = Data.TotalCoin - coins;

        UIMgr.GetPanel<UIMainPanel>().BtnHotel.onClick.Invoke();

        string text = Texts(UIMgr.GetPanel<UIHotelPanel>());
        // Expected line: the guest's name, two spaces, then "+", the rate and "/s".
        Assert.Contains(Localization.Get(FluidTemplate.Tem(guest).name.ToString()) + "  +" + perSecond.GetValue() + "/s", text);
    }

    [Fact]
    public void WarehouseListsTheBagAndMarksWhatOwnedRecipesLack()
    {
        GameWorld.Start();
        // Recipes 1 and 3 need 3 rice (7); recipes 2 and 4 can be cooked.
        Data.MyBag = new List<Item> { new Item { Id = "7", Num = 2 }, new Item { Id = "8", Num = 5 } };

        UIMgr.GetPanel<UIMainPanel>().BtnWarehouse.onClick.Invoke();

        var panel = UIMgr.GetPanel<UIWarehousePanel>();
        Text rice = panel.GoodContent.Find("7/IconBg/Text_Num").GetComponent<Text>();
        Text vegetables = panel.GoodContent.Find("8/IconBg/Text_Num").GetComponent<Text>();
        Assert.True(rice.gameObject.activeInHierarchy && vegetables.gameObject.activeInHierarchy);
        Assert.Equal("2", rice.text);
        // A count of 2 falls short of what some owned recipe needs, so it is red, while the other
        // count is not.
        Assert.Equal(Color.red, rice.color);
        Assert.NotEqual(Color.red, vegetables.color);
        // The lacking recipes' names in order, joined by "|".
        Assert.Equal(Localization.Get("3001") + "|" + Localization.Get("3003"), Texts(panel.LackContent));
    }
}
