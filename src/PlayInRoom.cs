/*
 * Walks a customer to its room seat, then runs the seat routine through ArriveIn on each call.
 * While IsWaitFood is true it pins and turns the customer at the seat, requests a waiter once and
 * shows the order bubble on the first frame. After impatient_cd seconds of waiting it switches
 * from idle to angry. Otherwise it plays for eatingtime seconds, then pays out, moves to the leave
 * point and after 1.5 seconds leaves the room.
 */
using System.Collections.Generic;
using Spine;
using UnityEngine;
using Animation = UnityEngine.Animation;
using Vector3 = UnityEngine.Vector3;

public class PlayInRoom : BehaviourWithMovement
{
    /// <summary>
    /// curTime counts play time and curAngleTime counts waiting time; both return to zero so the
    /// pooled behaviour can be reused.
    /// </summary>
    private float curTime;
    private float curAngleTime;
    private float m_needPlayTime;

    public PlayInRoom(Customer owner) : base(owner)
    {
    }

    protected override void ArriveIn()
    {
        if (((Customer)m_owner).IsWaitFood)//等待机器上的东西
        {
            m_owner.transform.position = ((Customer)m_owner).TargetSeat.MyCustomTrs.position.TurnVector3For2DGame();
            m_owner.transform.localEulerAngles = new Vector3(0, ((Customer)m_owner).TargetSeat.IsFaceToRight ? 180 : 0, 0);

            float impatient_cd = GlobalTemplate.Tem("impatient_cd").goobal_num;
            if (curAngleTime <= impatient_cd)
            {
                m_owner.SetAnimatorController(AnimatorControllerType.Idle);
            }
            else
            {
                m_owner.SetAnimatorController(AnimatorControllerType.Angry);
            }

            if (((Customer)m_owner).MyWaiter == null)
            {
                ((Customer)m_owner).MyWaiter = GlobalManager.instance.GameMap.WaiterRoom.RegisterWaiter((Customer)m_owner);
            }

            // Zero only on the first waiting frame, so the order bubble appears once per wait.
            if (curAngleTime == 0)
            {
                EventMgr.Notify(EventID.OnCreatHudHint, CookbookTemplate.Tem(((Customer)m_owner).MyCookbookKey).cookbook_icon + ",0", (m_owner as Customer).MyHudTrs, new System.Action(() =>
                {

                }));
            }
            curAngleTime += Time.deltaTime;
        }
        else //直接开始玩游戏
        {
            PlayGame();
            // Waiting time is cleared once playing starts.
            curAngleTime = 0;
        }
    }

    protected override void PlayMovingActionType()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.Run);
    }

    private void PlayGame()
    {
        m_owner.SetAnimatorController(AnimatorControllerType.Play);
        ((Customer)m_owner).TargetSeat.IsDoing = true;
        // On the first play frame it reads the duration, starts the seat effect and sends an empty
        // hint.
        if (curTime == 0)
        {
            m_needPlayTime = GlobalTemplate.Tem("eatingtime").goobal_num;
            ((Customer)m_owner).TargetSeat.PlayVfx(true, ((Customer)m_owner).MyCookbookKey);
            EventMgr.Notify(EventID.OnCreatHudHint, "", (m_owner as Customer).MyHudTrs, new System.Action(() =>
            {

            }));
        }

        // Checked before adding delta: with eatingtime 3 and one-second frames, the payout runs on
        // the fourth play frame.
        if (curTime >= m_needPlayTime)
        {
            PlayGameCallback();
        }
        curTime += Time.deltaTime;
    }

    private void PlayGameCallback()
    {
        ((Customer)m_owner).PlayComplete();
        m_owner.transform.position = ((Customer)m_owner).TargetSeat.MyLeaveTrs.position.TurnVector3For2DGame();
        m_owner.SetAnimatorController(AnimatorControllerType.Win);
        m_owner.NoBehaviour();
        ((Customer)m_owner).TargetSeat.IsDoing = false;
        ((Customer)m_owner).TargetSeat.PlayVfx(false, "");
        Timer.DelayCallBack(1.5f, (obj) =>
        {
            List<Vector3> path = ((Customer)m_owner).WayPointManager.GetWay_Room2End((Customer)m_owner, ((Customer)m_owner).RoomId);
            ((Customer)m_owner).LevelRoom(path);//离开房间
            // curTime is cleared only when the delayed leave runs, so the next visit's play starts
            // from zero.
            curTime = 0;
        });
    }
}
