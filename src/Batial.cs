/*
 * Moves a group of child enemies left at a fixed speed, activates the ones each stage uses, and
 * tells the LevelManager when the stage is cleared. Init must run first, because it caches the
 * managers and enemies that FixedUpdate relies on, and until then FixedUpdate does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The wave: its child enemies walk left together. The first maxCount + 1 children take the wave's
/// lines each stage; any children after them (a boss) join on the last stage and end it themselves.
/// </summary>
public class Batial : MonoBehaviour
{
    /// <summary>
    /// Index of the last child that takes a wave entry. With maxCount 2, children 0 to 2 read
    /// wave[0] to wave[2].
    /// </summary>
    public int maxCount;
    public float speedX;
    private GameManager GM;
    private LevelManager LM;
    private List<EnemyBase> enemies;
    private Vector3 startPos;
    private bool isCleared;

    public void Init()
    {
        if (enemies == null)
        {
            GM = GameManager.instance;
            LM = GM.LM;
            enemies = new List<EnemyBase>(GetComponentsInChildren<EnemyBase>(true));
            startPos = transform.localPosition;
        }
        int[] wave = GM.levels[GM.curMap].wave[GM.curLevel];
        bool isLast = GM.curStage >= LM.maxNumStage;
        transform.localPosition = startPos;
        isCleared = false;
        for (int i = 0; i < enemies.Count; i++)
        {
            if (i > maxCount && !isLast) continue;
            EnemyBase enemy = enemies[i];
            enemy.gameObject.SetActive(true);
            enemy.GM = GM;
            enemy.pool = GM.pool;
            enemy.animator = enemy.GetComponent<Animator>();
            // Extra children past maxCount get their own index instead of a wave entry, so the
            // wave array needs at least maxCount + 1 items.
            enemy.Init(i <= maxCount ? wave[i] : i, i);
            enemy.Activation();
            if (!GM.enemyArr.Contains(enemy)) GM.enemyArr.Add(enemy);
            LM.curCreateId++;
            LM.UpdateProgres();
        }
    }

    private void FixedUpdate()
    {
        if (enemies == null) return;
        transform.position += new Vector3(-speedX * Time.fixedDeltaTime, 0f, 0f);
        if (isCleared || LM.isResult) return;
        bool isAlive = false;
        for (int i = 0; i <= maxCount && i < enemies.Count; i++)
        {
            if (enemies[i].curHp > 0f) isAlive = true;
            else if (enemies[i].gameObject.activeSelf) enemies[i].Free();
        }
        // On the last stage, extra children keep the stage open here.
        if (isAlive || enemies.Count > maxCount + 1 && GM.curStage >= LM.maxNumStage) return;
        isCleared = true;
        LM.NextStage();
    }
}
