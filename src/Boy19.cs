/*
 * Loops a two-second hop on a child Rigidbody2D: hold, move right in two legs, hold, move left in
 * two legs, then restart. FixedUpdate works out the phase from a timer that it advances by the
 * physics step.
 */
using UnityEngine;

public class Boy19 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidBody;

	void Start() {
		// Start needs a child under this name; if Find returns null, reading gameObject throws.
		GameObject holder = transform.Find("boy19holder").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		// The timer is advanced before the checks, so the first step sees one fixedDeltaTime
		// rather than zero.
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.6666667f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 0.8333333f) {
			// Each leg lasts about 1/6 s, so x gains about 3.375/6 = 0.5625 here and 2.625/6 =
			// 0.4375 in the next leg, about 1.0 in total; the return legs use the same speeds in
			// the other order.
			Vector2 position = new Vector2(positionRigidBody.position.x + 3.375f * Time.fixedDeltaTime, positionRigidBody.position.y - 0.675f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 1.0f) {
			Vector2 position = new Vector2(positionRigidBody.position.x + 2.625f * Time.fixedDeltaTime, positionRigidBody.position.y + 0.6f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 1.6666666f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 1.8333334f) {
			Vector2 position = new Vector2(positionRigidBody.position.x - 2.625f * Time.fixedDeltaTime, positionRigidBody.position.y - 0.675f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 2.0f) {
			Vector2 position = new Vector2(positionRigidBody.position.x - 3.375f * Time.fixedDeltaTime, positionRigidBody.position.y + 0.6f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
	}

}
