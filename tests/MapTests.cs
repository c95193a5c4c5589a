/*
 * Drives the running game through GameWorld and checks map behaviour by polling its state until a
 * condition holds or a run-time budget runs out. The areas covered are restaurant seating and
 * waiters, the entrance queue, hotel check-in and income, the farm cart and farm tap, and seat
 * unlock markers. Each test begins with GameWorld.Start, and only the keepSave: true restarts
 * reuse what was saved. Private helpers read the entrance line by reflection, gather the visible
 * HUD widgets of one type, and map a hint bubble back to the customer it belongs to.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using QFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The living map: customers queue, eat in room 1 served by waiters, check in at the hotel counter;
/// the farm cart delivers and a tap on the farm collects; a seat unlock shows on the map.
/// </summary>
public class MapTests
{
    /// <summary>
    /// Re-read on each access, so after a restart it points at the new map rather than the old one.
    /// </summary>
    private static GameMap Map => GlobalManager.instance.GameMap;

    private static List<Customer> Line()
    {
        // The queue sits in a non-public instance field, so it is read by reflection; the cast
        // gives the entrance's own list object, so each call sees the queue as it is now.
        return (List<Customer>)typeof(Entrance).GetField("m_lineCustomers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Map.m_entrance);
    }

    private static T[] Huds<T>() where T : Component
    {
        // Searches inactive children too and then keeps only those active in the hierarchy, so a
        // widget that exists but is hidden does not count.
        return UIMgr.GetPanel<UIHudPanel>().GetComponentsInChildren<T>(true).Where(h => h.gameObject.activeInHierarchy).ToArray();
    }

    /// <summary>Opens hotel room 3 as levelling does: the room opens, then its first seat is unlocked.</summary>
    private static void OpenHotelRoom3(bool unlockSeat)
    {
        UserDataManager.instance.RoomDatas[3].isOpen = true;
        // The flag is set before the event, so listeners that read RoomDatas already see the room
        // as open.
        EventMgr.Notify(EventKey.Unlock_NewRoom);
        if (unlockSeat)
        {
            // Skipped when unlockSeat is false, so a test can check an open room that has no seat
            // yet.
            GlobalManager.instance.UnlockNewSeat(3);
        }
    }

    private static Customer Owner(HudHint hint)
    {
        // The hint's owner is a transform whose parent carries the Customer; a hint without an
        // owner yields null, which callers treat as not a customer bubble.
        return hint.owner == null ? null : hint.owner.parent.GetComponent<Customer>();
    }

    /// <summary>Runs until a customer waits at the counter with the bed bubble over its head.</summary>
    private static (Customer guest, HudHint bubble) WaitForCounterGuest()
    {
        HudHint bubble = null;
        // The assignment inside the predicate keeps the bubble found on the successful check, so
        // it can be returned afterwards; RoomId 0 picks a customer that has no room yet.
        Assert.True(GameWorld.RunUntil(() => (bubble = Huds<HudHint>().FirstOrDefault(h => Owner(h) != null && Owner(h).RoomId == 0)) != null, 60));
        return (Owner(bubble), bubble);
    }

    [Fact]
    public void RestaurantRoundServesACustomerAndTheWaiterGoesBack()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var waiters = Map.GetComponentInChildren<WaiterRoom>();
        var seat = Map.machineRooms[0].machines[0].MySeats[0];
        Assert.True(GameWorld.RunUntil(() => seat.CurCustomer != null, 30));
        var customer = seat.CurCustomer;
        var recipe = CookbookTemplate.Tem(customer.MyCookbookKey);
        var itemIds = GameCommon.StringToList_comma(recipe.itemID);
        // Bag counts per ingredient, taken before a waiter is assigned, so each can later be
        // checked to drop by exactly the recipe's amount.
        var before = itemIds.Select(GameWorld.BagNum).ToArray();
        var coins = data.TotalCoin;
        var exp = data.TotalExp;

        Assert.True(GameWorld.RunUntil(() => customer.MyWaiter != null, 30));
        var waiter = customer.MyWaiter;
        Assert.Equal(1, waiters.CurWaiterNum);
        for (int i = 0; i < itemIds.Count; i++)
        {
            // item_num lists amounts in the same order as itemID, so index i pairs them; an amount
            // of 3 at index 0 means the first ingredient's count must be exactly 3 lower.
            Assert.Equal(before[i] - int.Parse(GameCommon.StringToList_comma(recipe.item_num)[i]), GameWorld.BagNum(itemIds[i]));
        }
        // No more ingredients: nobody else gets a waiter, so the count can come back to 0.
        data.MyBag.Clear();

        // The customer's object is deactivated when it leaves after eating, and only then are
        // coins and exp compared.
        Assert.True(GameWorld.RunUntil(() => !customer.gameObject.activeSelf, 60));
        Assert.True(data.TotalCoin > coins);
        Assert.True(data.TotalExp > exp);
        Assert.Null(customer.TargetSeat);
        // Unity's overloaded == makes a destroyed object equal null, so this passes if the waiter
        // is already gone or goes within 30.
        Assert.True(waiter == null || GameWorld.RunUntil(() => waiter == null, 30));
        Assert.Equal(0, waiters.CurWaiterNum);
    }

    [Fact]
    public void NoWaiterWithoutIngredients()
    {
        GameWorld.Start();
        UserDataManager.instance.MyBag.Clear();
        var seat = Map.machineRooms[0].machines[0].MySeats[0];
        // Waits until the customer stands exactly on the seat point; one frame later the tip for
        // missing ingredients is expected.
        Assert.True(GameWorld.RunUntil(() => seat.CurCustomer != null && seat.CurCustomer.transform.position == seat.MyCustomTrs.position, 30));
        var customer = seat.CurCustomer;
        GameWorld.Run(GameWorld.Frame);
        Assert.Equal(Localization.Get("1073"), GameWorld.TipText());

        // After 10 more of run time the same customer still sits waiting, with no waiter sent.
        GameWorld.Run(10);
        Assert.Same(customer, seat.CurCustomer);
        Assert.True(customer.IsWaitFood);
        Assert.Null(customer.MyWaiter);
        Assert.Equal(0, Map.GetComponentInChildren<WaiterRoom>().CurWaiterNum);
    }

    [Fact]
    public void QueueMovesUpWhenTheHeadLeaves()
    {
        GameWorld.Start();
        var entrance = Map.m_entrance;
        // Needs a second customer already standing on slot 1, so the head is at slot 0 and the
        // second is not the queue top.
        Assert.True(GameWorld.RunUntil(() => Line().Count >= 2 && Line()[1].transform.position == entrance.GetTargePos(1), 60));
        var head = Line()[0];
        var next = Line()[1];
        Assert.False(entrance.IsQueneTop(next.EntranceLineId));

        // EntranceLineId -1 marks that the head has left the line.
        Assert.True(GameWorld.RunUntil(() => head.EntranceLineId == -1, 60));
        Assert.True(GameWorld.RunUntil(() => next.transform.position == entrance.GetTargePos(0), 10));
        Assert.True(entrance.IsQueneTop(next.EntranceLineId));
    }

    [Fact]
    public void HotelGuestsComeOnceARoomIsBoughtCheckInAndPayAndAFullHotelSendsThemAway()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        OpenHotelRoom3(false);
        var room = Map.machineRooms[2];
        Assert.True(room.gameObject.activeSelf);
        // With the room open but no seat unlocked, no roomless customer gets a bubble within 60.
        Assert.False(GameWorld.RunUntil(() => Huds<HudHint>().Any(h => Owner(h) != null && Owner(h).RoomId == 0), 60));

        GlobalManager.instance.UnlockNewSeat(3);
        Assert.True(room.machines[0].IsOpen);
        var (guest, bubble) = WaitForCounterGuest();
        // Pressing the bubble's button checks the guest in: it gets room 3 and its Id fills the
        // room's first slot.
        bubble.GetComponentInChildren<Button>().onClick.Invoke();
        Assert.False(bubble.gameObject.activeSelf);
        Assert.Equal(3, guest.RoomId);
        Assert.Equal(guest.Id, data.RoomDatas[3].roomCustomIds[0]);
        var seat = room.machines[0].MySeats[0];
        // The guest counts as settled once its behaviour stops on the seat point.
        Assert.True(GameWorld.RunUntil(() => guest.IsBehaviourStop && guest.transform.position == seat.MyCustomTrs.position, 30));

        var income = data.TotalCoin_fromHotel;
        // Hotel income has its own total, which 2 of run time with a seated guest must raise.
        GameWorld.Run(2);
        Assert.True(data.TotalCoin_fromHotel > income);

        // The one room is taken: the next guest gets the tip and leaves.
        var (turnedAway, bubble2) = WaitForCounterGuest();
        bubble2.GetComponentInChildren<Button>().onClick.Invoke();
        Assert.Equal(Localization.Get("1074"), GameWorld.TipText());
        // The refused guest keeps RoomId 0 and walks off until its object is deactivated.
        Assert.Equal(0, turnedAway.RoomId);
        Assert.True(GameWorld.RunUntil(() => !turnedAway.gameObject.activeSelf, 30));

        // Saved on quit; the next start places the guest back in its room at once.
        PlayerLoop.ApplicationQuit();
        GameWorld.Start(keepSave: true);
        var back = Map.machineRooms[2].machines[0].MySeats[0].CurCustomer;
        Assert.NotNull(back);
        Assert.Equal(guest.Id, back.Id);
        // Checked right after the restart with no run time, so the guest must be placed on the
        // seat, not walked there.
        Assert.Equal(Map.machineRooms[2].machines[0].MySeats[0].MyCustomTrs.position, back.transform.position);
    }

    [Fact]
    public void FarmCartDeliversTheFarmhouseFoodOnArrivalAndEveryMinute()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var env = Map.GetComponentInChildren<AroundEnvironment>();
        // The farm row is looked up by the current farmhouse level, so the expected delivery
        // amounts follow that level.
        var farm = WharehouseTemplate.Tem(data.FarmhouseLv.ToString());
        Assert.Empty(data.MyHouse);
        Assert.False(env.farmFull.gameObject.activeSelf);

        Assert.True(GameWorld.RunUntil(() => data.MyHouse.Count > 0, 20));
        Assert.True(env.farmFull.gameObject.activeSelf);
        // The delivery is expected to hold meat_num under id 4 and coin_num under id 2.
        Assert.Equal(farm.meat_num, data.MyHouse.Find(i => i.Id == "4").Num);
        Assert.Equal(farm.coin_num, data.MyHouse.Find(i => i.Id == "2").Num);

        // Collected (as the farm tap does); the cart comes again a minute after it first set out.
        data.MyHouse.Clear();
        // Hiding farmFull by hand mirrors the tap, so the next delivery can be seen showing it
        // again.
        env.farmFull.gameObject.SetActive(false);
        // 65 leaves a margin over the one-minute interval counted from the first departure.
        Assert.True(GameWorld.RunUntil(() => data.MyHouse.Count > 0, 65));
        Assert.True(env.farmFull.gameObject.activeSelf);

        // A destroyed map leaves no listener behind.
        Object.Destroy(Map.gameObject);
        GameWorld.Run(GameWorld.Frame);
        // The handler table is read by reflection as event id to delegate list.
        var handlers = (Dictionary<int, List<System.Delegate>>)typeof(EventMgr).GetField("s_handlers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // A delegate whose target is a destroyed Unity object compares equal to null through
        // Unity's == overload, so any such entry is a listener left registered after the map went
        // away.
        Assert.DoesNotContain(handlers.Values.SelectMany(l => l), d => d.Target is Object o && o == null);
    }

    [Fact]
    public void TappingTheFarmCollectsItsStoreFromItsUnlockLevel()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        Assert.True(GameWorld.RunUntil(() => data.MyHouse.Count > 0, 20));
        var store = data.MyHouse.ToArray();
        // Below the unlock level the tap still hits the farm, but no reward panel opens and the
        // store stays as it was.
        Assert.True(Program.Tap("Farm", 1));
        Assert.Null(UIMgr.GetPanel<UIGetRewardPanel>());
        Assert.Equal(store, data.MyHouse);

        // Raising Level to the farm's unlock level lets the next tap collect.
        data.Level = (int)data.Trigger_type2_levellimit;
        Program.Tap("Farm", 1);
        // The panel receives exactly the stored items, and the store is emptied.
        Assert.Equal(store, UIMgr.GetPanel<UIGetRewardPanel>().mData.items);
        Assert.Empty(data.MyHouse);

        // A tap on the now empty store shows tip 1070 instead of a panel.
        Program.Tap("Farm", 1);
        Assert.Equal(Localization.Get("1070"), GameWorld.TipText());
    }

    [Fact]
    public void SeatUnlockMarkerOpensTheSeatAndMovesToTheNextOne()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var room = Map.machineRooms[0];
        // At start exactly one unlock marker is shown, and it belongs to room 1.
        var marker = Assert.Single(Huds<HudUnlock>());
        Assert.Equal(1, marker.MyRoomId);
        Assert.False(room.machines[1].IsOpen);
        var coins = data.TotalCoin;

        // The button is found by name among all children, inactive ones included.
        marker.GetComponentsInChildren<Button>(true).First(b => b.name == "btnGet").onClick.Invoke();
        Assert.True(room.machines[1].IsOpen);
        Assert.True(data.TotalCoin < coins);
        Assert.Equal(2, data.RoomDatas[1].cur_carrierNum);
        var next = Assert.Single(Huds<HudUnlock>());
        // The next marker's price is the first comma-separated value of row 102's level_value,
        // parsed as a float and formatted by UnitConversion the same way the marker's text is.
        var price = GameCommon.StringToList_comma(CarrierLevelTemplate.Tem("102").level_value)[0];
        Assert.Equal(UnitConversion.ConvertString(float.Parse(price).ToString()), next.GetComponentsInChildren<Text>(true).First(t => t.name == "needNumText").text);
    }
}
