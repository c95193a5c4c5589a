/*
 * Models one seat at a machine. It holds scene anchors for the customer, entry, exit, HUD and
 * effects, and tracks who sits there through EnterCustomer and LeaveCustomer. Those two set or
 * clear the busy flag and the current customer together.
 */
using System;
using UnityEngine;
using QFramework;

public class Seat : MonoBehaviour
{
    [SerializeField]
    public Transform MyCustomTrs;
    [SerializeField]
    public Transform MyEnterTrs;
    [SerializeField]
    public Transform MyLeaveTrs;
    [SerializeField]
    public Transform MyHudTrs;

    [SerializeField]
    public Transform MyVfxTrs;

    [SerializeField]
    public bool IsFaceToRight;

    [SerializeField]
    private GameObject icon;

    private bool m_isBusy;
    /// <summary>
    /// These runtime-only fields are kept out of serialization; IsDoing is not changed anywhere in
    /// this class.
    /// </summary>
    [NonSerialized]
    public bool IsDoing;
    [NonSerialized]
    public Machine MyMachine;
    public bool IsBusy { get { return m_isBusy; } }

    public Customer CurCustomer { get; set; }

    public void Init(Machine machine)
    {
        MyMachine = machine;
        m_isBusy = false;
        PlayVfx(false);
    }

    /// <summary>
    /// A non-empty cookbookKey swaps the icon to that recipe at 0.2 scale; otherwise the icon is
    /// left as is and only the effect object is toggled.
    /// </summary>
    internal void PlayVfx(bool isOn = true, string cookbookKey = "")
    {
        if (!string.IsNullOrEmpty(cookbookKey))
        {
            var cBook = CookbookTemplate.Tem(cookbookKey);
            icon.SetSpriteRender(string.Format("sprites/{0}", cBook.cookbook_icon));
            icon.transform.localScale = Vector3.one * 0.2f;
        }
        MyVfxTrs.gameObject.SetActiveOptimize(isOn);
    }

    public void EnterCustomer(Customer cus)
    {
        m_isBusy = true;
        CurCustomer = cus;
    }

    public void LeaveCustomer()
    {
        m_isBusy = false;
        CurCustomer = null;
    }

}
