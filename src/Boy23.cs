/*
 * Bounces a child Rigidbody2D down and up in a one-third-second loop. It moves the body with
 * MovePosition on each physics step and zeroes its velocity when the loop wraps.
 */
using UnityEngine;

public class Boy23 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidBody;

	void Start() {
		GameObject holder = transform.Find("boy23_body").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if(animationTime < 0.0f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 0.16666667f) {
			// Sinks at 0.6 units per second for 1/6 s, about 0.1 units, then rises by the same
			// amount.
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y - 0.6f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 0.33333334f) {
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y + 0.6f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
	}

}
