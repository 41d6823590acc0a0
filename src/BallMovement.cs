using UnityEngine;

// Moves the bowled ball to the left at the pace of its ball number (GameManager.BALL_NUMBER).
public class BallMovement : MonoBehaviour {

	// Each ball reaches the middle of its stroke window 1.5 s after it is bowled.
	float[] pace = { 6.37f, 6.03f, 6.3f, 6.53f, 6.33f };
	float speed;

	void Start () {
		speed = pace[GameManager._obj.BALL_NUMBER - 1];
	}

	void Update () {
		transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, transform.position.y, 0);
	}
}
