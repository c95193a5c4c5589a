using UnityEngine;

/// <summary>
/// Steps its owner toward Destination at the owner's speed, landing exactly on it, and turns the
/// owner to face the way it walks.
/// </summary>
public class Movement
{
    private readonly Entity m_owner;
    public Vector3 Destination;

    public Movement(Entity owner)
    {
        m_owner = owner;
    }

    /// <summary>
    /// Facing right is y = 180, as Seat.IsFaceToRight is used in PlayInRoom.
    /// </summary>
    public void Move()
    {
        Transform trs = m_owner.transform;
        float dx = Destination.x - trs.position.x;
        if (dx > 0.0001f)
        {
            trs.localEulerAngles = new Vector3(0, 180, 0);
        }
        else if (dx < -0.0001f)
        {
            trs.localEulerAngles = new Vector3(0, 0, 0);
        }
        trs.position = Vector3.MoveTowards(trs.position, Destination, m_owner.Speed * Time.deltaTime);
    }
}
