using UnityEngine;

public class StartMover : MonoBehaviour {

	public Vector2 velocity;
	private Rigidbody2D rb2D;
	// Use this for initialization
	void Start () {
		rb2D = GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// Velocity is per second and is scaled by the physics step.
		rb2D.MovePosition (rb2D.position + velocity * Time.fixedDeltaTime);	
	}
}
