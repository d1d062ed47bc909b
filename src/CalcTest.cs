using UnityEngine;
using static Util;

/// <summary>
/// Logs the result of NameHandler.CalcString(5) once at start.
/// </summary>
public class CalcTest : MonoBehaviour {

	// Use this for initialization
	void Start () {

		NameHandler nh = new NameHandler ();

		Debug.Log(nh.CalcString (5));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
