/*
 * Drives a harpoon hazard through numbered states. Activate arms it in state 1, where it rises
 * ever faster and hurts the player on contact. Touching a PistonBottom trigger makes it sink,
 * spawn a mask object above itself and wait. Deactivate then parks it out of view. numShot serves
 * as the step counter for the sink and wait phases.
 */
using UnityEngine;
using DG.Tweening;

public class Garpun : MonoBehaviour
{
    float acc;
    float punch;
    float curSpeed;
    int power;
    int state;
    int numShot;

    public GameObject mask;

    public void Init(int mpower)
    {
        power = mpower;
        acc = 2;
        punch = 0;
        numShot = 0; 
    }

    public void Activate(int mpower)
    {
        state = 1;
        power = mpower;
        acc = 2;
        punch = 0;
        mask.SetActive(false);
        GetComponent<BoxCollider2D>().enabled = true;
        numShot = 0;
    }

    public void Deactivate()
    {
        state = 0;
        GetComponent<BoxCollider2D>().enabled = false;
        // The collider is turned off first, so the parked harpoon at (20, 0, 20) cannot hurt the
        // player.
        transform.position = new Vector3(20, 0, 20);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" && state == 1)
        {
            GameManager.instance.player.Damage_Physical(power, 0f);
        }
        if (col.gameObject.tag == "PistonBottom" && state == 1)
        {
            state = 2;
            punch = 1.6f;
            numShot = 0;
        }
    }

    private void FixedUpdate()
    {
        if(state == 1)
        {
            // Each upward step is acc plus any one-off punch; acc starts at 2 and grows 0.06 per
            // step, giving steps of 2, 2.06, 2.12 and so on.
            transform.position += new Vector3(0, punch + acc, 0);
            punch = 0;
            acc += 0.06f;
        }
        if (state == 2)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y-0.25f, transform.position.z);
            numShot += 1;
            // Eleven steps of 0.25 sink it 2.75 units before the mask appears.
            if (numShot > 10)
            {
                // Starting at -20 makes the state 3 wait last 121 steps before numShot exceeds
                // 100.
                numShot = -20;
                Instantiate(GameManager.instance.garpunMask, new Vector3(transform.position.x, transform.position.y+8f, transform.position.z), Quaternion.identity);
                state = 3;
                mask.SetActive(true);
            }
        }
        if (state == 3)
        {
            numShot += 1;
            if (numShot > 100)
            {
                numShot = 0;
                Deactivate();
            }
        }
    }
}
