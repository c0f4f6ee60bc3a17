/*
 * Draws a line from the character to the sling while a touch grips this object's collider;
 * redrawing precedes touch reading each frame, so it lags one frame.
 */
using UnityEngine;

public class Line : MonoBehaviour
{
	/// <summary>
	/// 1 draws the string between both transforms; 0 hides it at Dummy.
	/// </summary>
	private int Flag;
	public Transform MainChar;
	public Transform Sling;
	public LineRenderer BungiString;
	Vector3 Dummy = new Vector3 (5, 5, 0);
	// グローバル変数

	void Start ()
	{
		
	}
	
	void Update ()
	{
		LineD ();
		TouchCheck ();
	}

	public void LineD ()
	{
		if (Flag == 1) {
			BungiString.SetPosition (1, Sling.transform.position);
			BungiString.SetPosition (0, MainChar.transform.position);
		} else {
			BungiString.SetPosition (1, Dummy);
			BungiString.SetPosition (0, Dummy);
		}
	}

	// 指の判定。指がここに触れたかどうかみる
	void TouchCheck ()
	{
		// Reset each frame, so release clears Flag only while one touch still hits this collider.
		int ThumbsUp = 0;
		if (Input.touchCount == 1) {
			Camera cameraFront = Camera.main;
			Vector3 pFront = cameraFront.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 p = new Vector2 (pFront.x, pFront.y);
			if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (p)) {
				ThumbsUp = 1;
				Flag = 1;
			}
		}
		foreach (Touch t in Input.touches) {
			TouchPhase Phase = t.phase;
			switch (Phase) {
			case TouchPhase.Ended:
				if (ThumbsUp == 1) {
					Flag = 0;
				}
				break;
			}
		}
	}
}
