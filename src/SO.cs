/*
 * Static game data: 24 box definitions built once by MakeBoxes when SO's statics initialize, an
 * award table and settings fields. SetText only writes a label's text.
 */
using TMPro;

public class SO
{
    public static float JumpY = 0.1f;
    public static BoxInfo[] boxes = MakeBoxes();
    /// <summary>
    /// Only the outer array is created; its 24 rows stay null until something fills them.
    /// </summary>
    public static int[][] awards4Box = new int[24][];
    public static Translator GoogleTranslator;
    public static int local;
    public static readonly SO INSTANCE = new SO();

    public void SetText(string text, TextMeshProUGUI label)
    {
        label.text = text;
    }

    /// <summary>
    /// One box per game level (0 to 23); every box draws from the same award list, in order.
    /// </summary>
    private static BoxInfo[] MakeBoxes()
    {
        AwardInfo[] awards = new AwardInfo[24];
        for (int i = 0; i < awards.Length; i++) awards[i] = new AwardInfo { title = "item " + (i + 1), itemId = i + 1 };
        BoxInfo[] all = new BoxInfo[24];
        for (int i = 0; i < all.Length; i++)
        {
            // Box i costs 100*(i+1), gives 50*(i+1) currency, and its tiket cycles from 0 to 9.
            // For example, box 11 costs 1200, gives 600 and has tiket 1.
            all[i] = new BoxInfo { counts = 10, currency = 50 * (i + 1), tiket = i % 10, cost = 100 * (i + 1), awards = awards };
        }
        return all;
    }

    public class BoxInfo
    {
        public int counts, currency, diamonds, tiket, cost;
        public AwardInfo[] awards;
    }

    public class AwardInfo
    {
        public string title;
        public int status;
        public int itemId;
    }

    public class Translator
    {
        public string Translate_ToDestLanguage(string text)
        {
            return text;
        }
    }
}
