using UnityEngine;

public partial class SpellLaser
{
    /// <summary>
    /// The laser follows the player's gun muzzle.
    /// </summary>
    private Vector3 GetPosition()
    {
        return GameManager.instance.player.weapon.shotPoint.position;
    }
}
