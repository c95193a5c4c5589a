/// <summary>
/// One step of an entity's behaviour; Entity.Update calls Behave once per frame.
/// </summary>
public interface IBehaviour
{
    void Behave();
}
