/*
 * Lets the player drag this object: a click on its collider starts the drag, and it follows the
 * mouse while the left button is held.
 */
using UnityEngine;
using DG.Tweening;

public class Target : MonoBehaviour
{
    public bool isMoved = false;
    public float distance;
    private Vector2 delta;

    private void OnMouseDown()
    {
        isMoved = true;
    }

    private void Update()
    {
        if (!isMoved) return;
        // The cast to Vector2 drops z, so the object is placed at depth 0.
        if (Input.GetMouseButton(0)) transform.position = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition) + delta;
        else Release();
    }

    private void Release()
    {
        isMoved = false;
    }
}
