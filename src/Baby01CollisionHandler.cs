using UnityEngine;

public class Baby01CollisionHandler : MonoBehaviour
{
	public void OnCollisionEnter2D(Collision2D other)
	{
		// Exact tag match; another object with its own Baby01 below it would be triggered the same
		// way.
		if(other.gameObject.tag.Equals("Figgo")){
			// Better than contain, since contain would also trigger for "Figgo_tissue"
			Transform rot = transform.parent; 
			GameObject Holder = rot.gameObject;
			Animator animator = Holder.GetComponent<Animator>();
			animator.SetBool("StartPlaying", true);

			Baby01 baby = Holder.GetComponent<Baby01>();
			baby.startMovement = true;

		}

	}
}
