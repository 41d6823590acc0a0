// Stand-in for the TweenPosition tween of a UI package that no registry serves: a small working
// replacement. It moves its object's localPosition between from and to over duration seconds,
// after delay; an enabled tween plays forward from its start. When a play ends, the tween stops
// and sends callWhenFinished, with its object, to eventReceiver.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
	public Vector3 from, to;
	public float duration = 0.5f, delay;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float factor, direction = 1, waited;

	public void PlayForward() { Play(1); }

	public void PlayReverse() { Play(-1); }

	void Play(float forward)
	{
		direction = forward;
		waited = 0;
		enabled = true;
	}

	void Update()
	{
		waited += Time.deltaTime;
		if (waited < delay) return;
		factor = System.Math.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f);
		transform.localPosition = from + (to - from) * factor;
		if (factor == (direction > 0 ? 1 : 0))
		{
			enabled = false;
			if (eventReceiver) eventReceiver.SendMessage(callWhenFinished, gameObject);
		}
	}
}
