/// <summary>
/// String constants naming sounds; to reach a sound through AudioManager, a value must equal a
/// SoundInfo Name exactly, since Play, PlayBG and Stop compare with case-sensitive equality.
/// </summary>
public class SoundNameManager
{
    public const string MainMenuSound = "MainMenu";
    public const string GamePlaySound = "GamePlay";
    public const string ButtonClick = "Click";
    public const string PickItem = "PickItem";
    public const string ThrowItem = "ThrowItem";
    public const string JumpAttack = "JumpAttack";
    public const string PunchAttack = "PunchAttack";
    public const string SuperJump = "SuperJump";
    public const string FloorHit = "FloorHit";
    public const string Flying = "Flying";
    public const string CarCrash = "CarCrash";
}
