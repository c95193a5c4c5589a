/*
 * Runs a waiter carrying food to the seat; on arrival it plays the win pose, reports the delivery,
 * turns per the machine's setting, stops behaving and heads back after 1.5 seconds.
 */
using UnityEngine;

/// <summary>
/// 提供食物
/// </summary>
public class WaiterServeFood : BehaviourWithMovement
{
    public WaiterServeFood(Waiter owner) : base(owner)
    {

    }

    protected override void ArriveIn()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.Win);
        ((Waiter)m_owner).ServeFoodCallBack();
        m_owner.transform.localEulerAngles = new Vector3(0, ((Waiter)m_owner).TargetSeat.MyMachine.IsWaiterFaceToRight ? 180 : 0, 0);
        m_owner.NoBehaviour();
        Timer.DelayCallBack(1.5f, o => { ((Waiter)m_owner).GoBack(); });
    }

    protected override void PlayMovingActionType()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.WaiterRunWithFood);
    }
}
