/*
 * Loops a five-second sequence on a child Rigidbody2D: hold for two seconds, travel right in two
 * legs, hold for two seconds, travel left in two legs, then restart. FixedUpdate picks each phase
 * from a timer and moves the body with MovePosition.
 */
using UnityEngine;

public class Girl07 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidBody;

	void Start() {
		GameObject holder = transform.Find("girl07").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 2.0f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 2.3333333f) {
			// The trip right covers about 1.413/3 + 1.386/6 ≈ 0.47 + 0.23 = 0.70 units of x; the
			// trip left below covers 1.25/3 + 1.68/6 ≈ 0.42 + 0.28 = 0.70.
			Vector2 position = new Vector2(positionRigidBody.position.x + 1.413f * Time.fixedDeltaTime, positionRigidBody.position.y - 0.159f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 2.5f) {
			Vector2 position = new Vector2(positionRigidBody.position.x + 1.386f * Time.fixedDeltaTime, positionRigidBody.position.y + 0.284f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 4.5f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 4.8333335f) {
			Vector2 position = new Vector2(positionRigidBody.position.x - 1.25f * Time.fixedDeltaTime, positionRigidBody.position.y - 0.158f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 5) {
			Vector2 position = new Vector2(positionRigidBody.position.x - 1.68f * Time.fixedDeltaTime, positionRigidBody.position.y + 0.284f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
	}

}
