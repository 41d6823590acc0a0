/*
 * Cycles a sprite object through _sprites by alternating its position tween: after a forward run
 * it waits four seconds and plays in reverse, and after a reverse run it swaps in the next sprite
 * and plays forward at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlideShow : MonoBehaviour
{

    public Sprite[] _sprites;
    bool b_playForward = true, b_delay;
    int index, max;
    GameObject currentObj,nextObj;
    // Use this for initialization
    void Start()
    {
        max = _sprites.Length;
    }
    
    public void SlideShowCompleted(GameObject currentObject)
    {
        currentObj = currentObject;
        if (b_playForward)
        {
            Invoke("ReverseTween", 4);
        }
        else
        {
            Invoke("ForwardTween", 0);
        }
    }

    void ForwardTween()
    {
        // Index starts at 0 and is advanced before use, so with three sprites the order shown is
        // 1, 2, 0, 1.
        index++;
        if(index>= max)
        {
            index = 0;
        }
        currentObj.GetComponent<SpriteRenderer>().sprite = _sprites[index];
        b_playForward = !b_playForward;
        currentObj.GetComponent<TweenPosition>().delay = 0 ;
        currentObj.GetComponent<TweenPosition>().PlayForward();
    }

    void ReverseTween()
    {
        b_playForward = !b_playForward;
        currentObj.GetComponent<TweenPosition>().delay = 0 ;
        currentObj.GetComponent<TweenPosition>().PlayReverse();
    }
}
