/*
 * Loops a one-second bob on a child Rigidbody2D: a slow rise for 0.67 s, a faster drop for the
 * remaining third, then a reset that also clears velocity.
 */
using UnityEngine;

public class Girl23 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidbody;

	void Start() {
		GameObject holder = transform.Find("girl23holder").gameObject;
		positionRigidbody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.0f) {
			positionRigidbody.velocity = Vector3.zero;
		} else if (animationTime < 0.67f) {
			// Rises 0.4632 × 0.67 ≈ 0.31, then drops 0.9 × 0.33 ≈ 0.30.
			Vector2 position = new Vector2(positionRigidbody.position.x, positionRigidbody.position.y + 0.4632f * Time.fixedDeltaTime);
			positionRigidbody.MovePosition(position);
		} else if (animationTime < 1) {
			Vector2 position = new Vector2(positionRigidbody.position.x, positionRigidbody.position.y - 0.9f * Time.fixedDeltaTime);
			positionRigidbody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidbody.velocity = Vector3.zero;
		}
	}

}
