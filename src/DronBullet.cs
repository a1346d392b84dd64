/*
 * A pooled projectile that, after Init, moves along its start-to-finish vector each physics step,
 * damages the player on trigger contact, and hands itself back to the pool on a hit or after
 * leaving the play area.
 */
using UnityEngine;

public class DronBullet : MonoBehaviour
{
    Vector3 direction;
    Vector3 finish;
    public Transform bulletTransform;
    bool isActive;
    int power;

    void Start()
    {

    }

    public void Init(Vector3 _start, Vector3 _finish, int powerA, Vector3 rotation)
    {
        finish = _finish;
        transform.position = _start;
        // Not normalized, so speed grows with distance: a 4-unit gap moves 5 units per second,
        // reaching finish after 0.8 s.
        direction = finish - _start;
        bulletTransform.rotation = Quaternion.Euler(rotation);
        isActive = true;
        power = powerA;
    }

    void FixedUpdate ()
    {
        if (isActive)
        {
            // The play area is x within ±8.5 and y within ±5.
            if (transform.position.x > 8.5f || transform.position.x < -8.5f || transform.position.y > 5 || transform.position.y < -5)
            {
                Free();
            }
            transform.position += direction * 1.25f * Time.deltaTime;
        }
    }

    private void OnTriggerStay2D(Collider2D coll)
    {
        if (isActive)
        {
            if (coll.tag == "Player")
            {
                GameManager.instance.player.Damage_Physical(power, 0f);
                Free();
            }
        }
    }

    void Free()
    {
        GameManager.instance.pool.AddToPool(gameObject);
    }

}
