/*
 * Switches this object's Animator between run and idle clips, or disables it to freeze the pose;
 * at start the radar is shown only when isRadar is above zero.
 */
using UnityEngine;

public class FinalDino : MonoBehaviour
{
    private GameManager GM;
    private Animator animator;
    public SpriteRenderer helmet, jaw, armor, weapon;
    public GameObject radar;

    private void Start()
    {
        GM = GameManager.instance;
        animator = GetComponent<Animator>();
        radar.SetActive(GM.isRadar > 0);
    }
    public void RunStart()
    {
        animator.Play("Run");
    }
    public void Stop()
    {
        animator.Play("Idle");
    }
    public void StopAnimation()
    {
        animator.enabled = false;
    }
}
