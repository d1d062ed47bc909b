/*
 * Sways a child head Rigidbody2D at 3 degrees per second: it turns one way for the first two
 * seconds and back for the next two, then the four-second loop restarts.
 */
using UnityEngine;

public class Girl12 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D rigidBody;

	void Start() {
		GameObject head = transform.Find("girl12_head1").gameObject;
		rigidBody = head.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.0f) {
		} else if (animationTime < 1.5f) {
			// The three branches on each side use the same rate, so each half turns about 3 × 2 =
			// 6 degrees.
			rigidBody.MoveRotation(rigidBody.rotation + 3.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1.75f) {
			rigidBody.MoveRotation(rigidBody.rotation + 3.0f * Time.fixedDeltaTime);
		} else if (animationTime < 2) {
			rigidBody.MoveRotation(rigidBody.rotation + 3.0f * Time.fixedDeltaTime);
		} else if (animationTime < 3.5f) {
			rigidBody.MoveRotation(rigidBody.rotation - 3.0f * Time.fixedDeltaTime);
		} else if (animationTime < 3.75f) {
			rigidBody.MoveRotation(rigidBody.rotation - 3.0f * Time.fixedDeltaTime);
		} else if (animationTime < 4) {
			rigidBody.MoveRotation(rigidBody.rotation - 3.0f * Time.fixedDeltaTime);
		} else {
			animationTime = 0f;
		}
	}

}
