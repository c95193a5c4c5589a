using QFramework;
using UnityEngine;

/// <summary>
/// The game scene's start object: loads the save and the managers, opens the main panels and
/// builds the map, starts the music, and saves the game when the application is paused or quits.
/// </summary>
public class GameStart : MonoBehaviour
{
    /// <summary>
    /// Data first, in Awake, so every other behaviour's Start already sees the loaded save.
    /// </summary>
    private void Awake()
    {
        UserDataManager.instance.Start();
        AdsManager.Init();
        TaskManager.instance.Init();
        GuideManager.instance.RegisterEvent();
        UserDataManager.instance.RefreshDaliyInfo();
        // A new game's shop is stocked here; after that the map's countdown restocks it.
        if (UserDataManager.instance.ShopFlushCD <= 0)
        {
            ItemManager.instance.FlushShopGoods();
        }
    }

    /// <summary>
    /// The HUD opens before the map is built, so the rooms' lock and unlock markers sent from
    /// GameMap.Init are heard.
    /// </summary>
    private void Start()
    {
        UIMgr.OpenPanel<UIHudPanel>();
        UIMgr.OpenPanel<UIMainPanel>();
        UIMgr.OpenPanel<UITopSubPanel>();
        UIMgr.OpenPanel<UILoadingPanel>();
        GlobalManager.instance.GameMap.Init();
        Common.PlayBackground("BGM:music_game");
    }

    private void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            UserDataManager.instance.SaveUserData();
        }
    }

    private void OnApplicationQuit()
    {
        UserDataManager.instance.SaveUserData();
    }
}
