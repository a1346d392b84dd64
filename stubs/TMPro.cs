// Stand-in for TextMeshPro (TMPro): a text label that keeps its text, colour and alignment.
namespace TMPro
{
    public enum TextAlignmentOptions { Center }

    public class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text = "";
        public TextAlignmentOptions alignment;
    }

    public class TextMeshProUGUI : TMP_Text { }
}
