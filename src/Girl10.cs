/*
 * Turns a child head Rigidbody2D slowly one way from about 0.17 s to 4 s, then faster back for one
 * second, looping every five seconds.
 */
using UnityEngine;

public class Girl10 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D rigidBody;

	void Start() {
		GameObject head = transform.Find("girl10_head").gameObject;
		rigidBody = head.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.16666667f) {
		} else if (animationTime < 4.0f) {
			// 2.0869565 × 3.8333 ≈ 8 degrees, which the 8 degrees per second over the next second
			// turns back.
			rigidBody.MoveRotation(rigidBody.rotation - 2.0869565f * Time.fixedDeltaTime);
		} else if (animationTime < 5) {
			rigidBody.MoveRotation(rigidBody.rotation + 8.0f * Time.fixedDeltaTime);
		} else {
			animationTime = 0f;
		}
	}

}
