using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Created by WaiterRoom for one customer: fetches the dish from the kitchen, serves it at the
/// seat and walks back, where WaiterGoBack destroys it.
/// </summary>
public class Waiter : Entity
{
    public Transform MyHudTrs;
    [System.NonSerialized] public Customer TargetCustomer;
    [System.NonSerialized] public Seat TargetSeat;
    private WayPointManager m_wayPointManager;

    public void Initialize(Customer customer, WayPointManager wayPointManager)
    {
        TargetCustomer = customer;
        TargetSeat = customer.TargetSeat;
        m_wayPointManager = wayPointManager;
        SetBehaviour(new WaiterGoToGetFood(this), wayPointManager.GetWay_Waiter2Kitchen());
    }

    public void ServeFood()
    {
        SetBehaviour(new WaiterServeFood(this), m_wayPointManager.GetWay_Kitchen2Seat(TargetSeat));
    }

    public void ServeFoodCallBack()
    {
        TargetCustomer.IsWaitFood = false;
    }

    public void GoBack()
    {
        SetBehaviour(new WaiterGoBack(this), m_wayPointManager.GetWay_Seat2WaiterBorn(TargetSeat));
    }

    private void SetBehaviour(BehaviourWithMovement behaviour, List<Vector3> path)
    {
        behaviour.SetPathNodes(path);
        m_customerBehaviour = behaviour;
        IsBehaviourStop = false;
    }
}
