/*
 * Looks up a sprite by its Resources path on each call.
 */
using UnityEngine;

public class ResManager
{
    public Sprite getSprite(string path)
    {
        return Resources.Load<Sprite>(path);
    }
}
