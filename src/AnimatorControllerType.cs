public enum AnimatorControllerType
{
    Idle,
    walk,
    Run,
    Angry,
    Play,
    Win,
    WaiterGetFood,
    WaiterRunWithFood,
}
