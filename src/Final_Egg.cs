/*
 * Tweens the egg to the final screen's p2 over 0.3 seconds, then plays its Open clip;
 * StopAnimation disables the Animator to hold the pose.
 */
using DG.Tweening;
using UnityEngine;

public class Final_Egg : MonoBehaviour
{
    private Animator animator;
    public ScreenFinal screenFinal;

    private void Start()
    {
        animator = GetComponent<Animator>();
    }
    /// <summary>
    /// Slides onto the final screen's p2, then hatches.
    /// </summary>
    public void Move()
    {
        transform.DOLocalMove(screenFinal.p2.localPosition, 0.3f).OnComplete(Open);
    }
    public void Open()
    {
        // Uses the Animator cached in Start, so Move must come after Start has run.
        animator.Play("Open");
    }
    public void StopAnimation()
    {
        animator.enabled = false;
    }
}
