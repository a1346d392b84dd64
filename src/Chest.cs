/*
 * Spawns a reward box with the same starting values as Box, but at a quarter scale.
 */
using IW;
using DG.Tweening;
using TMPro;
using UnityEngine;

public class Chest : Box
{
    // 보상 Box를 생성
    public override void Init(float ground, string layName, int type, int id)
    {
        speedY = 1f;
        gravY = 0.05f;
        jumpY = speedY;
        groundY = ground;
        isMove = false;
        transform.gameObject.layer =
            LayerMask.NameToLayer("Background");
        transform.localScale = new Vector3(speedY, speedY, speedY);
        posVec3 = transform.position;
        posVec3.y = groundY;
        timer = 1f;
        jumpY = 0.5f;
        speedY = 0;

        // With a 0.02 s fixed step this gives 0.48.
        jumpY = Mathf.Max(4f * Time.fixedDeltaTime, jumpY - 1f * Time.fixedDeltaTime);
        speedY = 0.1f;
        transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
    }
}
