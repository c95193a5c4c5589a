using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A walker outside the customer simulation (the cart driver): walks a path in Update, then calls
/// back once.
/// </summary>
public class MoveCustomer : MonoBehaviour
{
    public WayPointUnit[] comePoints;
    public float mSpeed = 1f;

    private List<Vector3> m_path;
    private int m_pathIndex;
    private Action m_arriveCallBack;

    public void SetAnimatorController(AnimatorControllerType type)
    {
        Entity.ShowAnimation(transform, type);
    }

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
        m_path = path;
        m_pathIndex = 0;
        m_arriveCallBack = callBack;
        SetAnimatorController(AnimatorControllerType.walk);
    }

    protected virtual void Update()
    {
        if (m_path == null)
        {
            return;
        }
        if (m_pathIndex >= m_path.Count)
        {
            // Cleared first, since the callback may start the next walk.
            Action callBack = m_arriveCallBack;
            m_path = null;
            m_arriveCallBack = null;
            if (callBack != null)
            {
                callBack();
            }
            return;
        }
        Vector3 target = m_path[m_pathIndex];
        Movement.FaceTo(transform, target.x - transform.position.x);
        transform.position = Vector3.MoveTowards(transform.position, target, mSpeed * Time.deltaTime);
        if (transform.position == target)
        {
            m_pathIndex++;
        }
    }
}
