/*
 * Holds string constants, each equal to its own field name, so callers can use a named field
 * instead of repeating the literal. Comments group them into switch UI, combat and movement,
 * monster, and robot sets. Because they are const, each string is compiled into the code that uses
 * it.
 */
using UnityEngine;

public class AnimParamManager {

    //Switch  Ui controller
    public const string isSwitchOut = "isSwitchOut";
    /// <summary>
    /// These two start with a lower-case letter, unlike the rest, and string matches are
    /// case-sensitive, so the exact spelling matters.
    /// </summary>
    public const string isSwitchIn = "isSwitchIn";

	public const string InputVertical = "InputVertical";
	public const string IsCombatMode = "IsCombatMode";
	public const string IsKick = "IsKick";
	public const string IsPunch = "IsPunch";
	public const string KickType = "KickType";
	public const string PunchType = "PunchType";
	public const string IsPicking = "IsPicking";
	public const string IsThrowing = "IsThrowing";
	public const string IsJumpAttack = "IsJumpAttack";

	public const string IsFlying = "IsFlying";
	public const string IsRopeFly = "IsRopeFly";

	public const string IsClimbing = "IsClimbing";
	public const string IsClimbed = "IsClimbed";
	public const string ClimbingType = "ClimbingType";

	//Mosnter
	public const string IsSuperJump = "IsSuperJump";
	public const string IsMonsterPunch = "IsMonsterPunch";
	public const string Die = "Die";

	//Robot
	public const string IsHited = "IsHited";

	public const string IsDead = "IsDead";
}
