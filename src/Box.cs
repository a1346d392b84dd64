/*
 * Places a box on a ground line and, while isMove is set, steps its height each physics tick until
 * it is back at ground level. Init sets the layer, scale and starting values, Free puts the box
 * back on the ground, and Chest reuses the fields with its own Init.
 */
using System;
using UnityEngine;

public class Box : MonoBehaviour
{
    public float timer;

    public float speedY;

    public float gravY;

    public float jumpY;

    public float groundY;

    public bool isMove;

    public Vector3 posVec3;

    public SpriteRenderer sprite;

    // Box를 생성
    public virtual void Init(float ground, string layName, int type, int id)
    {
        speedY = 1f;
        gravY = 0.05f;
        jumpY = speedY;
        groundY = ground;
        isMove = false;
        transform.gameObject.layer =
            LayerMask.NameToLayer("Background");
        transform.localScale = new Vector3(speedY, speedY, speedY);
        // Init only stores the grounded position in posVec3. The transform moves to it when Free
        // runs or when FixedUpdate steps.
        posVec3 = transform.position;
        posVec3.y = groundY;
        timer = 1f;
        jumpY = 0.5f;
        speedY = 0;
        // With a 0.02 s fixed step this gives max(0.08, 0.48) = 0.48.
        jumpY = Math.Max(4f * Time.fixedDeltaTime, jumpY - 1f * Time.fixedDeltaTime);
        speedY = 0.1f;
        transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
    }
    
    // Box 제거
    public void Free()
    {
        speedY = 0;
        isMove = false;
        posVec3.y = groundY;
        transform.position = posVec3;
    }
    
    private void FixedUpdate()
    {
        if (isMove)
        {
            jumpY = Math.Max(4f * Time.fixedDeltaTime, jumpY - 1f * Time.fixedDeltaTime);
            // Speed falls by 940 per second and is clamped at zero, so the height never goes down.
            // From Init's 0.1 with a 0.02 s step, speed is 0 after the first step.
            speedY = Math.Max(speedY - 940f * Time.fixedDeltaTime, 0);

            posVec3.y = posVec3.y + (0.002f * speedY);
            // The box stops on the step where its height is at or below groundY, and it is snapped
            // to exactly groundY.
            if(posVec3.y <= groundY)
            {
                posVec3.y = groundY;
                isMove = false;
            }
            transform.position = posVec3;
        }
    }
}
