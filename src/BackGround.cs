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

    /// <summary>
    /// Eases a tenth of the gap toward the camera each frame; a gap of 10 gives a step of 1.
    /// </summary>
    private void Update()
    {
        pos = trans.position;
        // The result stays in pos and is not written back to the transform.
        pos.x = trans.position.x + (camTrans.position.x - trans.position.x) * 0.1f;
        pos.y = trans.position.x + (camTrans.position.z - trans.position.z) * 0.1f;
    }

    private void ChangeSkin(GameObject ob, Vector3 pos, Vector3 scale, string mat)
    {
    }
}
