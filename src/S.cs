using UnityEngine;

public static class S
{
    public static string Continue => PlayerPrefs.GetInt("language") > 0 ? "CONTINUE" : "ПРОДОЛЖИТЬ";

    /// <summary>
    /// Reload seconds of spell n (1 to 5), or 0 while that spell has no level.
    /// </summary>
    public static float Spell(int n)
    {
        GameManager GM = GameManager.instance;
        return GM.spell_levels_arr[n - 1] > 0 ? GM.weapon_delay_arr[n - 1] : 0f;
    }
}
