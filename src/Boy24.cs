/*
 * Loops a head movement on a child Rigidbody2D: it sinks slowly for half a second, holds for a
 * second, then springs back up quickly before the cycle restarts at about 1.67 s.
 */
using UnityEngine;

public class Boy24 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidBody;

	void Start() {
		GameObject holder = transform.Find("boy24_head").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if(animationTime < 0.0f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 0.5f) {
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y - 1.32f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else if (animationTime < 1.5f) {
			positionRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 1.6666666f) {
			// Rises at 3.96 units per second for 1/6 s, about 0.66, matching the 1.32 × 0.5 = 0.66
			// drop.
			Vector2 position = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y + 3.96f * Time.fixedDeltaTime);
			positionRigidBody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
	}

}
