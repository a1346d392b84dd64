using IW;
using RotaryHeart.Lib.SerializableDictionary;
using UnityEngine;

public class Cell : MonoBehaviour
{
    public int id;

    public int index;

    public string type;

    public bool isMoved;

    public bool isSelect;

    public float distance;

    private Vector2 delta;

    /// <summary>
    /// Stores the slot index, the item id and the item type.
    /// </summary>
    public void Init(int _index, int _id, string _type)
    {
        index = _index;
        id = _id;
        type = _type;
    }

    private void Update()
    {
    }

    /// <summary>
    /// Needs a collider on this object; the selection is cleared only by Release.
    /// </summary>
    private void OnMouseDown()
    {
        isSelect = true;
    }

    private void Release()
    {
        isSelect = false;
    }
    
    public void change_image()
    {
    }
}
