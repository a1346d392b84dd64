using System;

[Serializable]
public class DataDinoItemInfo
{
    public string type;
    public int id;
    public string nameEn, nameKr, descEn, descKr;
    public string fileName;
}
