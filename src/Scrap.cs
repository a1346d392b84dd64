/*
 * Drives a pooled debris sprite that flies off to a random side in a spinning arc, fades while at
 * or above its ground line, and goes back to the object pool two seconds after Init resets its
 * timer. Init must run before each flight, because it sets the start height, colour, direction and
 * speeds that FixedUpdate then integrates each physics step.
 */
using UnityEngine;

public class Scrap : MonoBehaviour,IPooledObject
{
    public PooledObjectType PoolType
    {
        get;
        set;
    }

    public SpriteRenderer sprite;
    public float timer = 0;

    private float speedX = 0;
    private float speedY = 0;
    private float gravX = 1f;
    private float gravY = 0.05f;

    private float jumpY = 0;
    private float groundY = 0;
    
    private bool isRight = false;
    private bool isMove = false;

    private Vector3 posVec3;
    private Vector3 rotationVec3;

    public void Init(float ground, string layName, Color colr)
    {
        jumpY = SO.JumpY;
        groundY = ground;

        sprite.material.color = colr;
        sprite.sortingLayerName = layName;

        isRight = UnityEngine.Random.Range(0,2) == 1 ? true : false;
        transform.localEulerAngles = new Vector3(0,0,UnityEngine.Random.Range(0,360));
        rotationVec3 = transform.localEulerAngles;

        posVec3 = transform.position;
        posVec3.y = groundY;
        transform.position = posVec3;

        timer = 0;
        // The int overload of Random.Range excludes 30, so speedX falls between -0.01 and 0.049.
        speedX = 0.02f + (UnityEngine.Random.Range(-30,30) * 0.001f);
        speedY = SO.JumpY;
    }

    private void FixedUpdate() 
    {
        if(transform.position.y >= groundY)
        {
            // Alpha drops by 0.5 per second, so a fully opaque sprite clears in two seconds.
            sprite.material.color -= new Color(0, 0, 0, Time.fixedDeltaTime * 0.5f);
        }

        timer += Time.fixedDeltaTime;
        if(timer >= 2)
        {
            // Despawn runs partway through the step, so the rest of this step still moves and
            // rotates the object.
            Despawn();
        }

        if(isRight)
        {
            posVec3.x += speedX * 100 * Time.fixedDeltaTime;
            posVec3.y += speedY * 100 * Time.fixedDeltaTime;

            rotationVec3.z -= 500 * Time.fixedDeltaTime;
        }
        else
        {
            posVec3.x -= speedX * 100 * Time.fixedDeltaTime;
            posVec3.y += speedY * 100 * Time.fixedDeltaTime;

            rotationVec3.z += 500 * Time.fixedDeltaTime;
        }
        
        // Horizontal speed shrinks while the sprite rises and grows once speedY turns negative,
        // and speedY loses 1 per second either way.
        if(speedY < 0)
        {
            speedX += gravY * Time.fixedDeltaTime;
        }
        else
        {
            speedX -= gravY * Time.fixedDeltaTime;
        }
        speedY -= gravX * Time.fixedDeltaTime;

        transform.position = posVec3;
        transform.localEulerAngles = rotationVec3;
    }

    public void InitObject()
    {
    }

    public void OnObjectSpawn()
    {
        isMove = true;
    }

    public void OnObjectDespawn()
    {
    }

    public void Despawn()
    {
        ObjectPooler.instance.AddToPool(gameObject);
    }
}
