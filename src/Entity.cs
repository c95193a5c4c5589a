using UnityEngine;

/// <summary>
/// Base of everything that walks the map on its own (customers, waiters). Update runs the current
/// behaviour once per frame unless it is stopped.
/// </summary>
public class Entity : MonoBehaviour
{
    [System.NonSerialized] public string Id;
    [System.NonSerialized] public bool IsBehaviourStop;
    protected IBehaviour m_customerBehaviour;
    /// <summary>
    /// The transform that holds (or has below it) the SkeletonAnimation. Falls back to the root.
    /// </summary>
    [SerializeField]
    protected Transform m_animator;
    /// <summary>
    /// World units per second.
    /// </summary>
    [SerializeField]
    protected float m_speed = 2f;

    public float Speed { get { return m_speed; } }

    protected virtual void Awake()
    {
        if (m_animator == null)
        {
            m_animator = transform;
        }
    }

    protected virtual void Update()
    {
        if (!IsBehaviourStop && m_customerBehaviour != null)
        {
            m_customerBehaviour.Behave();
        }
    }

    public void NoBehaviour()
    {
        IsBehaviourStop = true;
    }

    /// <summary>
    /// Called every frame; an animation already playing is not restarted (ShowSkeletonAnimation).
    /// </summary>
    public void SetAnimatorController(AnimatorControllerType type)
    {
        if (type == AnimatorControllerType.Play)
        {
            SetAnimatorCtrIfPlay();
        }
        else
        {
            ShowAnimation(type);
        }
    }

    protected virtual void SetAnimatorCtrIfPlay()
    {
    }

    /// <summary>
    /// Spine animation name and loop flag for each type (Play is the owner's own choice).
    /// </summary>
    private void ShowAnimation(AnimatorControllerType type)
    {
        Transform trs = m_animator;
        switch (type)
        {
            case AnimatorControllerType.Idle:
                trs.ShowSkeletonAnimation("idle", true);
                break;
            case AnimatorControllerType.walk:
                trs.ShowSkeletonAnimation("walk", true);
                break;
            case AnimatorControllerType.Run:
                trs.ShowSkeletonAnimation("run", true);
                break;
            case AnimatorControllerType.Angry:
                trs.ShowSkeletonAnimation("angry", true);
                break;
            case AnimatorControllerType.Win:
                trs.ShowSkeletonAnimation("win", false);
                break;
            case AnimatorControllerType.WaiterGetFood:
                trs.ShowSkeletonAnimation("get", false);
                break;
            case AnimatorControllerType.WaiterRunWithFood:
                trs.ShowSkeletonAnimation("run_food", true);
                break;
        }
    }
}
