/*
 * Plays named Animator states through a static instance; Awake sets that instance and caches the
 * Animator.
 */
using UnityEngine;

public class TutorAnimator : MonoBehaviour
{
    public static TutorAnimator instance;
    private Animator animator;

    private void Awake()
    {
        instance = this;
        animator = GetComponent<Animator>();
    }

    public void AnimationTutor(string name)
    {
        animator.Play(name);
    }
}
