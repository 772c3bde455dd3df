using UnityEngine;

/// <summary>
/// Whose turn it is in the shootout and who has kicked. GoalieAnimation reads it to move the keepers.
/// </summary>
public class SwipeControl : MonoBehaviour {

	// 0 while the user shoots and the opponent keeps goal, 1 while the opponent shoots and the user keeps goal.
	public int turn;
	public bool isKickedPlayer;
	public bool isKickedOpponent;
	Vector3 fp; 	// first finger position

	void Update(){
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				fp = touch.position;
			}
			// A swipe longer than GoalieAnimation's threshold on either axis is the user's kick.
			if (touch.phase == TouchPhase.Ended && turn == 0) {
				float dragDistance = Screen.width * 10 / 100;
				if (Mathf.Abs(touch.position.x - fp.x) > dragDistance || Mathf.Abs(touch.position.y - fp.y) > dragDistance) {
					isKickedPlayer = true;
				}
			}
		}
	}

	// The opponent takes its penalty.
	public void opponentLogic(){
		isKickedOpponent = true;
	}
}
