/*
 * Walks a customer to its hotel seat; on arrival it idles, opens the seat machine's door and calls
 * NoBehaviour.
 */
using Spine.Unity;
using UnityEngine;

public class PlayInHotel : BehaviourWithMovement
{
    public PlayInHotel(Entity owner) : base(owner)
    {
    }

    protected override void ArriveIn()
    {
        base.ArriveIn();
        //播放机器动画
        m_owner.SetAnimatorController(AnimatorControllerType.Idle);
        ((Customer)m_owner).TargetSeat.MyMachine.OpenTheDoor();
        m_owner.NoBehaviour();
        // The first hotel arrival grants cookbook chips once; guide step 5 shows only if the guide
        // is on, but the flag is set either way.
        if (!UserDataManager.instance.IsOkGuideStep5)
        {
            UserDataManager.instance.IsOkGuideStep5 = true;
            //获取食谱碎片引导弹窗
            ItemManager.instance.AddCookBookChip("16",1,3);
            if (UserDataManager.instance.IsOpenGuide)
            {
                EventMgr.Notify(ConstValue.NOTIFY_GUIDE, 5);
            }
        }
    }

    protected override void PlayMovingActionType()
    {
        base.PlayMovingActionType();
    }
}
