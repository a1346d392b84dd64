using UnityEngine;

public class Bomber : MonoBehaviour
{
    public GameObject bombPrefab;
    public int power;

    public void CreateBomb()
    {
        Instantiate(bombPrefab).GetComponent<SpellMegaBomb>().Init(power);
    }
}
