/*
 * Moves a drone that hovers after the player, aims its gun, fires bursts of bullets and can return
 * itself to the game manager's pool. Init caches the GameManager singleton and the current
 * position and sets state 1. FixedUpdate then eases a stored position toward a point 0.35 above
 * the player and adds a sine bob before writing the transform. The Shooting coroutine reuses the
 * same pos, ang and posY fields, so its steps and FixedUpdate's build on one shared position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Dron : MonoBehaviour
{
    GameManager GM;
    float posY, ang, ampletuda;
    /// <summary>
    /// State 2 keeps easing toward whatever target was last set while aiming the gun; state 3 only
    /// lowers the stored pos and does not write the transform.
    /// </summary>
    int state; //1 - преследует, 2 - атакует босса, 3 - уничтожается, 0 - выключен
    /// <summary>
    /// Position without the bob: the sine offset is added only when writing transform.position, so
    /// it never builds up in pos.
    /// </summary>
    Vector3 pos;
    public Animator gunAnimation; 
    public Transform gun;
    public Transform shotPoint;
    Vector3 target;
    float mangle;
    public GameObject bulletPrefab;
    int numShot;
    int power;

    public void Init(int powerA)
    {
        power = powerA;
        numShot = 0;
        GM = GameManager.instance;
        pos = transform.position;
        ampletuda = 0.3f;
        state = 1;
        target = new Vector3(GM.player.transform.position.x, GM.player.transform.position.y + 0.35f, GM.player.transform.position.z);
    }

    private void FixedUpdate()
    {
        if (state == 1) {
            target = new Vector3(GM.player.transform.position.x, GM.player.transform.position.y+0.35f, GM.player.transform.position.z);
            // Lerping by Time.deltaTime closes that fraction of the gap each step (about 2% at a
            // 0.02 s step), so the drone trails the player and slows as it nears.
            pos = Vector3.Lerp(pos, target, Time.deltaTime);
            // ang grows 0.05 rad per step, so one bob cycle takes about 126 steps and swings ±0.3
            // units.
            posY = Mathf.Sin(ang) * ampletuda;
            ang += 0.05f;
            transform.position = new Vector3(pos.x, pos.y + posY, pos.z);
        }
        if (state == 2) {
            pos = Vector3.Lerp(pos, target, Time.deltaTime * 2);
            Vector3 dir = transform.position - GM.player.transform.position;
            mangle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            // Folding the angle into -80..80 keeps the gun from turning upside down: 170 degrees
            // becomes -10.
            if (mangle > 80) mangle -= 180;
            if (mangle < -80) mangle += 180;
            gun.transform.rotation = Quaternion.AngleAxis(-mangle + 180, Vector3.forward);
            posY = Mathf.Sin(ang) * ampletuda;
            ang += 0.05f;
            transform.position = new Vector3(pos.x, pos.y + posY, pos.z);
        }
        if (state == 3)
        {
            pos = Vector3.Lerp(pos, new Vector3(pos.x, pos.y - 2, pos.z), Time.deltaTime * 2f);
        }
    }

    IEnumerator Shooting()
    {
        if (GM.player != null) {            
            posY = Mathf.Sin(ang) * ampletuda;
            ang += 0.05f;

            // Burst of three shots: each pass retargets, restarts the fire animation, steps and
            // aims, then waits 0.3 s, so each bullet spawns 0.3 s after its animation starts.
            for (int i = 0; i < 3; i++) {
                target = new Vector3(GM.player.transform.position.x, GM.player.transform.position.y + 0.35f, GM.player.transform.position.z);
                // Rebind resets the animator so the trigger replays the fire clip from its start.
                gunAnimation.Rebind();
                gunAnimation.SetTrigger("fire");
                pos = Vector3.Lerp(pos, target, Time.deltaTime * 2);
                transform.position = new Vector3(pos.x, pos.y + posY, pos.z);
                Vector3 dir = transform.position - GM.player.transform.position;
                mangle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
                if (mangle > 80) mangle -= 180;
                if (mangle < -80) mangle += 180;
                gun.transform.rotation = Quaternion.AngleAxis(-mangle + 180, Vector3.forward);
                yield return new WaitForSeconds(0.3f);
                GameObject go = Instantiate(bulletPrefab, shotPoint.position, Quaternion.identity);
                // The bullet gets the player's position at spawn time, after the wait, not at aim
                // time.
                go.GetComponent<DronBullet>().Init(shotPoint.position, GM.player.transform.position, power, gun.rotation.eulerAngles);
            }
            yield return new WaitForSeconds(0.3f);
            if (GM.player != null) {
                target = new Vector3(GM.player.transform.position.x, GM.player.transform.position.y + 0.35f, GM.player.transform.position.z);
                pos = Vector3.Lerp(pos, target, Time.deltaTime * 2);
                transform.position = new Vector3(pos.x, pos.y + posY, pos.z);
            }
            yield return new WaitForSeconds(0.3f);
            // After the burst and two more 0.3 s pauses, the drone goes back to pursuit.
            state = 1;
        }        
    }

    void Free()
    {
        GameManager.instance.pool.AddToPool(gameObject);
    }
}
