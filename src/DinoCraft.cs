/*
 * Shows the character preview on the craft screen in the equipped gear. Init must run first
 * because it caches the GameManager that ChangeSkin reads. Jump, EndAnimation and MenuClose keep
 * state in step with the animator.
 */
using IW;
using UnityEngine;

public class DinoCraft : MonoBehaviour
{
    private GameManager GM;

    public SpriteRenderer helmet;

    public SpriteRenderer jaw;

    public SpriteRenderer weapon;

    public SpriteRenderer armor;

    public Animator animator;

    public string state;

    public GameObject radar;

    public void Init()
    {
        GM = GameManager.instance;
        state = "Idle";
        // The radar object is shown only while isRadar is above zero.
        radar.SetActive(GM.isRadar > 0);
        ChangeSkin();
    }

    /// <summary>
    /// Dresses the figure in the equipped helmet, jaw, armor and weapon.
    /// </summary>
    public void ChangeSkin()
    {
        helmet.sprite = GM.pool.useItems("helmet", GM.helmet_id);
        jaw.sprite = GM.pool.useItems("jaw", GM.stat_jaw);
        armor.sprite = GM.pool.useItems("armor", GM.armor_id);
        weapon.sprite = GM.pool.useItems("weapon", GM.weapon_id);
    }

    public void Jump()
    {
        state = "Jump";
        animator.SetTrigger("Jump");
    }

    public void EndAnimation()
    {
        state = "Idle";
    }

    public void MenuClose()
    {
        state = "Idle";
        // Rebind resets the animator, so a jump in progress is dropped.
        animator.Rebind();
    }
}
