/*
 * Plays a 3 s looping shake on this object's Rigidbody2D. It runs 34 quick alternating turns, then
 * a lean, a pause, a snap forward, a smaller snap back and a small wobble, after which the clock
 * restarts.
 */
using UnityEngine;

public class Passenger2 : MonoBehaviour
{
	/// <summary>
	/// Seconds into the current cycle; advanced once per physics step and compared against the
	/// branch thresholds in FixedUpdate.
	/// </summary>
	private float animationTime;
	/// <summary>
	/// Taken from this object in Start and turned by every active branch.
	/// </summary>
	private Rigidbody2D animRigidbody;

    // Start is called before the first frame update
    void Start()
    {
		animRigidbody = gameObject.GetComponent<Rigidbody2D>();
        animationTime = 0f;
    }

    void FixedUpdate()
    {
		// Branches are tested in order, so each covers the span from the previous threshold up to
		// its own, and only the first match runs.
		animationTime += Time.fixedDeltaTime; // for responding to delta time

		if(animationTime < 0){
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
		else if(animationTime < 0.06667f){
			// Each quick segment lasts one fifteenth of a second at 15 degrees/s, so it turns
			// about 1 degree; the sign flips every segment.
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.13333f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.2f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.26667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}

		else if(animationTime < 0.33333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.4f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.46667f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.53333f){
			// With a 0.02 s step, a segment holds three or four steps, so each turn comes out near
			// 1 degree rather than exactly.
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.6f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.66667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}

		else if(animationTime < 0.73333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.8f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.86667f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 0.93333f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.06667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.13333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.2f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.26667f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.33333f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.4f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.46667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.53333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.6f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if (animationTime < 1.66667f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.73333f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.8f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.86667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 1.93333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2f){
			// The 34 segments up to 2.26667 s start with a turn back and alternate, giving 17 of
			// each sign, so they net to about zero.
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2.06667f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2.13333f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2.2f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2.26667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 15 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2.51667f){
			// -20 degrees/s over the 0.25 s up to 2.5167 s gives a lean of about 5 degrees.
			animRigidbody.MoveRotation(animRigidbody.rotation - 20 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2.58333f){ 
		}
		else if(animationTime < 2.75f){
			// After an empty branch holds still for 0.0667 s, +56.5 degrees/s for 0.1667 s snaps
			// about 9.4 degrees forward.
			animRigidbody.MoveRotation(animRigidbody.rotation + 56.5f * Time.fixedDeltaTime); 
		}
		else if(animationTime < 2.83333f){
			// -48 degrees/s for 0.0833 s takes about 4 degrees back.
			animRigidbody.MoveRotation(animRigidbody.rotation - 48 * Time.fixedDeltaTime); 
		}

		else if(animationTime < 2.91667f){
			// These last two phases turn 1 degree back and then 1 forward, each at 12 degrees/s
			// for 0.0833 s.
			animRigidbody.MoveRotation(animRigidbody.rotation - 12 * Time.fixedDeltaTime); 
		}
		else if(animationTime < 3f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 12 * Time.fixedDeltaTime); 
		}
		else{
			// Restarting at one step counts this step as the first of the next cycle, and linear
			// velocity is set to zero at the start of every cycle.
			animationTime = Time.fixedDeltaTime;
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}
    }
}
