using UnityEngine;

/// <summary>
/// The player's character. Each kid's head it touches creates a baby; falling out of the bottom of
/// the fixed camera's view ends it. A touch pushes it toward the finger.
/// </summary>
public class FiggoController : MonoBehaviour {

	public Vector2 startPush;
	public Camera fixedCamera;
	public float pushForce;
	public float forceMultiplier = 1f;
	public bool useWings;
	public GameObject babyPrefab;

	private Rigidbody2D figgoRigidbody;

	void Start () {
		figgoRigidbody = GetComponent<Rigidbody2D> ();
		figgoRigidbody.velocity = startPush;
	}

	void FixedUpdate () {
		Vector3 figgoPosition = transform.position;
		float viewBottom = fixedCamera.transform.position.y - fixedCamera.orthographicSize;
		if (figgoPosition.y < viewBottom) {
			Destroy (gameObject);
			GameObject.Find ("GameEngine").SendMessage ("figgoDied");
			return;
		}
		if (Input.touchCount > 0) {
			// Only the wings let the push lift Figgo; without them it steers sideways.
			Vector3 touchPosition = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 push = new Vector2 (touchPosition.x - figgoPosition.x, 0);
			if (useWings) {
				push.y = touchPosition.y - figgoPosition.y;
			}
			figgoRigidbody.velocity = figgoRigidbody.velocity + push * (pushForce * forceMultiplier * Time.fixedDeltaTime);
		}
	}

	void OnCollisionEnter2D (Collision2D other) {
		if (other.gameObject.tag.Equals ("Head")) {
			Vector2 babyPosition = transform.position;
			Instantiate (babyPrefab, babyPosition, Quaternion.identity);
			GameObject.Find ("GameEngine").SendMessage ("BabyCreated", babyPosition);
		}
	}
}
