using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Kept on the customer across pooling. Each visit step gets a fresh behaviour, since PlayInRoom
/// and GoToCounter keep per-visit state (eating and waiting timers, the counter flag).
/// </summary>
public class CustomerBehaviour : IBehaviour
{
    private readonly Customer m_owner;
    private readonly LineUpToDoor m_lineUpToDoor;
    private IBehaviour m_curBehaviour;

    public CustomerBehaviour(Customer owner)
    {
        m_owner = owner;
        m_lineUpToDoor = new LineUpToDoor(owner);
    }

    public void Initialize()
    {
        m_curBehaviour = m_lineUpToDoor;
    }

    public void EnterRoom(List<Vector3> path)
    {
        Walk(new PlayInRoom(m_owner), path);
    }

    public void GoToCounter(List<Vector3> path)
    {
        Walk(new GoToCounter(m_owner), path);
    }

    public void EnterHotel(List<Vector3> path)
    {
        Walk(new PlayInHotel(m_owner), path);
    }

    public void LeaveRoom(List<Vector3> path)
    {
        Walk(new LeaveTheRoom(m_owner), path);
    }

    private void Walk(BehaviourWithMovement behaviour, List<Vector3> path)
    {
        behaviour.SetPathNodes(path);
        m_curBehaviour = behaviour;
    }

    public void Behave()
    {
        if (m_curBehaviour != null)
        {
            m_curBehaviour.Behave();
        }
    }
}
