using UnityEngine;

/// <summary>
/// Each frame adds random vertical jitter of up to 0.1 to every vertex, so the mesh drifts over
/// time.
/// </summary>
public class TestMesh : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		Mesh mesh = GetComponent<MeshFilter> ().mesh;
		Vector3[] vertices = mesh.vertices;

		for (int i=0; i<vertices.Length; i++)

			vertices[i] += new Vector3(0f, Random.Range(-0.1f, 0.1f), 0.0f);

		mesh.vertices = vertices;
		// Normals must be rebuilt after the vertices change, or lighting keeps the old shape.
		mesh.RecalculateNormals();
	}
}
