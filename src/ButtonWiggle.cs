/*
 * Pulses the object's scale between 1 and 1.06, with X following a sine and Y a cosine, so the two
 * axes move out of step.
 */
using UnityEngine;

public class ButtonWiggle : MonoBehaviour {


	float counter;
	float scaleX,scaleY;

	void Start () {	

	
	}
	
	void Update () {

		counter+=0.01f;
		scaleX = (Mathf.Sin(counter*10)+1)/2*0.06f+1;
		scaleY = (Mathf.Cos(counter*10)+1)/2*0.06f+1;
		transform.localScale = new Vector3(scaleX,scaleY,1);

		if(counter > 10*Mathf.PI)
		{
			counter = 0;
		}
	
	}
}
