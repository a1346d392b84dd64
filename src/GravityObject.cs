/*
 * A MonoBehaviour that the object pool can hold, exposing a settable PoolType and the
 * initialisation, spawn and despawn hooks that IPooledObject requires, along with motion, timer
 * and renderer fields.
 */
using UnityEngine;

public class GravityObject : MonoBehaviour, IPooledObject
{
    public PooledObjectType PoolType { get; set; }


    public float timer;
    private float speedX, speedY, gravX, gravY, jumpY, groundY;
    

    private bool isRight, isMove;


    private Vector3 posVec3, rotationVec3;
    private Renderer render;

    public void Init(float ground, int lay)
    {
       
    }

    private void FixedUpdate()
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
