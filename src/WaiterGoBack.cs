/*
 * Walks a waiter back; on arrival it plays the greeter's open animation, destroys the waiter and
 * lowers the active waiter count.
 */
using UnityEngine;

public class WaiterGoBack : BehaviourWithMovement
{
    public WaiterGoBack(Waiter owner) : base(owner)
    {

    }

    protected override void ArriveIn()
    {
        m_owner.NoBehaviour();
        GameCommon.ShowSkeletonAnimation(GlobalManager.instance.GameMap.m_environment.Men_xiaoer, "open", false);
        Object.Destroy(m_owner.gameObject);
        GlobalManager.instance.GameMap.WaiterRoom.SubCurWaiterNum();
    }

    protected override void PlayMovingActionType()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.walk);
    }
}
