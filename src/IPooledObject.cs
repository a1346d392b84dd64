/// <summary>
/// Hooks ObjectPooler calls: InitObject on creation, OnObjectSpawn and OnObjectDespawn on each
/// reuse.
/// </summary>
public interface IPooledObject
{
    PooledObjectType PoolType { get; set; }

    void InitObject();

    void OnObjectSpawn();

    void OnObjectDespawn();

    void Despawn();
}
