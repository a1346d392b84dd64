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
        StopAllCoroutines();
        GameManager.GM.Despawn(gameObject);
    }

    IEnumerator Damage ()
    {
        while(timer < 2.5f)
        {
            col.OverlapCollider(contactFilter, colliders);
            if (Play.IsPlayerIn(colliders) < 20)
            {
                colliders[0].gameObject.GetComponent<Player>().TakeDamage(power);
                timer += 0.1f;
            }
            yield return new WaitForSeconds(0.1f);
        }
        StopCoroutine(Damage());
        GameManager.GM.Despawn(gameObject);
    }
}
