/// <summary>
/// Rope states; RopeHeroManager turns either end state back into Normal.
/// </summary>
public enum RopeState
{
    Normal,
    EndFly,
    EndClimb
}
