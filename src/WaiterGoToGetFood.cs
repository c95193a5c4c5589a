/// <summary>
/// 去取食物
/// </summary>
public class WaiterGoToGetFood : BehaviourWithMovement
{
    /// <summary>
    /// One timer covers the whole kitchen stay, waiting and then pickup; it returns to 0 only after
    /// the food is handed over.
    /// </summary>
    private float curTime;
    private float m_getFoodTime = 0.667f;
    /// <summary>
    /// Only a default: the first arrival frame replaces it from the kitchen table for the current
    /// wait-time level.
    /// </summary>
    private float m_getWaitingTime = 5;

    public WaiterGoToGetFood(Waiter owner) : base(owner)
    {

    }

    protected override void ArriveIn()
    {

        if (curTime == 0)
        {
            m_getWaitingTime = KitchenTemplate.Tem(UserDataManager.instance.WaiterWaitTimeLv.ToString()).kitchen_speed;
            EventMgr.Notify(EventID.OnCreatHudSchedule, ((Waiter)m_owner).MyHudTrs, m_getWaitingTime, ((Waiter)m_owner).TargetCustomer.MyCookbookKey);
        }

        if (curTime >= m_getWaitingTime)
        {
            ServeFood();
        }
        else
        {
            m_owner.SetAnimatorController(AnimatorControllerType.Idle);
        }

        curTime += UnityEngine.Time.deltaTime;
    }

    private void ServeFood()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.WaiterGetFood);


        // Pickup ends once curTime passes wait plus pickup time; with a wait of 5 the waiter
        // serves at 5.667 seconds.
        if (curTime >= m_getFoodTime + m_getWaitingTime)
        {
            ((Waiter)m_owner).ServeFood();
            curTime = 0;
        }
    }

    protected override void PlayMovingActionType()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.walk);
    }
}
