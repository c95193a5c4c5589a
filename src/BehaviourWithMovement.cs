/*
 * Base for behaviours that walk an entity through a list of waypoints and then run an arrival
 * hook. SetPathNodes restarts at the first node and must be called before Behave, which the owner
 * calls repeatedly. Until arrival, Behave plays the moving animation and either steps toward the
 * current node or, once the 2D positions match, advances a node. After the last node ArriveIn runs
 * on every call, while the optional callback fires once and is cleared.
 */
using System.Collections.Generic;
using UnityEngine;

public class BehaviourWithMovement : IBehaviour
{
    protected readonly Entity m_owner;
    private readonly Movement m_movement;
    private List<Vector3> m_pathNodes;
    private int m_currentNodeIndex;
    private Vector3 m_currentNode;
    private bool m_isArrive;
    private System.Action m_arriveInCallBack;
    public BehaviourWithMovement(Entity owner)
    {
        m_owner = owner;
        m_movement = new Movement(m_owner);
    }

    public void SetPathNodes(List<Vector3> pathNodes)
    {
        m_pathNodes = pathNodes;
        m_currentNodeIndex = 0;
        BeganToMove();
    }
    public void SetPathNodes(List<Vector3> pathNodes, System.Action endCallBack)
    {
        m_pathNodes = pathNodes;
        m_arriveInCallBack = endCallBack;
        m_currentNodeIndex = 0;
        BeganToMove();
    }

    public void Behave()
    {
        if (m_isArrive)
        {
            ArriveIn();
            if (m_arriveInCallBack != null)
            {
                m_arriveInCallBack();
                m_arriveInCallBack = null;
            }
        }
        else
        {
            PlayMovingActionType();
            if (!EasyMath.IsApproximateVector3(m_currentNode.TurnVector3For2DGame(), m_owner.transform.position.TurnVector3For2DGame()))
            {
                m_movement.Move();
            }
            else
            {
                NextNode();
            }
        }
    }

    private void BeganToMove()
    {
        m_isArrive = false;
        SetNode(m_currentNodeIndex);
    }

    private void SetNode(int index)
    {
        m_currentNode = m_pathNodes[index];
        m_movement.Destination = m_currentNode;
    }

    private void NextNode()
    {
        // On the last index the flag is set and SetNode re-targets the same final node; with 3
        // nodes, matching index 2 marks arrival.
        if (m_pathNodes.Count - 1 <= m_currentNodeIndex)
        {
            m_isArrive = true;
        }
        else
        {
            m_currentNodeIndex++;
        }

        SetNode(m_currentNodeIndex);
    }

    protected virtual void ArriveIn()
    {
        
    }

    protected virtual void PlayMovingActionType()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.Run);
    }
}
