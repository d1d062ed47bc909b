/*
 * Loops a short bob on a child Rigidbody2D: a slow half-second rise, a quick drop, then a restart
 * about every two-thirds of a second.
 */
using UnityEngine;

public class Girl05 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidBody;

	void Start() {
		GameObject holder = transform.Find("girl05").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.0f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 0.5f) {
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y + 0.2f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 0.6666667f) {
			// Per cycle this drops about 0.535/6 ≈ 0.089 units, against the 0.2 × 0.5 = 0.1 rise
			// before it.
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y - 0.535f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
	}

}
