/*
 * Keeps the player's coin and gem balances in UserDataManager. The AddCoin overloads turn int,
 * string and float amounts into BigDecimal, and the BigDecimal version adds to TotalCoin, raises
 * NOTIFY_UPDATE_COIN, plays a sound and records analytics by source. IsEnoughToBuy compares a
 * balance with a price. TryUseMoney calls it first, then either deducts and tracks the spend or
 * shows a shortage tip. The enum values are sent as integers to MagicTavernHelper.Track, so their
 * order fixes the numbers that get reported. AddGem changes the gem count directly and raises no
 * update event.
 */
using UnityEngine;
using QFramework;

public enum UseGemSourceType
{
    other = 0, 			// 其他
    shop = 1,			// 商店
    speedUpCooking,		// 加速制作
    speedUpLevelRoom,	// 加速修理
    flushEvent,			// 刷新音符
}

public enum UseCoinSourceType
{
    other = 0,
    mergeCookbook,		// 合成美食
    unlockSeat,			// 解锁机位
    under10Permille,	// 低于千分之一的购买
    strongCollection,	// 强化图鉴
    pet,				// 宠物派对
    rebirth,			// 烹饪比赛
    decoOurNation,		// 装饰规划
    room1,				// 解锁普座
    room2,				// 解锁雅座
    room3,				// 解锁标间
    room4,				// 解锁雅间
    shop,				// 商店
    waiterNum,			// 雇佣小二
    waiterSpeed,		// 出菜速度
    wareHouse,			// 送货数量
}

public enum GetCoinSourceType
{
    other = 0,
    battle,				// 战斗掉落
    fromTasks,			// 任务奖励
    buyCookbook,		// 合成食谱
    manVSMachine,		// 人机大战
    networkLand,		// 内容领取
    fromSeat,			// 出锅所得
    fromHotel,			// 酒馆自动结算
    operationalActivate,//运营激活码
    videoReward,		// 视频奖励
}

public enum GetGemSourceType
{
    other = 0,
    battle,
    fromTasks,
    speedUpCook,
    speedUpLevelRoom,
    exchange,
    operationalActivate,//运营激活码
    hotel,				// 客房
    videoReward,		// 视频奖励
}

public class CoinManager : BaseSingleton<CoinManager>
{
    /// <summary>
    /// 增加金币
    /// </summary>
    public void AddCoin(BigDecimal coin, bool isPlaySound = true, GetCoinSourceType sourceType = GetCoinSourceType.other)
    {
        // The balance changes before the notify, so listeners that read TotalCoin see the new
        // amount.
        UserDataManager.instance.TotalCoin += coin;
        EventMgr.Notify(ConstValue.NOTIFY_UPDATE_COIN);

        if (isPlaySound)
        {
            Common.PlaySoundEffect("Common:sound_golden");
        }
    #region 运营事件
        // Seat and hotel income is not tracked per call. Each of them adds into its own running
        // total below instead, and the default source other is neither tracked nor totalled.
        if (sourceType != GetCoinSourceType.other
            && sourceType != GetCoinSourceType.fromSeat
            && sourceType != GetCoinSourceType.fromHotel
            )
            MagicTavernHelper.Track("getCoppercoin", coin.GetValue(), (int)sourceType);
        if (sourceType == GetCoinSourceType.fromSeat)
            UserDataManager.instance.TotalCoin_fromSeat += coin;
        if (sourceType == GetCoinSourceType.fromHotel)
            UserDataManager.instance.TotalCoin_fromHotel += coin;
    #endregion
    }

    /// <summary>
    /// 增加金币
    /// </summary>
    public void AddCoin(int coin, bool isPlaySound = true, GetCoinSourceType sourceType = GetCoinSourceType.other)
    {
        // The int goes through its decimal string, for example 150 becomes "150", so the
        // BigDecimal overload does all the work.
        this.AddCoin(new BigDecimal(coin.ToString()), isPlaySound, sourceType);
    }

    /// <summary>
    /// 增加金币
    /// </summary>
    public void AddCoin(string coin, bool isPlaySound = true, GetCoinSourceType sourceType = GetCoinSourceType.other)
    {
        this.AddCoin(new BigDecimal(coin), isPlaySound, sourceType);
    }

    /// <summary>
    /// 增加金币
    /// </summary>
    public void AddCoin(float coin, bool isPlaySound = true, GetCoinSourceType sourceType = GetCoinSourceType.other)
    {
        // float.ToString can give exponent form such as 1E+07 for large values, so the string goes
        // through GameCommon.ScientificNotationChangeToD before the string overload parses it.
        string thisValue = GameCommon.ScientificNotationChangeToD(coin.ToString());
        this.AddCoin(thisValue, isPlaySound, sourceType);
    }

