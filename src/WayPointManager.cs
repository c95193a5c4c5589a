/*
 * Turns scene waypoints into walking paths. Each method lists its points in walking order, and
 * CreatePath converts every non-null one with TurnVector3For2DGame, so an unset field or an
 * unknown room id only shortens the path. Customer paths run from the entrance door to a room or
 * the counter, then out to the end point. Waiter requests its paths in turn: the kitchen, then its
 * seat's room door and the machine's waiter position, then that door and the born point.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the walking paths from the map's waypoints. Paths are in 2D-game space
/// (TurnVector3For2DGame); a missing point is skipped.
/// </summary>
public class WayPointManager : MonoBehaviour
{
    [SerializeField]
    private WayPointUnit m_doorPoint;
    /// <summary>
    /// Door of room 1 to 4, at index roomId - 1.
    /// </summary>
    [SerializeField]
    private WayPointUnit[] m_roomDoors;
    [SerializeField]
    private WayPointUnit m_counterPoint;
    [SerializeField]
    private WayPointUnit m_endPoint;
    [SerializeField]
    private WayPointUnit m_waiterBornPoint;
    [SerializeField]
    private WayPointUnit m_kitchenPoint;

    public Vector3 GetWaiterBornPosition()
    {
        // Returned as the raw world position, without the TurnVector3For2DGame conversion that
        // path nodes get.
        return m_waiterBornPoint.transform.position;
    }

    /// <summary>
    /// Ends on the seat's customer point, or at the room door when there is no seat.
    /// </summary>
    public List<Vector3> GetWay_Door2Room(int roomId, Seat seat)
    {
        var path = CreatePath(m_doorPoint, GetRoomDoor(roomId));
        if (seat != null)
        {
            AddNode(path, seat.MyEnterTrs);
            AddNode(path, seat.MyCustomTrs);
        }
        return path;
    }

    public List<Vector3> GetWay_Door2Counter()
    {
        return CreatePath(m_doorPoint, m_counterPoint);
    }

    public List<Vector3> GetWay_Counter2End()
    {
        return CreatePath(m_doorPoint, m_endPoint);
    }

    public List<Vector3> GetWay_Room2End(Customer customer, int roomId)
    {
        return CreatePath(GetRoomDoor(roomId), m_doorPoint, m_endPoint);
    }

    public List<Vector3> GetWay_Waiter2Kitchen()
    {
        return CreatePath(m_kitchenPoint);
    }

    public List<Vector3> GetWay_Kitchen2Seat(Seat seat)
    {
        // The door is taken from the room of the seat's machine, so the waiter passes it before
        // reaching the machine's waiter position.
        var path = CreatePath(GetRoomDoor(seat.MyMachine.MyMachineRoom.RoomId));
        AddNode(path, seat.MyMachine.WaiterPos);
        return path;
    }

    public List<Vector3> GetWay_Seat2WaiterBorn(Seat seat)
    {
        return CreatePath(GetRoomDoor(seat.MyMachine.MyMachineRoom.RoomId), m_waiterBornPoint);
    }

    private Component GetRoomDoor(int roomId)
    {
        // Room ids are 1-based, so roomId 2 reads m_roomDoors[1]. An id of 0 or past the array's
        // length gives null, which AddNode skips.
        return m_roomDoors != null && roomId >= 1 && roomId <= m_roomDoors.Length ? m_roomDoors[roomId - 1] : null;
    }

    private static List<Vector3> CreatePath(params Component[] points)
    {
        var path = new List<Vector3>();
        for (int i = 0; i < points.Length; i++)
        {
            AddNode(path, points[i]);
        }
        return path;
    }

    private static void AddNode(List<Vector3> path, Component point)
    {
        // Unity's null comparison also treats a destroyed component as null, so that point is
        // skipped too.
        if (point != null)
        {
            path.Add(point.transform.position.TurnVector3For2DGame());
        }
    }
}
