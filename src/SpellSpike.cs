/*
 * Spike spell. Init places it at a fixed depth of 1.57 and tweens it over one second to the given
 * height. After one more second it damages overlapping enemies and destroys itself.
 */
using UnityEngine;
using DG.Tweening;

public class SpellSpike : MonoBehaviour
{
    private GameManager GM;
    private Vector3 pos;
    private int power;
    private Collider2D col;
    private Collider2D[] colliders;
    private ContactFilter2D contactFilter;

    public void Init(Vector3 posA, float posY, int powerA)
    {
        GM = GameManager.instance;

        posA.z = 1.57f;

        transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0);
        transform.position = posA;
        // The end point keeps the start x and depth, so only the height changes during the tween.
        pos = new Vector3(posA.x, posY, posA.z);

        col = GetComponent<Collider2D>();
        colliders = new Collider2D[8];
        contactFilter.SetLayerMask(LayerMask.GetMask("Enemy"));
        contactFilter.useLayerMask = true;
        contactFilter.useTriggers = true;
        power = powerA;
        
        Launch();
    }

    private void Launch()
    {
        transform.DOMove(pos, 1).OnComplete(() => {
            // Explode is looked up by name through Invoke, so renaming the method breaks this
            // call.
            Invoke("Explode", 1);
        });
    }

    private void Explode()
    {
        int count = col.OverlapCollider(contactFilter, colliders);

        for (int i = 0; i < count; i++)
        {
            EnemyBase enemy = colliders[i].GetComponent<EnemyBase>();
            // Dead enemies are skipped; the others take ten times the bullet value, with up to 8
            // hits per explosion.
            if (enemy.curHp > 0)
            {
                enemy.Damage_Physical(GM.GetBullet(true, power) * 10, 0f);
            }
        }

        Destroy(gameObject);
    }
}
