using QFramework;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void PausingSavesTheGameAndTheNextStartGoesOnFromIt()
    {
        GameWorld.Start();
        Assert.NotNull(UIMgr.GetPanel<UIHudPanel>());
        Assert.NotNull(UIMgr.GetPanel<UILoadingPanel>());
        CoinManager.instance.AddCoin(1000);
        string coins = UserDataManager.instance.TotalCoin.GetValue();
        PlayerLoop.ApplicationPause(true);

        GameWorld.Start(keepSave: true);

        Assert.Equal(coins, UserDataManager.instance.TotalCoin.GetValue());
        Assert.Equal(coins, UIMgr.GetPanel<UITopSubPanel>().TotalCoin.text);
    }
}
