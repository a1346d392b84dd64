/*
 * Declares a MonoBehaviour for bonus items, with an Init taking an id and a type.
 */
using UnityEngine;

public class BonusItem : MonoBehaviour
{
    public void Init(int id, int type)
    {
    }
}
