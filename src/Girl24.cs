/*
 * Loops a two-second step sequence on a child Rigidbody2D: hold for a third of a second, move
 * right in two legs, hold, move left in two legs, then restart. Each leg lasts a third of a second
 * and nudges the position with MovePosition on each physics step.
 */
using UnityEngine;

public class Girl24 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D positionRigidbody;

	void Start() {
		GameObject holder = transform.Find("girl24holder").gameObject;
		positionRigidbody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.0f) {
			positionRigidbody.velocity = Vector3.zero;
		} else if (animationTime < 0.33333334f) {
			positionRigidbody.velocity = Vector3.zero;
		} else if (animationTime < 0.6666667f) {
			// Each leg moves x by 1.5/3 = 0.5, so each trip spans 1.0; y dips and then rises 0.05
			// in each trip, ending at its starting height.
			Vector2 position = new Vector2(positionRigidbody.position.x + 1.5f * Time.fixedDeltaTime, positionRigidbody.position.y - 0.15f * Time.fixedDeltaTime);
			positionRigidbody.MovePosition(position);
		} else if (animationTime < 1.0f) {
			Vector2 position = new Vector2(positionRigidbody.position.x + 1.5f * Time.fixedDeltaTime, positionRigidbody.position.y + 0.15f * Time.fixedDeltaTime);
			positionRigidbody.MovePosition(position);
		} else if (animationTime < 1.3333334f) {
			positionRigidbody.velocity = Vector3.zero;
		} else if (animationTime < 1.6666666f) {
			Vector2 position = new Vector2(positionRigidbody.position.x - 1.5f * Time.fixedDeltaTime, positionRigidbody.position.y - 0.15f * Time.fixedDeltaTime);
			positionRigidbody.MovePosition(position);
		} else if (animationTime < 2.0f) {
			Vector2 position = new Vector2(positionRigidbody.position.x - 1.5f * Time.fixedDeltaTime, positionRigidbody.position.y + 0.15000002f * Time.fixedDeltaTime);
			positionRigidbody.MovePosition(position);
		} else {
			animationTime = 0f;
			positionRigidbody.velocity = Vector3.zero;
		}
	}

}
