/*
 * Animates three child bodies from one timer on a one-second loop: two braid bodies each rotate
 * and bob, and a third body bobs with them. Four blocks run in order in each FixedUpdate and read
 * the same timer, and any of them can wrap it to zero; after a wrap, the later blocks in that step
 * see zero and take their first-phase branch.
 */
using UnityEngine;

public class Girl17 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D braids1;
	private Rigidbody2D braids2;
	private Rigidbody2D girls;

	void Start() {
		// The locals share the fields' names, so the assignments below go through this.
		GameObject braids1 = transform.Find("girl17_braids1").gameObject;
		this.braids1 = braids1.GetComponent<Rigidbody2D>();
		GameObject braids2 = transform.Find("girl17_braids2").gameObject;
		this.braids2 = braids2.GetComponent<Rigidbody2D>();
		GameObject girls = transform.Find("girl17_girls").gameObject;
		this.girls = girls.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.0f) {
		} else if (animationTime < 0.33333334f) {
			// braids1 turns 60/3 = 20 degrees one way, then 48 × 0.4167 ≈ 20 degrees back, and
			// holds for the last quarter second.
			braids1.MoveRotation(braids1.rotation - 60.0f * Time.fixedDeltaTime);
		} else if (animationTime < 0.75f) {
			braids1.MoveRotation(braids1.rotation + 48.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1) {
		} else {
			animationTime = 0f;
		}

		if (animationTime < 0.0f) {
			braids1.velocity = Vector3.zero;
		} else if (animationTime < 0.33333334f) {
			// Drops about 0.9/3 = 0.3 units in the first third, then rises 0.45 × 2/3 = 0.3 over
			// the rest of the second.
			Vector2 position = new Vector2(braids1.position.x, braids1.position.y - 0.89999914f * Time.fixedDeltaTime);
			braids1.MovePosition(position);
		} else if (animationTime < 1.0f) {
			Vector2 position = new Vector2(braids1.position.x, braids1.position.y + 0.4499996f * Time.fixedDeltaTime);
			braids1.MovePosition(position);
		} else {
			animationTime = 0f;
			braids1.velocity = Vector3.zero;
		}

		if (animationTime < 0.0f) {
		} else if (animationTime < 0.33333334f) {
			// braids2 turns the opposite way to braids1: about 59.05/3 ≈ 19.7 degrees, then 20
			// back.
			braids2.MoveRotation(braids2.rotation + 59.05046f * Time.fixedDeltaTime);
		} else if (animationTime < 0.75f) {
			braids2.MoveRotation(braids2.rotation - 48.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1) {
		} else {
			animationTime = 0f;
		}

		if (animationTime < 0.0f) {
			braids2.velocity = Vector3.zero;
		} else if (animationTime < 0.33333334f) {
			Vector2 position = new Vector2(braids2.position.x, braids2.position.y - 0.89999914f * Time.fixedDeltaTime);
			braids2.MovePosition(position);
		} else if (animationTime < 1.0f) {
			Vector2 position = new Vector2(braids2.position.x, braids2.position.y + 0.4499996f * Time.fixedDeltaTime);
			braids2.MovePosition(position);
		} else {
			animationTime = 0f;
			braids2.velocity = Vector3.zero;
		}

		if (animationTime < 0.0f) {
			girls.velocity = Vector3.zero;
		} else if (animationTime < 0.33333334f) {
			Vector2 position = new Vector2(girls.position.x, girls.position.y - 0.90000004f * Time.fixedDeltaTime);
			girls.MovePosition(position);
		} else if (animationTime < 1.0f) {
			Vector2 position = new Vector2(girls.position.x, girls.position.y + 0.45000005f * Time.fixedDeltaTime);
			girls.MovePosition(position);
		} else {
			animationTime = 0f;
			girls.velocity = Vector3.zero;
		}
	}

}
