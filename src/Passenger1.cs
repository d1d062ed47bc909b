/*
 * Loops a rotation wiggle on this object's Rigidbody2D: six timed phases of turning at fixed
 * degree rates, then a restart at 2.6667 s.
 */
using UnityEngine;

public class Passenger1 : MonoBehaviour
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

		if(animationTime < 0.0f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
			return;
		}
		// Each phase turns by rate times length, so -9 degrees/s for 0.3333 s is -3 degrees, and
		// the next phase adds 3 back.
		if(animationTime < 0.33333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 9 * Time.fixedDeltaTime); 
			return;
		}
		if(animationTime < 0.66667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 9 * Time.fixedDeltaTime); 
			return;
		}
		if(animationTime < 1.33333f){
			// -16.5 degrees/s for 0.6667 s turns 11 degrees; the last phase, at +16 for 0.6667 s,
			// turns about 10.7.
			animRigidbody.MoveRotation(animRigidbody.rotation - 16.5f * Time.fixedDeltaTime); 
			return;
		}
		if(animationTime < 1.66667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 9 * Time.fixedDeltaTime); 
			return;
		}

		if(animationTime < 2f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 9 * Time.fixedDeltaTime); 
			return;
		}

		if(animationTime < 2.66667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 16f * Time.fixedDeltaTime);
			return; 
		}
		
		else{
			// Restarting at one step, not zero, counts this step as the first of the next cycle.
			animationTime = Time.fixedDeltaTime;
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
    }
}
