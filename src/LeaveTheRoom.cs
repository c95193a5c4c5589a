/*
 * Walks a customer out along its path, then on arrival clears its visit links and returns it to
 * the object pool.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class LeaveTheRoom : BehaviourWithMovement
{
    public LeaveTheRoom(Customer owner) : base(owner)
    {
    }

    protected override void ArriveIn()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.Idle);
        ((Customer)m_owner).ResetData();
        ObjectPool.GetInstance().RecycleObj(m_owner.gameObject);
    }

    protected override void PlayMovingActionType()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.walk);
    }
}
