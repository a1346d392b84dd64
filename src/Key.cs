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

    private void Start()
    {
    }
    /// <summary>
    /// Speed stays public, so it can also be set in the Inspector.
    /// </summary>
    public void Init(int part, float mSpeed)
    {
    }
    private void FixedUpdate()
    {
    }
    public void Launch()
    {
    }
    public void Stop()
    {
    }
}
