/*
 * Loops a quick twitch on this object's Rigidbody2D: +12 degrees/s for 0.08 s (about 0.96
 * degrees), then -12 for 0.04 s (about 0.48 back).
 */
using UnityEngine;

public class Passenger5 : MonoBehaviour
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
		if (animationTime < 0f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
		else if(animationTime < 0.08f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 12f * Time.fixedDeltaTime);
		} 
		else if (animationTime < 0.12f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 12f * Time.fixedDeltaTime); 
		}
		else{
			// Resetting to zero spends this step without turning, and the cycle restarts from the
			// next step.
			animationTime = 0;
		}
    }
}
