/*
 * Switches the monkey's Animator between the "catch" and "normal" bools, always clearing one
 * before setting the other.
 */
using UnityEngine;

public class MonkeyAnimation : MonoBehaviour {

	public static MonkeyAnimation _obj;
	public bool b_isBallHit;
	Animator anim;

	void Start () {
		_obj = this;
		anim = GetComponent<Animator>();
	}

	public void CatchAnimation()
	{
		anim.SetBool("normal", false);
		anim.SetBool("catch", true);
	}

	public void NormalAnimation()
	{
		anim.SetBool("catch", false);
		anim.SetBool("normal", true);
	}
}
