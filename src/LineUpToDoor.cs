/*
 * Moves a customer straight to its queue slot at the entrance each frame, without waypoints.
 */
using UnityEngine;

public class LineUpToDoor : IBehaviour
{
    private readonly Customer m_owner;
    protected readonly Movement m_movement;

    public LineUpToDoor(Customer owner)
    {
        m_owner = owner;
        m_movement = new Movement(owner);
    }

    public void Behave()
    {
        LineUp();
    }

    public void LineUp()
    {
        Vector3 playerPos = m_owner.transform.position;//玩家的站位

        Vector3 targetPos = m_owner.Entrance.GetTargePos(m_owner.EntranceLineId);
        // Once exactly at the slot it idles, and only the queue head calls the entrance's
        // EnterRoom, which repeats each frame while these conditions hold.
        if (playerPos == targetPos)//到达门口位置
        {
            m_owner.SetAnimatorController(AnimatorControllerType.Idle);

            if (m_owner.Entrance.IsQueneTop(m_owner.EntranceLineId))
            {
                m_owner.Entrance.EnterRoom();
            }
        }
        else
        {
            m_owner.SetAnimatorController(AnimatorControllerType.walk);
            m_movement.Destination = targetPos.TurnVector3For2DGame();

            m_movement.Move();
        }
    }
}
