using UnityEngine;

// Slides its object in and out along x with the TweenPosition beside it.
public class TweenX : MonoBehaviour {

	public void ForwardTweenX()
	{
		GetComponent<TweenPosition>().PlayForward();
	}

	public void ReverseTweenX()
	{
		GetComponent<TweenPosition>().PlayReverse();
	}
}
