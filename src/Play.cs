using UnityEngine;

public static class Play
{
    /// <summary>
    /// Index of the first collider tagged "Player", or the array length when there is none.
    /// </summary>
    public static int IsPlayerIn(Collider2D[] colliders)
    {
        for (int i = 0; i < colliders.Length; i++)
        {
            if (colliders[i] != null && colliders[i].CompareTag("Player")) return i;
        }
        return colliders.Length;
    }
}
