/*
 * Serializable settings for one level, kept as plain public fields.
 */
using System;

[Serializable]
public class LevelInfo
{
    public int[][] wave;
    public int[] characters;
    public float enemySpeed;
    public int mapGroup;
    public int maxStageNum;
    public float atackMultiplier;
}
