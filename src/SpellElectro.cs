/*
 * Deals damage over time from an electric spell area. Activate caches the collider and a 20-slot
 * overlap buffer, then starts a coroutine. Every 0.1 s it damages the player if found among the
 * overlaps, and it returns the object to the GameManager pool after about 2.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpellElectro : MonoBehaviour
{
    Collider2D col;
    Collider2D[] colliders;
    ContactFilter2D contactFilter;
    float timer; 
    int power;

    public void Activate (int powerA)
    {
        power = powerA;
        col = GetComponent<Collider2D>();
        colliders = new Collider2D[20];
        contactFilter.NoFilter();
        StartCoroutine(Damage());
    }

    public void Deactivate()
    {
        // Stopping the coroutine first ends the damage ticks before the object is pooled.
        StopAllCoroutines();
        GameManager.instance.pool.AddToPool(gameObject);
    }

    IEnumerator Damage ()
    {
        // timer advances by the 0.1 s wait each tick, so the loop runs about 25 times.
        while(timer < 2.5f)
        {
            col.OverlapCollider(contactFilter, colliders);
            if (Play.IsPlayerIn(colliders) < colliders.Length)
            {
                colliders[Play.IsPlayerIn(colliders)].gameObject.GetComponent<Player>().Damage_Physical(power, 0f);
            }
            timer += 0.1f;
            yield return new WaitForSeconds(0.1f);
        }
        StopCoroutine(Damage());
        GameManager.instance.pool.AddToPool(gameObject);
    }
}
