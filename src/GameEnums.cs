/// <summary>Currency of a price.</summary>
public enum MontyType
{
    coin,
    gem,
}

/// <summary>What a skill (investor) button grants.</summary>
public enum SkillType
{
    getCoin,
    getGem,
}

public enum TaskType
{
    daily,
    achievement,
}

/// <summary>The counter panel's tabs, numbered like the rooms 1–4.</summary>
public enum CounterType
{
    Common_Seat = 1,
    Elegant_Seat = 2,
    Common_Room = 3,
    Elegant_Room = 4,
}

public enum LevelUpType
{
    gameLevel,
    seatStageUp,
}

/// <summary>Where rewarded items come from: the post station (farm), the mystery shop, a task.</summary>
public enum GetRewardSourceType
{
    yizhan,
    shenmishangdian,
    renwu,
}

/// <summary>Where an interstitial ad is shown from.</summary>
public enum EInterstitialType
{
}
