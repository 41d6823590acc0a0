using UnityEngine;

// Slides its object in and out along y with the TweenPosition beside it.
public class TweenY : MonoBehaviour {

	public void PlayForward()
	{
		GetComponent<TweenPosition>().PlayForward();
	}

	public void ReverseTweenY()
	{
		GetComponent<TweenPosition>().PlayReverse();
	}
}
