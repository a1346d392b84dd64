/*
 * Recycles game objects per PooledObjectType. SpawnFromPool reuses a parked object from that
 * type's queue or instantiates the type's prefab, then places, activates and notifies it.
 * AddToPool notifies, deactivates and re-queues the object. CreatePool sets the type's prefab and
 * pre-fills the queue. Callers reach the pool through the static instance, which Awake sets.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectPooler : MonoBehaviour
{
    public static ObjectPooler instance;

    /// <summary>
    /// One prefab per PooledObjectType, indexed by its value.
    /// </summary>
    public GameObject[] prefabs;

    private readonly Dictionary<PooledObjectType, Queue<GameObject>> pools = new Dictionary<PooledObjectType, Queue<GameObject>>();

    private void Awake()
    {
        instance = this;
    }

    public GameObject SpawnFromPool(PooledObjectType type, Vector3 position, Quaternion rotation)
    {
        GameObject go = null;
        if (pools.TryGetValue(type, out Queue<GameObject> pool))
        {
            while (go == null && pool.Count > 0) go = pool.Dequeue();
        }
        // prefabs needs an entry at the type's value, for example index 2 for Laser, or this line
        // throws.
        if (go == null) go = Create(prefabs[(int)type], type);
        go.transform.position = position;
        go.transform.rotation = rotation;
        go.SetActive(true);
        go.GetComponent<IPooledObject>()?.OnObjectSpawn();
        return go;
    }

    public GameObject Instantiate_FX(PooledObjectType type, Vector3 position)
    {
        return SpawnFromPool(type, position, Quaternion.identity);
    }

    public void AddToPool(GameObject go)
    {
        IPooledObject pooled = go.GetComponent<IPooledObject>();
        pooled?.OnObjectDespawn();
        go.SetActive(false);
        if (pooled != null) Store(go, pooled.PoolType);
    }

    public void CreatePool(GameObject prefab, int count, bool expand, PooledObjectType type)
    {
        prefabs[(int)type] = prefab;
        for (int i = 0; i < count; i++)
        {
            GameObject go = Create(prefab, type);
            go.SetActive(false);
            Store(go, type);
        }
    }

    public Sprite useItems(string type, int id)
    {
        return GameManager.instance.res.getSprite("Menu/Character/DINO_" + type + "/DINO_" + type + "_" + id);
    }

    private GameObject Create(GameObject prefab, PooledObjectType type)
    {
        GameObject go = Instantiate(prefab);
        IPooledObject pooled = go.GetComponent<IPooledObject>();
        if (pooled != null)
        {
            pooled.PoolType = type;
            pooled.InitObject();
        }
        return go;
    }

    private void Store(GameObject go, PooledObjectType type)
    {
        if (!pools.TryGetValue(type, out Queue<GameObject> pool)) pools[type] = pool = new Queue<GameObject>();
        // Guards against a second AddToPool of the same object, which would queue it twice and
        // hand it to two spawns.
        if (!pool.Contains(go)) pool.Enqueue(go);
    }
}
