/*
 * Loops a stepped turn on this object's Rigidbody2D: three forward turns separated by pauses, then
 * one longer turn back, restarting after 4.3333 s.
 */
using UnityEngine;

public class Passenger6 : MonoBehaviour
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

		if(animationTime < 0){
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
		else if (animationTime < 0.66667f){
		}
		else if (animationTime < 1f){
			// Forward turns: 20.4 degrees/s for 0.3333 s is 6.8 degrees, followed later by 6 at 18
			// and 4 at 12.
			animRigidbody.MoveRotation(animRigidbody.rotation + 20.4f * Time.fixedDeltaTime);
		}
		else if (animationTime < 1.66667f){
		}
		else if (animationTime < 2f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 18f * Time.fixedDeltaTime);
		}
		else if (animationTime < 2.66667f){
		}
		else if (animationTime < 3.0f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 12f * Time.fixedDeltaTime);
		}
		else if (animationTime < 3.66667f){
		}
		else if (animationTime < 4.33333f){
			// -26 degrees/s for 0.6667 s turns about 17.3 degrees back.
			animRigidbody.MoveRotation(animRigidbody.rotation - 26f * Time.fixedDeltaTime);
		}
		else{
			animationTime = Time.fixedDeltaTime;
		}
    }
}
