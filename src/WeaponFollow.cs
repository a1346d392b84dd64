using UnityEngine;
public class WeaponFollow : MonoBehaviour
{
    private GameManager GM;
    private Vector3 gunPos = new Vector3(0, 0.5f, 0);

    private void Start()
    {
        GM = GameManager.instance;
        gunPos = transform.localPosition;
    }
    private void Update()
    {
        // gunPos holds the start local position, so aiming is at the player plus that offset.
        var look = GM.player.transform.position + gunPos;
        var dir = look - transform.position;
        // Only the height gap tilts the gun: 30 degrees per unit, so 1 unit above tilts it 30
        // degrees up (a negative pitch about X).
        transform.rotation = Quaternion.Euler(-dir.y * 30, 90f, 0f); 
    }
}
