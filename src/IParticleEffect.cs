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

    public void OnObjectSpawn()
    {

    }

   

    public void OnObjectDespawn()
    {
    }

   

    public void Despawn()
    {
    }
}
