/// <summary>
/// Static fields shared by the game, plus a BossTable of default boss values that is built when
/// gl's statics initialize.
/// </summary>
public static class gl
{
    public static int[] ENEMY_ID = { 1, 2, 3, 4 };
    public static float EnemySpeedRandom = 1f;
    public static int[] EnemySpeedRandomForLine = { 1, 1, 2, 2 };
    public static float isPremiumMult = 1f;
    public static bool ShowJollyEffectPlease;
    public static bool extraLife;
    public static GLGunState gunState;
    public static int shildReady;
    public static int curBoss;
    public static LGState curState;
    public static float endGameTime;
    public static BossTable BossListData = new BossTable();

    public class Cell
    {
        public float mf;
        public int mi;
        public string m_string;
    }

    /// <summary>
    /// One row per boss id (0 to 3), column 0 holding the value.
    /// </summary>
    public class BossTable
    {
        /// <summary>
        /// Boss i gets hp 60+20*i, so boss 3 has 120. Power below is 10+5*i, which gives 25 for
        /// boss 3.
        /// </summary>
        public Cell[,] hp = Column(i => new Cell { mf = 60f + 20f * i });
        public Cell[,] speed = Column(i => new Cell { mf = 1f });
        public Cell[,] attackTime = Column(i => new Cell { mf = 2f });
        public Cell[,] attackDelay = Column(i => new Cell { mf = 0.5f });
        public Cell[,] power = Column(i => new Cell { mi = 10 + 5 * i });
        public Cell[,] animName = Column(i => new Cell { m_string = "Boss_" + i });
        public Cell[,] numSound = Column(i => new Cell { mi = 2 });

        private static Cell[,] Column(System.Func<int, Cell> make)
        {
            Cell[,] column = new Cell[4, 1];
            // make receives the row index, so each field's value can depend on the boss id; the
            // table always has exactly one column.
            for (int i = 0; i < 4; i++) column[i, 0] = make(i);
            return column;
        }
    }
}
