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

    private bool isFree;

    public PooledObjectType fx_type;

    public int sound_id;

    /// <summary>
    /// Caches the GameManager and the hit power, and marks the bullet as live again.
    /// </summary>
    public void Init(int mpower)
    {
        GM = GameManager.GM;
        power = mpower;
        isFree = false;
    }
    
    public void InitObject()
    {
        
    }

    public void OnObjectSpawn()
    {
    }

    private void FixedUpdate()
    {
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
    }

    public void OnObjectDespawn()
    {
        isFree = true;
    }
    
    /// <summary>
    /// Disables the collider so the shrinking bullet stops triggering. It scales to zero over 0.2
    /// s, calls "delay" by name after the same 0.2 s, and sets isFree at once.
    /// </summary>
    public void Despawn()
    {
        gameObject.GetComponent<CircleCollider2D>().enabled = false;
        transform.DOScale(Vector3.zero, 0.2f);
        Invoke("delay", 0.2f);
        isFree = true;
    }
}
