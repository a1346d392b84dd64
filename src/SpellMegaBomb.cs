/*
 * Drops a bomb child in front of the camera and detonates once when it reaches y = -7. The
 * detonation plays the particle burst, deals heavy damage to enemies overlapping this object's
 * collider, hides the object and asks the Bomber on the game manager for a new bomb. Free sets the
 * isFree flag that stops further steps and schedules destruction 10 s later. Init must run before
 * the bomb lands, since it fills the collider and the filter.
 */
using UnityEngine;
using DG.Tweening;

public class SpellMegaBomb : MonoBehaviour
{
    private Vector3 pos;
    private float speed;
    private Collider2D col;
    private Collider2D[] colliders;
    private ContactFilter2D contactFilter;
    private int power;
    public ParticleSystem ps;
    private bool isFree = false;
    public GameObject bomb;

    public void Init(int powerA)
    {
        col = GetComponent<Collider2D>();
        colliders = new Collider2D[8];
        contactFilter.SetLayerMask(LayerMask.GetMask("Enemy"));
        contactFilter.useLayerMask = true;
        contactFilter.useTriggers = true;

        power = powerA;
    }

    private void FixedUpdate()
    {
        if (isFree == true) return;

        // The facing is built in steps: look at the camera with x zeroed, turn 90 degrees about y,
        // then point the up axis at the camera.
        transform.LookAt(Camera.main.transform.position);
        Vector3 look = Camera.main.transform.position;
        look.x = 0;
        transform.LookAt(look);
        transform.Rotate(0, 90, 0);

        Vector3 targetUp = Camera.main.transform.position - transform.position;
        transform.up = targetUp;

        // The bomb falls 10 units per second, so a bomb starting at y = 3 lands after one second.
        bomb.transform.position += new Vector3(0, -10, 0) * Time.deltaTime;
        if (bomb.transform.position.y <= -7)
        {
            // Free runs first and stops the particles. The emission is switched back on and played
            // just after, so the burst still shows during the 10 s before destruction.
            Free();

            ParticleSystem.EmissionModule em = ps.emission;
            em.enabled = true;
            ps.Play();

            int count = col.OverlapCollider(contactFilter, colliders);

            for (int i = 0; i < count; i++)
            {
                EnemyBase enemy = colliders[i].GetComponent<EnemyBase>();
                // There is no hit-point check here: every overlapping enemy, up to the 8 the
                // buffer holds, takes fifty times the bullet value.
                enemy.Damage_Physical(GameManager.instance.GetBullet(true, power) * 50, 0f);
            }

            GetComponent<MeshRenderer>().enabled = false;
            GetComponent<BoxCollider2D>().enabled = false;
            bomb.GetComponent<MeshRenderer>().enabled = false;
            bomb.GetComponent<CapsuleCollider>().enabled = false;
            GameManager.instance.GetComponent<Bomber>().CreateBomb();
        }
    }

    private void Free()
    {
        isFree = true;
        ParticleSystem.EmissionModule em = ps.emission;
        em.enabled = false;
        ps.Stop();

        Destroy(gameObject, 10);
    }
}
