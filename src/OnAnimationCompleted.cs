/*
 * When animationIsDone runs, it shows eggOnPlate and deactivates this object's parent;
 * AnimatorIsPlaying compares values of layer 0's current state.
 */
using UnityEngine;

public class OnAnimationCompleted : MonoBehaviour
{
    private Animator animator;

    public GameObject eggOnPlate;

    private bool AnimatorIsPlaying()
    {
        return animator.GetCurrentAnimatorStateInfo(0).length > animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
    }

    private void animationIsDone()
    {
        eggOnPlate.SetActive(true);
        gameObject.transform.parent.gameObject.SetActive(false);
    }
}
