/*
 * Makes the background trail the camera each frame, with a lag, once Init has cached the
 * transform.
 */
using IW;
using UnityEngine;

public class BackGround : MonoBehaviour
{
    private GameManager GM;
    private Transform trans;
    public Transform camTrans;

    private Vector3 pos;
    public GameObject sky;
    public GameObject back;
    public GameObject ground;
    public GameObject front;
    
    public void Init(int curMap)
    {
        GM = GameManager.instance;
        trans = transform;
    }

    private void Update()
    {
        pos = trans.position;
        // Each frame closes 10% of the gap on x and y. A gap of 10 units moves it 1 unit, and z is
        // left as it is.
        pos.x = trans.position.x + (camTrans.position.x - trans.position.x) * 0.1f;
        pos.y = trans.position.y + (camTrans.position.y - trans.position.y) * 0.1f;
        trans.position = pos;
    }

    private void ChangeSkin(GameObject ob, Vector3 pos, Vector3 scale, string mat)
    {
    }
}
