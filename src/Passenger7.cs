/*
 * Animates a head and a body on two separate 3 s clocks. animationTime turns the child
 * headholder's Rigidbody2D, while animationTimeHolder bobs this object's own Transform up and
 * down. Both start at zero in Start and restart at one step, so their cycles stay aligned.
 */
using UnityEngine;

public class Passenger7 : MonoBehaviour
{
	private float animationTime; 
	private Rigidbody2D animRigidbody;
	/// <summary>
	/// Advanced and reset alongside animationTime, but read only by the bob branches.
	/// </summary>
	private float animationTimeHolder; 
	/// <summary>
	/// Same Transform as this component's own transform; its position is written directly each step
	/// rather than through a rigidbody.
	/// </summary>
	private Transform animTransformHolder;

    // Start is called before the first frame update
    void Start()
    {
		// The head rigidbody comes from a child named headholder; Find returns null if that child
		// is missing, and reading .gameObject then throws.
		animRigidbody = transform.Find("headholder").gameObject.GetComponent<Rigidbody2D>();
        animationTime = 0f;
		animTransformHolder = gameObject.GetComponent<Transform>(); 
		animationTimeHolder = 0f;
    }

    void FixedUpdate()
    {
		animationTime += Time.fixedDeltaTime; // for responding to delta time
		if(animationTime < 0f){
			animRigidbody.velocity = new Vector3(0, 0, 0);
		}

		else if (animationTime < 0.16667f){
			// Head segments last one sixth of a second at 18 degrees/s, so each turns 3 degrees;
			// the 13 segments up to 2.1667 s start forward, giving 7 forward and 6 back, a net 3
			// degrees.
			animRigidbody.MoveRotation(animRigidbody.rotation + 18 * Time.fixedDeltaTime);
		}

		else if(animationTime < 0.33333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 18 * Time.fixedDeltaTime);
		}
		else if(animationTime < 0.5f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 18 * Time.fixedDeltaTime);
		}
		
		else if (animationTime < 0.66667f) {
			animRigidbody.MoveRotation(animRigidbody.rotation - 18 * Time.fixedDeltaTime);
		}
		else if(animationTime < 0.83333f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 18 * Time.fixedDeltaTime);
		}

		else if(animationTime < 1f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 18 * Time.fixedDeltaTime);
		}
		else if (animationTime < 1.16667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 18 * Time.fixedDeltaTime);
		}

		else if(animationTime < 1.33333f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 18 * Time.fixedDeltaTime);
		}
		else if(animationTime < 1.5f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 18 * Time.fixedDeltaTime);
		}

		else if(animationTime < 1.66667f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 18 * Time.fixedDeltaTime);
		}
		else if(animationTime < 1.83333f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 18 * Time.fixedDeltaTime);
		}

		else if(animationTime < 2f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 18 * Time.fixedDeltaTime);
		}
		else if(animationTime < 2.16667f){
			animRigidbody.MoveRotation(animRigidbody.rotation + 18 * Time.fixedDeltaTime);
		}

		else if (animationTime < 2.51667f){
			// -24 degrees/s over the 0.35 s up to 2.5167 s leans the head about 8.4 degrees back.
			animRigidbody.MoveRotation(animRigidbody.rotation - 24 * Time.fixedDeltaTime);
		}

		else if (animationTime < 2.58333f){ 
		}

		else if (animationTime < 2.75f){
			// After a 0.0667 s pause, 90 degrees/s for 0.1667 s snaps the head 15 degrees forward.
			animRigidbody.MoveRotation(animRigidbody.rotation + 90 * Time.fixedDeltaTime);
		}
		else if (animationTime < 2.83333f){
			// -60 degrees/s for 0.0833 s turns 5 degrees back, and the next phase, at -18 for
			// 0.1667 s, turns 3 more.
			animRigidbody.MoveRotation(animRigidbody.rotation - 60 * Time.fixedDeltaTime);
		}

		else if (animationTime < 3f){
			animRigidbody.MoveRotation(animRigidbody.rotation - 18 * Time.fixedDeltaTime);
		}
		else{
			// Restarting at one step counts this step as the first of the next cycle.
			animationTime = Time.fixedDeltaTime;
		}

		// The bob clock advances after the head branches on every step, including the one where
		// the head clock restarted.
		animationTimeHolder += Time.fixedDeltaTime;
		
        if (animationTimeHolder < 0f){
		}
		else if (animationTimeHolder < 0.16667f){
			// 3.6f/3f is 1.2 units/s, so a sixth-of-a-second segment moves 0.2 units; the 13
			// segments start downward, giving 7 down and 6 up.
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 3.6f/3f * Time.fixedDeltaTime ); 
			// Assigning a Vector2 to position converts it to a Vector3 with z set to 0.
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 0.33333f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 0.5f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 0.66667f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 0.83333f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 1f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 1.16667f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 1.33333f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;

		}

		else if (animationTimeHolder < 1.5f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;

		}

		else if (animationTimeHolder < 1.66667f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;

		}

		else if (animationTimeHolder < 1.83333f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 2f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 2.16667f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 2.51667f){
			// +0.5 units/s over 0.35 s raises the body about 0.175 units while the head leans
			// back.
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 1.5f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 2.58333f){

		}

		else if (animationTimeHolder < 2.75f){
			// After the pause, -2 units/s for 0.1667 s drops the body about 0.33 units while the
			// head snaps forward.
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y - 6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 2.83333f){
			// The last two phases raise the body about 0.04 units and then 0.2 units.
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 1.5f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}

		else if (animationTimeHolder < 3f){
			Vector2 movement = new Vector2(animTransformHolder.position.x, 
			animTransformHolder.position.y + 3.6f/3f * Time.fixedDeltaTime ); 
			animTransformHolder.position = movement;
		}
		else{
			// Mirrors the head clock's restart, so both loops begin their next 3 s cycle together.
			animationTimeHolder = Time.fixedDeltaTime; 
	
		}
    }
}
