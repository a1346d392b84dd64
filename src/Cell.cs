/*
 * Makes one item on the craft board draggable. A press records the cell's start point and grab
 * offset. While the button is held, the cell follows the pointer once it has moved more than
 * distance. On release, a tap equips the item. A drop near another cell with the same id below the
 * type's maximum merges them through CraftPanel; any other drop snaps the cell back.
 */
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

    /// <summary>
    /// Offset from the pointer to the cell at the press, so the cell does not jump under the
    /// pointer.
    /// </summary>
    private Vector2 delta;

    public void Init(int _index, int _id, string _type)
    {
        index = _index;
        id = _id;
        type = _type;
    }

    private Vector3 home;

    /// <summary>
    /// While held, the cell follows the pointer. Let go, a tap equips the item, and a drop onto an
    /// equal item merges the two into the next one; any other drop snaps back.
    /// </summary>
    private void Update()
    {
        if (!isSelect) return;
        Vector2 target = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition) + delta;
        if (Input.GetMouseButton(0))
        {
            // Once the pointer passes distance from home, the gesture counts as a drag for the
            // rest of the hold.
            if (Vector2.Distance(target, home) > distance) isMoved = true;
            if (isMoved) transform.position = target;
            return;
        }
        Release();
        ScreenCraft screen = FindObjectOfType<ScreenCraft>();
        if (!isMoved)
        {
            Equip(screen);
            return;
        }
        isMoved = false;
        DataMaster data = GameManager.instance.dataMaster;
        // helmet and armor have their own limits; every other type uses the weapon limit.
        int maxId = type == "helmet" ? data.maxHelmetId : type == "armor" ? data.maxArmorId : data.maxWeaponId;
        foreach (Cell other in transform.parent.GetComponentsInChildren<Cell>())
        {
            // Only the first matching cell in child order is merged.
            if (other != this && other.id == id && id < maxId && Vector2.Distance(other.transform.position, transform.position) < distance)
            {
                Merge(other, screen);
                return;
            }
        }
        transform.position = home;
    }

    private void OnMouseDown()
    {
        isSelect = true;
        home = transform.position;
        delta = (Vector2)home - (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    private void Equip(ScreenCraft screen)
    {
        GameManager GM = GameManager.instance;
        if (type == "helmet") GM.helmet_id = id;
        else if (type == "armor") GM.armor_id = id;
        else GM.weapon_id = id;
        screen.dino.ChangeSkin();
        screen.dino.Jump();
        GM.SaveData();
    }

    private void Merge(Cell other, ScreenCraft screen)
    {
        CraftPanel panel = transform.parent.GetComponent<CraftPanel>();
        // Two id 3 items leave id 4 in the other cell's slot and empty this slot. Sort then
        // rebuilds the board, which destroys this cell.
        panel.arr[other.index] = id + 1;
        panel.arr[index] = 0;
        // isNew is read before the dialog's Init sets the tutorial flag to 1.
        screen.OpenCraftDialog(type, id + 1, PlayerPrefs.GetInt("tutorial_" + type + (id + 1)) == 0);
        screen.CraftFx(other.transform.position);
        panel.Sort();
        GameManager.instance.SaveData();
    }

    private void Release()
    {
        isSelect = false;
    }
    
    public void change_image()
    {
        GetComponent<SpriteRenderer>().sprite = ObjectPooler.instance.useItems(type, id);
    }
}
