using UnityEngine;

public class Final_Egg : MonoBehaviour
{
    private Animator animator;
    /// <summary>
    /// Assigned in the Inspector. This is the ending screen the egg opens onto.
    /// </summary>
    public ScreenFinal screenFinal;

    private void Start()
    {
    }
    public void Open()
    {
    }
    public void StopAnimation()
    {
    }
}
