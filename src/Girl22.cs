/*
 * Rocks a child Rigidbody2D at 7 degrees per second one way for a second and back for a second,
 * about 7 degrees each way, then resets the timer.
 */
using UnityEngine;

public class Girl22 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D rotationRigidBody;

	void Start() {
		GameObject holder = transform.Find("girl22_0").gameObject;
		rotationRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if(animationTime < 0.0f) {

		} else if (animationTime < 1.0f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 7.0f * Time.fixedDeltaTime);
		} else if (animationTime < 2.0f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 7.0f * Time.fixedDeltaTime);
		} else {
			animationTime = 0f;
		}
	}

}
