/*
 * Loops a 2.48-second bob on a child Rigidbody2D: hold for a second, sink for a quarter second,
 * hold for a second, rise for 0.23 s, then restart.
 */
using UnityEngine;

public class Boy20 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidBody;

	void Start() {
		GameObject holder = transform.Find("boy20holder").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 1.0f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 1.25f) {
			// Sinks 2.4 × 0.25 = 0.6 units; the rise phase below runs at the same speed for 0.23 s
			// and lifts about 0.55.
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y - 2.4f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 2.25f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 2.48f) {
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y + 2.4f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
	}

}
