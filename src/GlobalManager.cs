/*
 * Scene-level helpers: a cached GameMap lookup, a camera move that centres a model, seating a
 * customer in a free room, quality names, and unlocking a room's next seat. EnterHotel reads
 * GameMap.machineRooms, and UnlockNewSeat edits room data in UserDataManager and then raises
 * events.
 */
using DG.Tweening;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using QFramework;

public class GlobalManager : BaseSingleton<GlobalManager>
{
    private GameMap mGamemap;

    public GameMap GameMap
    {
        get {
            // The GameMap object is found by name once and cached. If it is destroyed, Unity's
            // null check makes the next access look it up again.
            if (mGamemap == null)
            {
                mGamemap = GameObject.Find("GameMap").GetComponent<GameMap>();
            }
            return mGamemap; 
        }
    }

    /// <summary>
    /// 定位到模型
    /// </summary>
    /// <param name="go">要定位的游戏物体</param>
    /// <param name="offset">定位偏移量</param>
    ///  <param name="orthographicSize">相机的视野大小 正常(1600/2000/2400)，大地图(2200/3200/4000)，右下角相机(3/3/3)</param>
    public void LootAtTheModel(GameObject go, Vector3 offset, float orthographicSize)
    {
        if (go == null) return;
        
        // The model is projected onto the plane through the camera's parent, facing along that
        // parent's forward axis, so the camera slides across without changing depth. The offset is
        // added after the projection.
        Plane plane = new Plane(Camera.main.transform.parent.forward, Camera.main.transform.parent.position);
        Vector3 target = plane.ClosestPointOnPlane(go.transform.position) + offset;
        AnimSystem.Move(Camera.main.gameObject, null, target, 0f, 0.5f, false, InterpType.Default, true, RepeatType.Once, -1, null, null,null);
        Camera.main.transform.GetComponent<CameraCtrl>().SetOrthographicSize(orthographicSize);
    }

    /// <summary>
    /// 进入酒馆
    /// </summary>
    public bool EnterHotel(Customer owner)
    {
        Seat roomSeat;

        int newRoomId = 0;
        // Only machineRooms entries 2 and 3 are tried, in that order, and the customer takes the
        // first free seat found.
        for (int roomId = 2; roomId < 4; roomId++)
        {
            if (this.GameMap.machineRooms[roomId].CheckRoom_IsNotFull(out roomSeat))
            {
                newRoomId = this.GameMap.machineRooms[roomId].RoomId;
                owner.EnterHotel(newRoomId, roomSeat);
                return true;
            }
        }

        List<Vector3> way = owner.WayPointManager.GetWay_Counter2End();
        owner.LevelRoom(way);

        //没有空座位 进不了酒馆
        UIMgr.OpenPanel<UITipsPanel>(new UITipsPanelData()
        {
            contentString = Localization.Get("1074") // 马房没有机位了
        });
        return false;
    }

    /// <summary>
    /// 根据品质ID，返回品质Name
    /// </summary>
    public string GetQualityNameById(int qualityId)
    {
        string[] qualityNames = new string[] { "", "", "1043", "1044", "1045", "1046", "1052" };
        // Valid IDs are 2 to 6; 0, 1 and anything above 6 return an empty string.
        if (qualityId <= 1 || qualityId > 6)
            return string.Empty;
        return Localization.Get(qualityNames[qualityId]);
    }

    /// <summary>
    /// 解锁新的机位
    /// </summary>
    public void UnlockNewSeat(int roomId)
    {
        RoomData data = UserDataManager.instance.RoomDatas[roomId];
        // cur_carrierNum is the index of the next locked seat. It serves as the index and in the
        // report ID before it is incremented, so room 3 at index 2 reports 302 and then moves to
        // 3.
        data.seatLevels[data.cur_carrierNum] = 1;
        data.seatStages[data.cur_carrierNum] = 1;

        #region 上报
        // 马房ID(房间ID*100+机位编号)|时间|解锁等级
        MagicTavernHelper.Track("cultivate", 1, roomId * 100 + data.cur_carrierNum,
            UserDataManager.instance.CumulativeTime, 1, 1);
        #endregion

        data.cur_carrierNum++;

        EventMgr.Notify<int>(ConstValue.NOTIFY_MACHINEROOM_UNLOCK_MACHINE, roomId);

        EventMgr.Notify(ConstValue.NOTIFY_UPDATE_ACTIVITY_TARGET_PROGRESS);
    }
}
