using QFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ButtonTests
{
    /// <summary>
    /// The counter panel is read back right after the click, so the click has to open it within the
    /// same call.
    /// </summary>
    private static UICounterPanel OpenCounter()
    {
        UIMgr.GetPanel<UIMainPanel>().BtnCounter.onClick.Invoke();
        return UIMgr.GetPanel<UICounterPanel>();
    }

    private static void Tab(UICounterPanel panel, int type)
    {
        // Turning a tab's Toggle on selects that category; type is the digit in the child's name,
        // as in "Toggle5".
        panel.Mune.transform.Find("Toggle" + type).GetComponent<Toggle>().isOn = true;
    }

    private static void Row(UICounterPanel panel, int index)
    {
        // Rows are the Content's children in order, each with a Button; index picks the row.
        panel.Content.GetChild(index).GetComponent<Button>().onClick.Invoke();
    }

    private static Machine MachineOf(string key)
    {
        // Seats are scene objects named "Machine_" plus their key, such as "Machine_101".
        return GameObject.Find("Machine_" + key).GetComponent<Machine>();
    }

    private static string NameOf(string key)
    {
        // The seat template's carriername is itself a localization key, so the expected text goes
        // through Localization.Get.
        return Localization.Get(CarrierLevelTemplate.Tem(key).carriername.ToString());
    }

    [Fact]
    public void CounterTabsListTheirCategoryAndARowFocusesItsSeatWithinThePanBounds()
    {
        GameWorld.Start();
        var panel = OpenCounter();

        // Switching tabs selects the tab's first row: tab 5 shows seat 500 and tab 2 shows seat
        // 200; row 1 of tab 1 is seat 101.
        Tab(panel, 5);
        Assert.Equal(NameOf("500"), panel.Text_Name.text);
        Tab(panel, 2);
        Assert.Equal(NameOf("200"), panel.Text_Name.text);
        Tab(panel, 1);
        Row(panel, 1);
        Assert.Equal(NameOf("101"), panel.Text_Name.text);

        // After one second the camera has finished moving: it rests 2 units below the seat's y, at
        // z = -10.
        GameWorld.Run(1);
        var seat = MachineOf("101").transform.position;
        var camera = Camera.main.transform.position;
        Assert.Equal(new Vector3(seat.x, seat.y - 2f, -10f), camera);

        // The focused seat lies inside the pan bounds, so a drag still moves the camera.
        panel.BtnClose.onClick.Invoke();
        // Dragging from x 540 to x 340 must push the camera's x past where the focus left it.
        Program.Drag(540, 960, 340, 960);
        Assert.True(Camera.main.transform.position.x > camera.x);

        // Pinching two fingers together zooms out to the largest size, and the HUD shrinks to match.
        foreach (float spread in new[] { 300f, 100f })
        {
            // Each pass sets two moving touches around x 540, first 600 then 200 pixels apart, and
            // runs one frame, so the second frame sees the fingers closer than the first.
            Input.SetTouches(new Touch { position = new Vector2(540 - spread, 960), phase = TouchPhase.Moved },
                new Touch { fingerId = 1, position = new Vector2(540 + spread, 960), phase = TouchPhase.Moved });
            GameWorld.Run(GameWorld.Frame);
        }
        // Clearing the touches leaves later frames with no touch input.
        Input.SetTouches();
        Assert.Equal(8.5f, Camera.main.orthographicSize);
        Assert.Equal(Vector3.one * 0.5f, UIMgr.GetPanel<UIHudPanel>().transform.localScale);
    }

    [Fact]
    public void CounterLevelsUpUnlocksAndImprovesSeatsForTheirPrice()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var room = data.RoomDatas[1];
        var panel = OpenCounter();

        // Row 1 is the still-locked seat 101, priced at 1528 coins; the label shows that price
        // through UnitConversion.
        Row(panel, 1);
        var coins = data.TotalCoin;
        Assert.Equal(UnitConversion.ConvertString("1528"), panel.Text_NeedNum_Unlock.text);
        // Unlocking takes exactly the shown price from TotalCoin, sets the seat's level to 1 and
        // opens its machine.
        panel.BtnUnlock.onClick.Invoke();
        Assert.Equal(coins - new BigDecimal("1528"), data.TotalCoin);
        Assert.Equal(1, room.seatLevels[1]);
        Assert.True(MachineOf("101").IsOpen);

        // The first seat starts at level 1, so four level-ups bring it to 5; there, the quality
        // button hides and the needed-level text shows instead.
        Row(panel, 0);
        for (int i = 0; i < 4; i++)
        {
            panel.BtnGrowUp.onClick.Invoke();
        }
        Assert.Equal(5, room.seatLevels[0]);
        Assert.False(panel.BtnImproveQuality.gameObject.activeSelf);
        Assert.True(panel.Text_needLevel.gameObject.activeSelf);

        // At player level 5, selecting the row again brings the quality button back. With no gems,
        // the click only shows the gem-shortfall tip 1077, and the stage stays 1.
        data.Level = 5;
        Row(panel, 0);
        panel.BtnImproveQuality.onClick.Invoke();
        Assert.Equal(Localization.Get("1077"), UIMgr.GetPanel<UITipsPanel>().Content.text);
        Assert.Equal(1, room.seatStages[0]);

        // With exactly 30 gems, the upgrade spends them all, moves the stage to 2 and swaps the
        // mark_zuozi sprite on machine 100's model.
        data.Gem = 30;
        panel.BtnImproveQuality.onClick.Invoke();
        Assert.Equal(0, data.Gem);
        Assert.Equal(2, room.seatStages[0]);
        Assert.Equal("sprites/hotel_common_02", MachineOf("100").Model.GetChild(0).Find("mark_zuozi").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void PromotionFreeOnceThenByVideoDoublesWhatCustomersPay()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var main = UIMgr.GetPanel<UIMainPanel>();

        main.BtnSell.onClick.Invoke();
        UIMgr.GetPanel<UIPromotionPanel>().BtnOkFree.onClick.Invoke();
        Assert.Null(UIMgr.GetPanel<UIPromotionPanel>());
        main.BtnSell.onClick.Invoke();
        var panel = UIMgr.GetPanel<UIPromotionPanel>();
        Assert.False(panel.BtnOkFree.gameObject.activeSelf);
        panel.BtnOkAD.onClick.Invoke();
        Assert.True(data.PromotionTimeCD > 1190);

        // Within two minutes customers pay at a seat, and the first seat income is 40, twice what
        // they pay without the promotion.
        Assert.True(GameWorld.RunUntil(() => data.TotalCoin_fromSeat > new BigDecimal("0"), 120));
        Assert.Equal("40", data.TotalCoin_fromSeat.GetValue());
    }

    [Fact]
    public void InvestorGivesFreeCoinsOnceThenVideoRewardsAfterTheCooldowns()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var main = UIMgr.GetPanel<UIMainPanel>();
        // At level 6, after a coin change, the main panel shows the add-coin investor button.
        data.Level = 6;
        CoinManager.instance.AddCoin(1);
        Assert.True(main.BtnSkill1_addCoin.gameObject.activeSelf);

        var coins = data.TotalCoin;
        main.BtnSkill1_addCoin.onClick.Invoke();
        UIMgr.GetPanel<UIInvestorPanel>().BtnOkFree.onClick.Invoke();
        Assert.True(data.TotalCoin > coins);
        Assert.False(main.BtnSkill1_addCoin.gameObject.activeSelf);
        // The free claim hides the button while it cools down: it is still hidden at 29 s and back
        // within 2 s more, so the cooldown is about 30 s.
        GameWorld.Run(29);
        Assert.False(main.BtnSkill1_addCoin.gameObject.activeSelf);
        Assert.True(GameWorld.RunUntil(() => main.BtnSkill1_addCoin.gameObject.activeSelf, 2));

        coins = data.TotalCoin;
        main.BtnSkill1_addCoin.onClick.Invoke();
        var panel = UIMgr.GetPanel<UIInvestorPanel>();
        // The second claim has no free option; the video pays at once.
        Assert.False(panel.BtnOkFree.gameObject.activeSelf);
        panel.BtnOkAD.onClick.Invoke();
        Assert.True(data.TotalCoin > coins);

        // The gem investor shows within 100 s more, and its video pays between 30 and 50 gems.
        Assert.True(GameWorld.RunUntil(() => main.BtnSkill2_addGem.gameObject.activeSelf, 100));
        var gems = data.Gem;
        main.BtnSkill2_addGem.onClick.Invoke();
        UIMgr.GetPanel<UIInvestorPanel>().BtnOkAD.onClick.Invoke();
        Assert.InRange(data.Gem - gems, 30, 50);
    }
}
