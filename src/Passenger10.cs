/*
 * Rocks this object's Rigidbody2D with a 0.1667 s hold, a turn back, a slower turn forward, then a
 * restart at 1.5 s.
 */
using UnityEngine;

public class Passenger10 : MonoBehaviour
{
	private float animationTime;
	private Rigidbody2D animRigidbody;

    // Start is called before the first frame update
    void Start()
    {
		animRigidbody = gameObject.GetComponent<Rigidbody2D>();
        animationTime = 0f;
    }

    void FixedUpdate()
    {
		animationTime += Time.fixedDeltaTime; // for responding to delta time
		
		if (animationTime < 0.16667f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
			return;
		}
		if (animationTime < 0.58333f){
			// -16.2 degrees/s for 0.4167 s is about -6.75 degrees; the next phase, at +7.38 for
			// 0.9167 s, gives about +6.77.
			animRigidbody.MoveRotation(animRigidbody.rotation - 16.2f  * Time.fixedDeltaTime);
			return;
		}
		if (animationTime < 1.5f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 7.38f  * Time.fixedDeltaTime);
			return;
		}
		else{
			animationTime = Time.fixedDeltaTime;
		}

			// Reached only on the restart step, with animationTime equal to one step; for any step
			// under 0.16667 s, this first branch zeroes velocity and returns.
			if (animationTime < 0.16667f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
			return;
		}
		if (animationTime < 0.58333f){
			Vector2 movement = new Vector2(animRigidbody.position.x + 1.656f * Time.fixedDeltaTime, animRigidbody.position.y);
			animRigidbody.MovePosition(movement);
			return;
		}
		if (animationTime < 1.5f){
			Vector2 movement = new Vector2(animRigidbody.position.x - 0.756f * Time.fixedDeltaTime, animRigidbody.position.y);
			animRigidbody.MovePosition(movement);
			return;
		}
		else{
			animationTime = Time.fixedDeltaTime;
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
    }
}
