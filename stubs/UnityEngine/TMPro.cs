// Stand-in for TextMeshPro (not the package itself): labels that hold their text and style.
using System.Text.RegularExpressions;
using UnityEngine.UI;

namespace TMPro
{
    public enum FontStyles
    {
        Normal = 0,
        Bold = 1
    }

    public enum TextAlignmentOptions
    {
        Left = 0x201,
        Center = 0x202,
        Right = 0x204
    }

    public class TMP_Text : Graphic
    {
        public string text = "";
        public FontStyles fontStyle;
        public float fontSize = 36;
        public TextAlignmentOptions alignment = TextAlignmentOptions.Left;

        // The width the text needs at its font size: half the font size for each visible
        // character of its widest line, rich-text tags left out.
        public float preferredWidth
        {
            get
            {
                float widest = 0;
                foreach (string line in Regex.Replace(text ?? "", "<[^>]*>", "").Split('\n'))
                {
                    widest = System.Math.Max(widest, line.Length * fontSize * 0.5f);
                }
                return widest;
            }
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }
}
