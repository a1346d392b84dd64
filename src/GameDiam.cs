/*
 * Adds n to the saved "diamonds" count, which starts from zero if the key is absent.
 */
using UnityEngine;

public static class GameDiam
{
    public static void Add(int n)
    {
        PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds") + n);
    }
}
