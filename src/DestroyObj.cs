/*
 * Destroys its own GameObject 3.2 seconds after Start runs.
 */
using UnityEngine;

public class DestroyObj : MonoBehaviour {

	void Start () {
		Destroy(gameObject,3.2f);
	}
}
