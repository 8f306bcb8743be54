using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]

/* This class combines multiple meshes and merges them into one object
 * for the sake of optimization. */

public class CombineMeshes : MonoBehaviour {

	void Start() {

		// This also returns this object's own MeshFilter, so its mesh is merged and it gets
		// deactivated too.
		MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
		CombineInstance[] combine = new CombineInstance[meshFilters.Length];

		for (int i=0; i < meshFilters.Length; i++) {
      
			combine[i].mesh = meshFilters[i].sharedMesh;
			// World matrices are baked in, so the result only lines up while this object keeps an
			// identity transform.
			combine[i].transform = meshFilters[i].transform.localToWorldMatrix;
            meshFilters[i].gameObject.SetActive(false);
		}

		transform.GetComponent<MeshFilter>().mesh = new Mesh();
		transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine);
		// The loop deactivated this object as well.
		transform.gameObject.SetActive(true);
	}
}
