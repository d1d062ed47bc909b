/*
 * Rocks a child Rigidbody2D back and forth: FixedUpdate turns it at 18 degrees per second for one
 * second, turns it back for one second, then resets the timer.
 */
using UnityEngine;

public class Boy22 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D rotationRigidBody;

	void Start() {
		GameObject holder = transform.Find("boy22_body").gameObject;
		rotationRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if(animationTime < 0.0f) {

		} else if (animationTime < 1.0f) {
			// About 18 degrees each way per cycle.
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 18.0f * Time.fixedDeltaTime);
		} else if (animationTime < 2.0f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 18.0f * Time.fixedDeltaTime);
		} else {
			animationTime = 0f;
		}
	}

}
