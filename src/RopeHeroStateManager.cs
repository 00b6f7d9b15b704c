using UnityEngine;

public class RopeHeroStateManager : MonoBehaviour {

	[Header("--- State Properties ---")]
	[SerializeField]
	private RopeHeroManager ropeHeroManager;

	/// <summary>
	/// Static, so every instance and any other script read and write this one state.
	/// </summary>
	public static RopeState currentRopeState;
	
	// Use this for initialization
	void Start () {
		currentRopeState = RopeState.Normal;
	}
	
	// Update is called once per frame
	void Update () {
		// Calls the handler again on every frame while the state stays EndFly or EndClimb.
		if(currentRopeState == RopeState.EndFly)
			ropeHeroManager.OnEndFly();
        else if(currentRopeState == RopeState.EndClimb)
            ropeHeroManager.OnEndClimb();
	}
}
