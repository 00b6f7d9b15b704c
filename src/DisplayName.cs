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
#if UNITY_EDITOR
			GUIStyle style = new GUIStyle();
			style.normal.textColor = labelColor;
			UnityEditor.Handles.Label(transform.position, gameObject.name, style);
#endif
		}

	}

}
