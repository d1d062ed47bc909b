/*
 * Waits until startMovement is set, which Baby01CollisionHandler does on a "Figgo" collision. It
 * then plays one timed sequence on the child baby01holder's Rigidbody2D: hold still, slide right,
 * hold again, then stop for good once executed is set.
 */
using UnityEngine;

public class Baby01 : MonoBehaviour
{	
	public bool startMovement;
	private float animationTime;
	private Rigidbody2D positionRigidBody;
	private bool executed;

    // Start is called before the first frame update
    void Start()
    {
		GameObject baby01Holder = transform.Find("baby01holder").gameObject;
		positionRigidBody = baby01Holder.GetComponent<Rigidbody2D>();
        animationTime = 0f;
		
    }

    void FixedUpdate()
    {
		if(startMovement && !executed){
			animationTime += Time.fixedDeltaTime;
			if(animationTime < 0.083333336f){
				positionRigidBody.velocity = new Vector3(0, 0, 0);
			}
			else if (animationTime < 1.5f){
				// 2.1176472 units/s over the 1.4166667 s window from 0.0833 s to 1.5 s moves the
				// holder about 3 units right.
				Vector2 movement = new Vector2(positionRigidBody.position.x + 2.1176472f * Time.fixedDeltaTime, positionRigidBody.position.y);
				positionRigidBody.MovePosition(movement);

			}
			else if (animationTime < 2f){
				positionRigidBody.velocity = new Vector3(0, 0, 0);

			}
			else {
				executed = true;
			}
		}
    }
}
