/*
 * Follows a path with the walk animation and does nothing on arrival.
 */
using UnityEngine;

public class JustMove : BehaviourWithMovement
{
    public JustMove(Customer owner) : base(owner)
    {
    }

    protected override void PlayMovingActionType()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.walk);
    }
}
