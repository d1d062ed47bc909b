/*
 * Loops a nod on this object's Rigidbody2D every 3 s: idle until 2.2 s, a lean, a pause, a snap
 * forward, a snap back, then idle until the restart.
 */
using UnityEngine;

public class Passenger3 : MonoBehaviour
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
		if(animationTime < 0f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
		else if(animationTime < 2.2f){
		}
		else if(animationTime < 2.51667f){
			// The three turns cancel out: -9.47368 for 0.3167 s is -3 degrees, +42 for 0.1667 s is
			// +7, and -48 for 0.0833 s is -4.
			animRigidbody.MoveRotation(animRigidbody.rotation - 9.47368f * Time.fixedDeltaTime);
		}
		else if(animationTime < 2.58333f){
		}
		else if(animationTime < 2.75f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 42 * Time.fixedDeltaTime);
		}
		else if(animationTime < 2.83333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 48 * Time.fixedDeltaTime);
		}
		else if (animationTime < 3f){
		}
		else{
			animationTime = Time.fixedDeltaTime;
		}
    }
}
