/*
 * Pooled bomb. On spawn, iTween scales the bomb child up over one second and calls Despawn when it
 * finishes. Once the timer passes one second, FixedUpdate pins the child to stopX on the line from
 * Init and damages the player it overlaps. InitObject must run first, since it creates the
 * collider buffer and filter.
 */
using UnityEngine;

public class GunBomb : MonoBehaviour, IPooledObject
{
    Vector3 posVec3;
    float timer;
    float a;
    float b;
    float c;
    float dx;
    float speed;
    float stopX;

    public GameObject explosionPref;
    public GameObject bomb;
    Collider2D col;
    Collider2D[] colliders;
    ContactFilter2D contactFilter;
    int power;

    public PooledObjectType PoolType { get; set; }

    public void Init(Vector3 start, Vector3 finish, int mpower)
    {
        power = mpower;
        posVec3 = transform.position;
        // a and b serve as slope and intercept in y = a*x + b below; the offset dx and a shift the
        // spawn point.
        QuickMath.Direction(start, finish, out dx, out c);
        QuickMath.Line(start, finish, out a, out b);
        stopX = finish.x;
        posVec3 = transform.position + new Vector3(dx, a, 0);
        transform.position = posVec3;
    }

    public void InitObject()
    {
        col = bomb.GetComponent<Collider2D>();
        colliders = new Collider2D[20];
        contactFilter.NoFilter();
    }

    public void OnObjectSpawn()
    {
        iTween.ScaleTo(bomb, iTween.Hash("scale", Vector3.one, "time", 1.0f, "oncompletetarget", gameObject, "oncomplete", "Despawn"));
        timer = 0;
    }

    private void FixedUpdate()
    {
        if(timer > 1)
        {
            // Leaving ±8.6 horizontally or ±5 vertically sends the bomb back to the pool.
            if (transform.position.x > 8.6f || transform.position.x < -8.6f | transform.position.y > 5 || transform.position.y < -5)
            {
                Despawn();
            }
            bomb.transform.position = new Vector3(stopX, a * bomb.transform.position.x + b, posVec3.z);
            col.OverlapCollider(contactFilter, colliders);
            // IsPlayerIn yields an index into colliders; a value below the length means the player
            // was found, and that index fetches its Player.
            if (Play.IsPlayerIn(colliders) < colliders.Length)
            {
                colliders[Play.IsPlayerIn(colliders)].gameObject.GetComponent<Player>().Damage_Physical(power, 0f);
            }
        }
        // Seconds since OnObjectSpawn reset the timer.
        timer += Time.deltaTime;
    }
    


    public void OnObjectDespawn()
    {
    } 

    public void Despawn()
    {
        ObjectPooler.instance.AddToPool(gameObject);
    }
}
