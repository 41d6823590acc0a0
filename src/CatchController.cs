/*
 * When a clone of the BallHit prefab enters the trigger, it destroys that ball, flags a catch,
 * scores, and plays sound and animation. One second later, BackToNormal spawns a new ball at
 * _object, pushes it with force (-150, -900), destroys it after 2 s and clears the flag.
 */
using UnityEngine;

public class CatchController : MonoBehaviour {

	Animator anim;
	public GameObject _ball;
	public GameObject _object;

	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D _col){

		if(_col.name  == "BallHit(Clone)"){
			Destroy(_col.gameObject);
			PlayerController._obj.b_isCaught = true;
			PlayerController._obj.UpdateScore(0,1);
			SoundManagaer._obj.PlayBowledSound();
			SoundManagaer._obj.MonkeyCatch();
			Invoke("BackToNormal" , 1.0f);
			MonkeyAnimation._obj.CatchAnimation();
		}
		
	}

	void BackToNormal()
	{
		GameObject temp;
		temp = Instantiate(_ball, _object.transform.position ,Quaternion.identity) as GameObject;
		Destroy(temp,2.0f);
		temp.GetComponent<Rigidbody2D>().AddForce(new Vector2(-150, -900));
		PlayerController._obj.b_isCaught = false;
		MonkeyAnimation._obj.NormalAnimation();
	}

	void StopAnimation()
	{
		anim.SetBool("catch",false);
		anim.SetBool("normal",false);
	}
}
