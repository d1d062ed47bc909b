/*
 * Spawns the kids prefabs in array order at this object's position as gamePosition advances along
 * x. Each spawn waits until the distance since the last one reaches the base gap, plus a random
 * extra, plus half the prefab's extraSpace. After the last prefab, levelFinished stops further
 * checks.
 */
using UnityEngine;

public class KidSpawner : MonoBehaviour {
	public Transform gamePosition;
	public float spaceBetweenKids;
	public float randomSpaceBetweenKids;
	public GameObject[] kids;
	private int currentKid;
	/// <summary>
	/// Starting at -float.MaxValue makes the first check pass, so the first kid spawns on the first
	/// physics step.
	/// </summary>
	private float lastSpawedKidPosX = -float.MaxValue;
	private float nextRandomSpace = 0f;
	private Random rand;
	private bool levelFinished;
	// Use this for initialization
	void Start () {
		// A fixed seed gives the same random gaps on every run.
		Random.seed = 42;
	}
	
	void FixedUpdate () {
		if(!levelFinished){
			createNextKid();
		}
	}

	private void createNextKid(){

		float currentGamePos = gamePosition.position.x;
		GameObject go = kids[currentKid];
		float currentSpace = 0f;
		KidProperties properties = go.GetComponent<KidProperties>();
		if (properties != null)
		{
			currentSpace = properties.extraSpace;
		}
		// Example: spaceBetweenKids 4, nextRandomSpace 1 and extraSpace 2 need a distance of 6;
		// the recorded position then sits 1 past the current one, so that half space also counts
		// toward the next gap.
		if(currentGamePos - lastSpawedKidPosX >= spaceBetweenKids + nextRandomSpace + (currentSpace / 2)){
			lastSpawedKidPosX = currentGamePos + (currentSpace / 2);
			nextRandomSpace = Random.Range(0f, randomSpaceBetweenKids);
			Vector3 kid_position = GetComponent<Transform>().position;
			kid_position.y -= Random.Range(0,1);
			Instantiate(go, kid_position, Quaternion.identity);
			currentKid++;
			if(currentKid >= kids.Length){
				levelFinished = true;
			}
		}
	}

}
