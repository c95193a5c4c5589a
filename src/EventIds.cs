// The event ids, one int space under several names (EventMgr). Where two names share a value,
// the comment says which notifier meets which listener; every other id has a value of its own.
// 24 is taken by AroundEnvironment's FlushCards (registered by number).

public static class ConstValue
{
    /// <summary>13: CoinManager after coins/gems change → UIMainPanel/UITopSubPanel refresh (= EGameEvent.CoinChanged).</summary>
    public const int NOTIFY_UPDATE_COIN = 13;
    /// <summary>28 (int roomId): GlobalManager.UnlockNewSeat → UIHudPanel.HideAllHudUnlock (= EventID.OnHideAllHudUnlock).</summary>
    public const int NOTIFY_MACHINEROOM_UNLOCK_MACHINE = 28;
    /// <summary>31 (bool): ItemManager.CheckRedCookBook → UIMainPanel's recipe red dot.</summary>
    public const int NOTIFY_UPDATE_COOKBOOK_RED = 31;
    /// <summary>38 (int trigger type): guide triggers → GuideManager and UIMainPanel (= EventKey.newer_guide).</summary>
    public const int NOTIFY_GUIDE = 38;
    public const int NOTIFY_EXP_ITEM_UPDATE = 44;
    public const int NOTIFY_UPDATE_ACTIVITY_TARGET_PROGRESS = 45;
    /// <summary>67 (bool): ItemManager's ingredient check → UIMainPanel's warehouse red dot.</summary>
    public const int NOTIIFY_UPDATE_ITEM_ENOUGH = 67;
}

public static class EventKey
{
    /// <summary>13: UserDataManager after exp/gems change → the coin/level refresh (= ConstValue.NOTIFY_UPDATE_COIN).</summary>
    public const int Refresh_IconUI = 13;
    /// <summary>18: UserDataManager.CheckRoomUnlock → GameMap/AroundEnvironment FlushRooms, so the new room shows (= EventId.FlushRooms).</summary>
    public const int Unlock_NewRoom = 18;
    /// <summary>38 (int): UserDataManager.AddExp's guide step 2 → GuideManager/UIMainPanel (= ConstValue.NOTIFY_GUIDE).</summary>
    public const int newer_guide = 38;
    public const int Fly_MeshProObjsTo = 42;
    public const int RobberExit = 43;
}

public static class EventId
{
    /// <summary>18: UICounterPanel, CheckRoomUnlock → GameMap and AroundEnvironment FlushRooms.</summary>
    public const int FlushRooms = 18;
    /// <summary>26 (Transform, float price, int roomId): MachineRoom → UIHudPanel.ShowHudUnlock (= EventID.OnCreatHudUnlock).</summary>
    public const int ShowSeatUnlock = 26;
    /// <summary>27 (Transform, int roomId, bool locked): MachineRoom → UIHudPanel.ShowHudUnlockRoom (= EventID.OnShowHudUnlockRoom).</summary>
    public const int ShowRoomLockHud = 27;
    public const int UseSkill = 41;
    /// <summary>50: GameMap when the shop timer runs out → UIShopPanel (= EGameEvent.ShopFlushWhenTimeDown).</summary>
    public const int FlushShopGoods = 50;
}

public static class EventID
{
    /// <summary>25 (Transform, float, string): WaiterGoToGetFood → UIHudPanel.ShowHudSchedule.</summary>
    public const int OnCreatHudSchedule = 25;
    /// <summary>26: = EventId.ShowSeatUnlock.</summary>
    public const int OnCreatHudUnlock = 26;
    /// <summary>27: = EventId.ShowRoomLockHud.</summary>
    public const int OnShowHudUnlockRoom = 27;
    /// <summary>28 (int roomId): = ConstValue.NOTIFY_MACHINEROOM_UNLOCK_MACHINE.</summary>
    public const int OnHideAllHudUnlock = 28;
    /// <summary>35 (Transform, string): Customer's income → UIHudPanel.ShowHudNumber.</summary>
    public const int OnShowHudNumber = 35;
    /// <summary>38 (int): UILoadingPanel's guide step 1 → GuideManager (= ConstValue.NOTIFY_GUIDE).</summary>
    public const int UpdateGuide = 38;
    /// <summary>63 (string, Transform, Action): PlayInRoom/GoToCounter → UIHudPanel.ShowHudHint.</summary>
    public const int OnCreatHudHint = 63;
}

public static class EventDefine
{
    /// <summary>20 (bool): TaskManager.CheckRed → UIMainPanel's task red dot.</summary>
    public const int RedShow_task = 20;
}

public enum EGameEvent
{
    /// <summary>13: = ConstValue.NOTIFY_UPDATE_COIN (UITopSubPanel listens).</summary>
    CoinChanged = 13,
    /// <summary>38 (int): UIUnlockNewRoomPanel's guide step 3 → GuideManager (= ConstValue.NOTIFY_GUIDE).</summary>
    GuideBackIndex = 38,
    /// <summary>50: = EventId.FlushShopGoods.</summary>
    ShopFlushWhenTimeDown = 50,
}

public enum EGuideUpdateType
{
    /// <summary>The first guide step.</summary>
    ShowGuide = 1,
}
