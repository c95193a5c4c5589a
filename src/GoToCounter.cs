/*
 * Walks a customer to the counter; on arrival it idles and raises a hint bubble whose callback
 * sends the customer into the hotel and sets EnterHotelCD to 20.
 */
using System;
using UnityEngine;

public class GoToCounter : BehaviourWithMovement
{
    private bool isArrive;
    public GoToCounter(Entity owner) : base(owner)
    {
    }

    protected override void ArriveIn()
    {
        base.ArriveIn();
        m_owner.SetAnimatorController(AnimatorControllerType.Idle);
        // ArriveIn repeats after arrival, so this flag makes the bubble and guide check happen
        // once; the bubble's callback clears it for the next use.
        if (!isArrive)
        {
            //在门口冒泡
            EventMgr.Notify(EventID.OnCreatHudHint, "Expensivebed1,1", (m_owner as Customer).MyHudTrs, new Action(() =>
             {
                 GlobalManager.instance.EnterHotel(m_owner as Customer);
                 UserDataManager.instance.EnterHotelCD = 20;
                 isArrive = false;
             }));
            if (!UserDataManager.instance.IsOkGuideStep4 &&
                UserDataManager.instance.Level >= UserDataManager.instance.Trigger_type3_levellimit && UserDataManager.instance.IsOpenGuide)
            {
                UserDataManager.instance.IsOkGuideStep4 = true;
                EventMgr.Notify(ConstValue.NOTIFY_GUIDE, 4);
            }
        }
        isArrive = true;
        

    }

    protected override void PlayMovingActionType()
    {
        base.PlayMovingActionType();
    }
}
