/// <summary>
/// Lists animation states: idle, sideways moves, walking, two jump heights and death.
/// </summary>
public enum AnimationType{
    Idle,
    MoveLeft,
    MoveRight,
    Walk,
    JumpHigh,
    JumpLow,
    Death
}
