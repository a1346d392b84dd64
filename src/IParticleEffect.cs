using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// A pooled MonoBehaviour class despite the interface-style name.
/// </summary>
public class IParticleEffect : MonoBehaviour, IPooledObject
{
    public PooledObjectType PoolType { get; set; }
    public float timer;
    /// <summary>
    /// A SortingGroup orders this object's renderers as one unit on a sorting layer.
    /// </summary>
    private SortingGroup sort;

    public void Init(int lay)
    {
    }

    public void InitObject()
    {
    }

    /// <summary>
    /// Replays the effect, which returns to the pool once its timer has run out.
    /// </summary>
    public void OnObjectSpawn()
    {
        foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>()) ps.Play();
        Invoke("Despawn", timer);
    }

   

    public void OnObjectDespawn()
    {
    }

   

    public void Despawn()
    {
        ObjectPooler.instance.AddToPool(gameObject);
    }
}