    /// <summary>
    /// 当前金钱能否购买起
    /// </summary>
    /// <param name="moneyType"></param>
    /// <param name="money"></param>
    /// <returns></returns>
    public bool IsEnoughToBuy(MontyType moneyType, BigDecimal money)
    {
        bool isCanBuy = false;
        
        // Any money type other than coin or gem leaves the result false.
        switch (moneyType)
        {
            case MontyType.coin:
                //大于等于
                isCanBuy = UserDataManager.instance.TotalCoin > money || UserDataManager.instance.TotalCoin == money;
                break;

            case MontyType.gem:
                // Gems are held as an int, so for gems the price's string value must parse with
                // int.Parse. A price of 12 works, while a fractional value such as 1.5 throws
                // instead of comparing.
                isCanBuy = UserDataManager.instance.Gem > int.Parse(money.GetValue()) || UserDataManager.instance.Gem == int.Parse(money.GetValue());
                break;
        }

        return isCanBuy;
    }

    /// <summary>
    /// 当前金钱能否购买起
    /// </summary>
    /// <param name="moneyType"></param>
    /// <param name="money"></param>
    /// <returns></returns>
    public bool IsEnoughToBuy(MontyType moneyType, float money)
    {
        // The custom format "0." followed by 339 optional digits writes the float in fixed point
        // with no exponent and no trailing zeros. So 2.5f becomes "2.5" and 3f becomes "3", which
        // the BigDecimal constructor can read.
        return IsEnoughToBuy(moneyType, new BigDecimal(money.ToString("0." + new string('#', 339))));
    }

    /// <summary>
    /// 尝试 花钱
    /// <para>若能花得起，且成功花了，返回true</para>
    /// <para>若花不起，会有提示，并返回false</para>
    /// </summary>
    public bool TryUseMoney(MontyType moneyType, BigDecimal money, 
                            UseCoinSourceType coinSType = UseCoinSourceType.mergeCookbook,
                            UseGemSourceType gemSType = UseGemSourceType.shop)
    {
        // The check runs first, so nothing is deducted when the balance is short. A balance equal
        // to the price counts as enough.
        bool isCanBuy = this.IsEnoughToBuy(moneyType, money);
        if (isCanBuy)
        {
            switch (moneyType)
            {
                case MontyType.coin:
                    UserDataManager.instance.TotalCoin -= money;
                    // Only the source enum that matches moneyType is reported; the other source
                    // argument is ignored.
                    MagicTavernHelper.Track("useCoppercoin", money.GetValue(), (int)coinSType); //UseCoinSourceType
                    break;

                case MontyType.gem:
                    UserDataManager.instance.Gem -= int.Parse(money.GetValue());
                    MagicTavernHelper.Track("useGoldingot", money.GetValue(), (int)gemSType); //UseGemSourceType
                    break;
            }

            // Raised for both coin and gem spends, and only when the spend succeeded.
            EventMgr.Notify(ConstValue.NOTIFY_UPDATE_COIN);
        }
        else
        {
            // On failure no balance changes; only a tip panel opens.
            switch (moneyType)
            {
                case MontyType.coin:
                    UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData()
                    {
                        contentString = Localization.Get("1076") // 铜元不足
                    });
                    break;

                case MontyType.gem:
                    UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData()
                    {
                        contentString = Localization.Get("1077") // 金元宝不足
                    });
                    break;
            }
        }

        return isCanBuy;
    }

    /// <summary>
    /// 尝试 花钱
    /// <para>若能花得起，且成功花了，返回true</para>
    /// <para>若花不起，会有提示，并返回false</para>
    /// </summary>
    public bool TryUseMoney(MontyType moneyType, float money,
                            UseCoinSourceType coinSType = UseCoinSourceType.mergeCookbook,
                            UseGemSourceType gemSType = UseGemSourceType.shop)
    {
        // Uses the same fixed-point formatting as the float overload of IsEnoughToBuy.
        return TryUseMoney(moneyType, new BigDecimal(money.ToString("0." + new string('#', 339))), coinSType, gemSType);
    }

    private float Equation(float v1, float v2)
    {
        return (float)(v1 * System.Math.Pow(2.71828182845904523536, v2));
    }

    /// <summary>
    /// 此为内部用的方法
    /// </summary>
    /// <param name="num"></param>
    /// <param name="sourceType"></param>
    public void AddGem(int num, GetGemSourceType sourceType = GetGemSourceType.other)
    {
        // The default source other skips tracking.
        UserDataManager.instance.Gem += num;
        if (sourceType != GetGemSourceType.other)
            MagicTavernHelper.Track("getGoldingot", num, (int)sourceType);
    }

    /// <summary>
    /// 不推荐使用
    /// </summary>
    /// <param name="num"></param>
    /// <param name="sourceType"></param>
    public void AddGem(float num, GetGemSourceType sourceType = GetGemSourceType.other)
    {
        // The cast truncates toward zero, so 2.9 adds 2 and -1.5 adds -1.
        AddGem((int)num, sourceType);
    }
}
