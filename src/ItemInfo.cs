/*
 * Serializable record pairing an item's numeric id with its name.
 */
using System;

[Serializable]
public class ItemInfo
{
    public int itemId;
    public string itemName;
}
