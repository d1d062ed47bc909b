/*
 * Loops a there-and-back move on this object's Rigidbody2D every 3 s: a hold, two steps up and
 * left, a long hold, two steps down and right, then a restart.
 */
using UnityEngine;

public class Passenger8 : MonoBehaviour
{
	private float animationTime;
	private Rigidbody2D animRigidbody;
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

		else if(animationTime < 0.5f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
		else if (animationTime < 0.75f){
			// Over 0.25 s each, these two steps move about (-0.9, +0.52) and (-0.605, +0.755)
			// units.
			Vector2 movement = new Vector2(animRigidbody.position.x - 3.60f * Time.fixedDeltaTime, animRigidbody.position.y + 2.08f * Time.fixedDeltaTime);
			animRigidbody.MovePosition(movement);

		}
		else if (animationTime < 1f){
			Vector2 movement = new Vector2(animRigidbody.position.x - 2.42f * Time.fixedDeltaTime, animRigidbody.position.y + 3.02f * Time.fixedDeltaTime);
			animRigidbody.MovePosition(movement);

		}
		else if(animationTime < 2.6f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}

		else if (animationTime < 2.8f){
			// Over 0.2 s each, the return steps move about (+0.622, -0.762) and (+0.943, -0.564)
			// units.
			Vector2 movement = new Vector2(animRigidbody.position.x + 3.11f * Time.fixedDeltaTime, animRigidbody.position.y - 3.81f * Time.fixedDeltaTime);
			animRigidbody.MovePosition(movement);


		}
		else if (animationTime < 3){
			Vector2 movement = new Vector2(animRigidbody.position.x + 4.716f * Time.fixedDeltaTime, animRigidbody.position.y - 2.82f * Time.fixedDeltaTime);
			animRigidbody.MovePosition(movement);

		}
		else{
			// Restarting at one step counts this step as the first of the next cycle.
			animationTime = Time.fixedDeltaTime;
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
    }
}
