using System;

public static class DataManager
{
    private static readonly DataDinoItemInfo[] items =
    {
        new DataDinoItemInfo { type = "helmet", id = 2, nameEn = "Horns", nameKr = "뿔", descEn = "Two bony horns.", descKr = "뼈로 된 두 개의 뿔." },
        new DataDinoItemInfo { type = "helmet", id = 3, nameEn = "Iron helmet", nameKr = "철 투구", descEn = "A heavy iron helmet.", descKr = "무거운 철 투구." },
        new DataDinoItemInfo { type = "helmet", id = 4, nameEn = "Crown", nameKr = "왕관", descEn = "Fit for a king.", descKr = "왕에게 어울린다." },
        new DataDinoItemInfo { type = "armor", id = 2, nameEn = "Chain mail", nameKr = "사슬 갑옷", descEn = "Rings of steel.", descKr = "강철 고리." },
        new DataDinoItemInfo { type = "armor", id = 3, nameEn = "Iron plates", nameKr = "철판", descEn = "Thick iron plates.", descKr = "두꺼운 철판." },
        new DataDinoItemInfo { type = "armor", id = 4, nameEn = "Shell", nameKr = "등껍질", descEn = "Hard as rock.", descKr = "바위처럼 단단하다." },
        new DataDinoItemInfo { type = "weapon", id = 2, nameEn = "Rifle", nameKr = "소총", descEn = "Shoots far.", descKr = "멀리 쏜다." },
        new DataDinoItemInfo { type = "weapon", id = 3, nameEn = "Heavy blaster", nameKr = "중형 블래스터", descEn = "Shoots hard.", descKr = "강하게 쏜다." },
        new DataDinoItemInfo { type = "weapon", id = 4, nameEn = "Cannon", nameKr = "대포", descEn = "Shoots big.", descKr = "크게 쏜다." },
        new DataDinoItemInfo { type = "dinoWeapon", id = 1, nameEn = "Blaster", nameKr = "블래스터", descEn = "The first gun.", descKr = "첫 번째 총.", fileName = "DINO_weapon_1" }
    };

    private static DataDinoItemInfo Find(string type, int id)
    {
        return Array.Find(items, x => x.type == type && x.id == id);
    }

    public static string GetNameByElement(string type, int id, string lang)
    {
        DataDinoItemInfo item = Find(type, id);
        return item == null ? "" : lang == "kr" ? item.nameKr : item.nameEn;
    }

    public static string GetDescriptionByElement(string type, int id, string lang)
    {
        DataDinoItemInfo item = Find(type, id);
        return item == null ? "" : lang == "kr" ? item.descKr : item.descEn;
    }

    public static T Get<T>(string type, int id) where T : DataDinoItemInfo
    {
        return (T)Find(type, id);
    }
}
