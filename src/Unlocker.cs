using UnityEngine;
using DG.Tweening;

public class Unlocker : MonoBehaviour
{
    private GameManager GM;
    public Key key_1, key_2, key_3;
    private int n = 0;
    public ScreenBoxes screenBoxes;

    void Start()
    {
        GM = GameManager.Instance;
    }

    void Update()
    {

    }

    /// <summary>
    /// isMain prevents levelComplete from running twice for the same level.
    /// </summary>
    public void Unlock()
    {
        if (GM.isMain == true)
        {
            return;
        }
        GM.isMain = true;
        GM.levelComplete();

        print("LEVEL COMPLETE !!!");
    }

    /// <summary>
    /// The fail score depends on the stage reached: below 5 gives 0, 5 to 14 gives 1, 15 and up
    /// gives 2.
    /// </summary>
    public void Fail()
    {
        GM.temp_score = 0;
        if (GM.level_stage < 5)
            GM.temp_score = 0;
        if (GM.level_stage >= 5 && GM.level_stage < 15)
            GM.temp_score = 1;
        if (GM.level_stage >= 15)
            GM.temp_score = 2;

        print("TEMP_SCORE = " + GM.temp_score);
    }
}
