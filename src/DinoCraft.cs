using IW;
using UnityEngine;

/// <summary>
/// Holds the dinosaur figure's helmet, jaw, weapon and armor sprites and its animator.
/// </summary>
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
    }

    public void ChangeSkin()
    {
    }

    public void Jump()
    {
    }

    public void EndAnimation()
    {
    }
}
