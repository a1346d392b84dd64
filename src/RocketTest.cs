/*
 * Moves a rocket object in two ways. Each frame it swings its z between about 0 and 5 while its
 * height stays within 20 units of twice the target's height. Once activated, each physics step it
 * eases toward a point that follows the target's x and sinks steadily in y.
 */
using UnityEngine;

public class RocketTest : MonoBehaviour
{
    private Vector3 pos;
    public GameObject target;
    private bool isActive = false;
    public Transform imgTransform;
    private float angel = 1;

    private void Start()
    {
        pos = GetComponent<Transform>().position;
    }

    private void Activate()
    {
        isActive = true;
    }

    private void Update()
    {
        // With the target at y = 10 the band runs from 0 to 40. Outside the band z is kept as it
        // is; inside it z moves by angel each frame.
        if (transform.position.y < 2 * target.transform.position.y - 20)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        } else if (transform.position.y > 2 * target.transform.position.y + 20)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        } else
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + angel);
        }
        // angel flips sign past either end, so z ping-pongs one unit per frame between roughly 0
        // and 5.
        if (transform.position.z > 5) angel = -1;
        if (transform.position.z  < 0) angel = 1;
    }

    private void FixedUpdate()
    {
        if (isActive)
        {
            // The goal point falls 15 units per second whatever the distance. At a 0.02 s step it
            // drops 0.3, and the lerp covers a tenth of the remaining gap.
            pos = new Vector3(target.transform.position.x, pos.y - 15 * Time.deltaTime, pos.z);
            transform.position = Vector3.Lerp(transform.position, pos, 5 * Time.deltaTime);
        }
    }
}
