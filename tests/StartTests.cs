/*
 * Checks that pausing saves the game and that a keepSave start restores the coins in both the data
 * and the top bar. It also checks that an unreadable save starts a new level-1 game, which the
 * next pause saves over.
 */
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

        // A save that cannot be read starts a new game, which saves again.
        PlayerPrefs.SetString("myUserData2", "not a save");
        GameWorld.Start(keepSave: true);
        Assert.Equal(1, UserDataManager.instance.Level);
        PlayerLoop.ApplicationPause(true);
        Assert.NotEqual("not a save", PlayerPrefs.GetString("myUserData2"));
    }
}
