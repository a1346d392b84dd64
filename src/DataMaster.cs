using UnityEngine;

public class DataMaster : MonoBehaviour
{
    /// <summary>
    /// Ids run 1 to 4 in each list and a name can repeat under two ids, so items should be looked
    /// up by itemId, not by itemName.
    /// </summary>
    public ItemInfo[] helmetList =
    {
        new ItemInfo { itemId = 1, itemName = "Helmet" },
        new ItemInfo { itemId = 2, itemName = "Horns" },
        new ItemInfo { itemId = 3, itemName = "Helmet" },
        new ItemInfo { itemId = 4, itemName = "Crown" }
    };

    public ItemInfo[] armorList =
    {
        new ItemInfo { itemId = 1, itemName = "Plates" },
        new ItemInfo { itemId = 2, itemName = "Chain" },
        new ItemInfo { itemId = 3, itemName = "Plates" },
        new ItemInfo { itemId = 4, itemName = "Shell" }
    };

    public ItemInfo[] weaponList =
    {
        new ItemInfo { itemId = 1, itemName = "Blaster" },
        new ItemInfo { itemId = 2, itemName = "Rifle" },
        new ItemInfo { itemId = 3, itemName = "Blaster" },
        new ItemInfo { itemId = 4, itemName = "Cannon" }
    };

    public int maxHelmetId, maxArmorId, maxWeaponId;

    public GameObject pref_fx_2;
}
