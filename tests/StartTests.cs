using QFramework;
using Xunit;

public class StartTests
{
    [Fact]
    public void NewGameThroughTheHostSceneServesACustomer()
    {
        GameWorld.Start();
        var data = UserDataManager.instance;
        var startCoins = data.TotalCoin;
        Assert.NotNull(UIMgr.GetPanel<UIMainPanel>());
        Assert.NotNull(UIMgr.GetPanel<UITopSubPanel>());

        Assert.True(GameWorld.RunUntil(() => data.TotalCoin > startCoins, 120));
        Assert.True(data.TotalExp > 0);
    }
}
