using UnityEngine;

/// <summary>
/// DoIt has an empty body and does nothing.
/// </summary>
public class TestRegex : MonoBehaviour {

	public void DoIt (string test){

	}
	// Update is called once per frame
	void Update () {
	
	}
}
