using UnityEngine;

public class DisplayName : MonoBehaviour {

	[SerializeField]
	private Color labelColor;

	[SerializeField]
	private bool isDraw;

	/// <summary>
	/// Unity calls OnDrawGizmos only in the editor, never in an Android build.
	/// </summary>
	private void OnDrawGizmos()
	{
		if (isDraw) {

		}

	}

}
