/*
 * Loops a three-second shuffle on a child Rigidbody2D: hold for a second, move right in two
 * quarter-second legs, hold for a second, move left in two legs, then restart with velocity
 * cleared.
 */
using UnityEngine;

public class Girl18 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidBody;

	void Start() {
		GameObject holder = transform.Find("girl18holder").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 1.0f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 1.25f) {
			// Each leg moves x by 2.74 × 0.25 ≈ 0.685, so each trip spans about 1.37; y dips 0.1
			// and rises about 0.09 in each trip.
			Vector2 position = new Vector2(positionRigidBody.position.x + 2.74f * Time.fixedDeltaTime, positionRigidBody.position.y - 0.4f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 1.5f) {
			Vector2 position = new Vector2(positionRigidBody.position.x + 2.74f * Time.fixedDeltaTime, positionRigidBody.position.y + 0.37f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 2.5f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 2.75f) {
			Vector2 position = new Vector2(positionRigidBody.position.x - 2.74f * Time.fixedDeltaTime, positionRigidBody.position.y - 0.4f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 3) {
			Vector2 position = new Vector2(positionRigidBody.position.x - 2.74f * Time.fixedDeltaTime, positionRigidBody.position.y + 0.368f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else {
			// The wrapping step only resets and stops; movement resumes on the next step.
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
	}

}
