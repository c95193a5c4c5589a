/*
 * Spawns waiters for customers, up to the limit from UserDataManager, and counts live waiters in
 * CurWaiterNum.
 */
using UnityEngine;
using System;

public class WaiterRoom : MonoBehaviour
{
    [SerializeField]
    private GameObject m_waiterPrefab;

    [SerializeField]
    private WayPointManager m_wayPointManager;

    public Waiter RegisterWaiter(Customer owner)
    {
        // The limit check comes first, so no item is used when every slot is taken; a null result
        // can also mean the owner's cookbook item could not be used.
        if (CurWaiterNum >= UserDataManager.instance.GetWaiterNum())
        {
            return null;
        }
        var itemKey = owner.MyCookbookKey;
        if (!ItemManager.instance.UsedItemIfEnough(itemKey))
        {
            return null;
        }

        //创建服务员
        var go = UnityEngine.Object.Instantiate(m_waiterPrefab);
        go.transform.SetParent(transform);
        go.transform.position = EasyMath.TurnVector3For2DGame(m_wayPointManager.GetWaiterBornPosition());
        // Scale is reset after parenting.
        go.transform.localScale = Vector3.one;
        var waiter = go.GetComponent<Waiter>();
        waiter.Initialize(owner, m_wayPointManager);
        AddCurWaiterNum();
        return waiter;
    }

    /// <summary>
    /// 当前服务员个数
    /// </summary>
    public int CurWaiterNum { get; private set; }

    public void AddCurWaiterNum()
    {
        this.CurWaiterNum++;
    }

    /// <summary>
    /// The count goes down only here, so a slot is freed only when this is called.
    /// </summary>
    public void SubCurWaiterNum()
    {
        this.CurWaiterNum--;
    }
}
