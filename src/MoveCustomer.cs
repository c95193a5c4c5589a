using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A customer that only walks (the cart driver): JustMove carries it along a path at mSpeed and
/// calls back once on arrival.
/// </summary>
public class MoveCustomer : Customer
{
    public WayPointUnit[] comePoints;
    public float mSpeed = 1f;

    /// <summary>
    /// Walks comePoints (null slots skipped).
    /// </summary>
    public void Execute(Action callBack)
    {
        var path = new List<Vector3>();
        for (int i = 0; i < comePoints.Length; i++)
        {
            if (comePoints[i] != null)
            {
                path.Add(comePoints[i].transform.position);
            }
        }
        Execute(path, callBack);
    }

    public void Execute(List<Vector3> path, Action callBack)
    {
        // Never in the entrance queue.
        EntranceLineId = -1;
        m_speed = mSpeed;
        var move = new JustMove(this);
        move.SetPathNodes(path, callBack);
        m_customerBehaviour = move;
        IsBehaviourStop = false;
    }
}
