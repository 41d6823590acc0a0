using UnityEngine;

// A run zone at the screen's edge: the struck ball that reaches it scores its runs.
public class RunsController : MonoBehaviour {

	public int runs;

	void OnTriggerEnter2D(Collider2D _col){

		if(_col.name  == "BallHit(Clone)"){
			Destroy(_col.gameObject);
			PlayerController._obj.UpdateScore(runs,0);
		}
	}
}
