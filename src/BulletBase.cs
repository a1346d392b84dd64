/*
 * Moves a pooled bullet that accelerates along its forward axis, damages the first living enemy it
 * touches, and goes back to the pool. OnObjectSpawn restores the collider, scale and speed. Init
 * then sets power and clears isFree, so the bullet only moves once Init has run. Despawn shrinks
 * the bullet, stops it at once and returns it to the pool 0.2 s later.
 */
using IW;
using DG.Tweening;
using UnityEngine;

public class BulletBase : MonoBehaviour, IPooledObject
{

    public PooledObjectType PoolType {get; set;}

    private GameManager GM;
    
    public float speed;
    public float acc;
    private float punch;
    private float timer;

    private float curSpeed;

    private int power;

    /// <summary>
    /// While true, FixedUpdate and hits are ignored. Init clears it, and Despawn and
    /// OnObjectDespawn set it.
    /// </summary>
    private bool isFree;

    public PooledObjectType fx_type;

    public int sound_id;

    public void Init(int mpower)
    {
        GM = GameManager.instance;
        power = mpower;
        isFree = false;
    }
    
    public void InitObject()
    {
        
    }

    /// <summary>
    /// Re-arms a bullet that Despawn shrank and disabled.
    /// </summary>
    public void OnObjectSpawn()
    {
        GM = GameManager.instance;
        gameObject.GetComponent<CircleCollider2D>().enabled = true;
        transform.localScale = Vector3.one;
        curSpeed = speed;
    }

    private void FixedUpdate()
    {
        if (isFree) return;
        // With acc 2 and a 0.02 s step, a speed of 5 becomes 5.04, and the bullet moves about 0.1
        // units that tick.
        curSpeed += acc * Time.fixedDeltaTime;
        transform.position += transform.forward * curSpeed * Time.fixedDeltaTime;
        // Bullets that get more than 25 units from the world origin are removed.
        if (transform.position.magnitude > 25f) Despawn();
    }

    /// <summary>
    /// Hits the first living enemy it touches, then despawns.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        EnemyBase enemy = col.GetComponent<EnemyBase>();
        if (isFree || enemy == null || enemy.curHp <= 0f) return;
        enemy.Damage_Physical(power, punch);
        if (fx_type != PooledObjectType.None) GM.pool.Instantiate_FX(fx_type, transform.position);
        GM.SM.PlaySound(sound_id);
        Despawn();
    }

    private void delay()
    {
        GM.pool.AddToPool(gameObject);
    }

    public void OnObjectDespawn()
    {
        isFree = true;
    }
    
    public void Despawn()
    {
        gameObject.GetComponent<CircleCollider2D>().enabled = false;
        transform.DOScale(Vector3.zero, 0.2f);
        // The pool return waits for the 0.2 s shrink tween to finish.
        Invoke("delay", 0.2f);
        // Set at once so the bullet stops moving and cannot hit again while it shrinks.
        isFree = true;
    }
}
