/*
 * Runs a one-shot chef visit: GOGOGO places the chef at the first arrival point, moves it with the
 * inherited Execute logic, idles for stayTime, adds food to the given AroundEnvironment, then
 * walks the leave route and deactivates itself. The "come" and "leave" child objects are swapped
 * for the exit and restored at the end, so the next visit starts with the arrival look.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chefu : MoveCustomer
{
    [SerializeField]
    protected WayPointUnit[] leavePoints;

    float stayTime = 2f;

    AroundEnvironment m_mgr;

    //出场，上菜，离开
    public void GOGOGO(AroundEnvironment aroundEnvironment)
    {
        m_mgr = aroundEnvironment;
        mSpeed = 0.8f;
        gameObject.SetActiveOptimize(true);
        transform.position = comePoints[0].transform.position;
        // Leave positions are taken when the visit starts, and empty slots in leavePoints are
        // skipped.
        List<Vector3> leaveWays = new List<Vector3>();
        for (int i = 0; i < leavePoints.Length; i++)
        {
            if (leavePoints[i] != null)
            {
                leaveWays.Add(leavePoints[i].transform.position);
            }
        }

        Execute(() =>
         {
             SetAnimatorController(AnimatorControllerType.Idle);
             Timer.DelayCallBack(stayTime, t =>
             {
                 m_mgr.AddFood();
                 transform.Find("come").gameObject.SetActiveOptimize(false);
                 transform.Find("leave").gameObject.SetActiveOptimize(true);
                 Execute(leaveWays, () =>
                 {
                     transform.Find("come").gameObject.SetActiveOptimize(true);
                     transform.Find("leave").gameObject.SetActiveOptimize(false);
                     gameObject.SetActiveOptimize(false);
                 });
             });
         });
    }
}
