using UnityEngine;

public class Key : MonoBehaviour
{
    private GameManager GM;
    /// <summary>
    /// Four Inspector-assigned points the key slides between.
    /// </summary>
    public Transform p1, p2, p3, p4;
    public Transform arrow;
    public RectTransform line;
    public float speed;
    /// <summary>
    /// Private and unserialized, so both flags start false on every load.
    /// </summary>
    private bool isRight;
    private bool isMove;
    private Vector3 pos;
    public Unlocker unlocker;

    private Transform from, to;

    private void Start()
    {
        GM = GameManager.instance;
    }
    /// <summary>
    /// Speed stays public, so it can also be set in the Inspector.
    /// </summary>
    public void Init(int part, float mSpeed)
    {
        Transform[] points = { p1, p2, p3, p4 };
        speed = mSpeed;
        from = points[part - 1];
        to = points[part];
        pos = from.position;
        arrow.position = pos;
        isRight = true;
    }
    /// <summary>
    /// The arrow slides back and forth between the two points of its part.
    /// </summary>
    private void FixedUpdate()
    {
        if (!isMove) return;
        Vector3 target = isRight ? to.position : from.position;
        pos = Vector3.MoveTowards(pos, target, speed * Time.fixedDeltaTime);
        arrow.position = pos;
        if (pos == target) isRight = !isRight;
    }
    public void Launch()
    {
        isMove = true;
    }
    /// <summary>
    /// Stopping the arrow inside the line unlocks the box; anywhere else fails.
    /// </summary>
    public void Stop()
    {
        isMove = false;
        if (Mathf.Abs(arrow.position.x - line.position.x) <= line.lossyScale.x * 0.5f) unlocker.Unlock();
        else unlocker.Fail();
    }
}
