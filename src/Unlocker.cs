/*
 * Links key animations and level results to the game manager. It starts three keys, reports level
 * completion once, and sets a temporary score from the stage.
 */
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
        GM = GameManager.instance;
    }

    void Update()
    {

    }

    /// <summary>
    /// Starts the three keys, each on its own stretch of the path.
    /// </summary>
    public void StartAnim()
    {
        // Each key gets its index and speed before any Launch call.
        key_1.Init(1, key_1.speed);
        key_2.Init(2, key_2.speed);
        key_3.Init(3, key_3.speed);
        key_1.Launch();
        key_2.Launch();
        key_3.Launch();
    }

    public void Unlock()
    {
        // isMain keeps levelComplete from running twice.
        if (GM.isMain == true)
        {
            return;
        }
        GM.isMain = true;
        GM.levelComplete();

        print("LEVEL COMPLETE !!!");
    }

    public void Fail()
    {
        GM.temp_score = 0;
        // Stages below 5 give 0, stages 5 through 14 give 1, and stage 15 and up give 2; for
        // example, stage 12 gives 1.
        if (GM.curStage < 5)
            GM.temp_score = 0;
        if (GM.curStage >= 5 && GM.curStage < 15)
            GM.temp_score = 1;
        if (GM.curStage >= 15)
            GM.temp_score = 2;

        print("TEMP_SCORE = " + GM.temp_score);
    }
}
