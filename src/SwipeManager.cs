/*
 * Tracks the left mouse button. On each release it shifts the level UI object 200 units along x: a
 * leftward drag moves it right, and any other drag moves it left.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {

    [SerializeField]
    private GameObject levelUi;
	private Vector2 firstPressPos;
	private Vector2 currentPressPos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            firstPressPos = Input.mousePosition;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            currentPressPos = Input.mousePosition;

            OnCalculateLeftRight();
        }

	}

	private void OnCalculateLeftRight()
	{
		// Strict greater-than sends equal positions to the else branch, so a tap (press x 300,
		// release x 300) shifts by -200.
		if (firstPressPos.x > currentPressPos.x)
		{
			print ("Left...");
			Vector3 levelUiPos = levelUi.transform.position;
			levelUiPos.x += 200f;

			levelUi.transform.position = levelUiPos;

		}
		else
		{
			print ("Right...");

			Vector3 levelUiPos = levelUi.transform.position;
			levelUiPos.x -= 200f;

			levelUi.transform.position = levelUiPos;
		}
	}
}
