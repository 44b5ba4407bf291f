using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
    /// <summary>
    /// The code preview of the builders: a RichTextBox that, after its text is set, colours VBA
    /// the way the editor does when CodeBeautify is called — keywords blue, comments green — and
    /// string literals dark red.
    /// </summary>
    public class CodeTextBox : RichTextBox
    {
        private static readonly Color KeywordColor = Color.FromArgb(0, 0, 128);
        private static readonly Color CommentColor = Color.FromArgb(0, 128, 0);
        private static readonly Color StringColor = Color.FromArgb(163, 21, 21);

        private static readonly string[] Keywords =
        {
            "And", "As", "Base", "Binary", "Boolean", "ByRef", "Byte", "ByVal", "Call", "Case", "Compare",
            "Const", "Currency", "Date", "Declare", "DefBool", "DefInt", "DefLng", "DefStr", "DefVar", "Dim",
            "Do", "Double", "Each", "Else", "ElseIf", "Empty", "End", "Enum", "Eqv", "Erase", "Error",
            "Event", "Exit", "Explicit", "False", "For", "Friend", "Function", "Get", "GoSub", "GoTo", "If",
            "Imp", "Implements", "In", "Integer", "Is", "Let", "Lib", "Like", "Long", "LongLong", "LongPtr",
            "Loop", "Me", "Mod", "New", "Next", "Not", "Nothing", "Null", "Object", "On", "Option",
            "Optional", "Or", "ParamArray", "Preserve", "Private", "Property", "PtrSafe", "Public",
            "RaiseEvent", "ReDim", "Resume", "Select", "Set", "Single", "Static", "Step", "Stop", "String",
            "Sub", "Then", "To", "True", "Type", "TypeOf", "Until", "Variant", "Wend", "While", "With",
            "WithEvents", "Xor",
        };

        private static readonly Regex KeywordRegex = new Regex("^(" + string.Join("|", Keywords) + ")$", RegexOptions.IgnoreCase);

        /// <summary>
        /// A string literal (quotes doubled inside, possibly unclosed at the line end), a comment
        /// from an apostrophe to the line end, or a word.
        /// </summary>
        private static readonly Regex TokenRegex = new Regex("(?<str>\"(?:[^\"\\n]|\"\")*\"?)|(?<cmt>'[^\\n]*)|(?<word>[A-Za-z_][A-Za-z0-9_]*)");

        public CodeTextBox()
        {
        }

        /// <summary>
        /// Colours the current text; the selection is kept.
        /// </summary>
        public void CodeBeautify()
        {
            int selStart = SelectionStart;
            int selLength = SelectionLength;
            string text = Text;

            SelectAll();
            SelectionColor = ForeColor;

            Match match = TokenRegex.Match(text);
            while (match.Success)
            {
                if (match.Groups["str"].Success)
                {
                    Colour(match.Index, match.Length, StringColor);
                }
                else if (match.Groups["cmt"].Success)
                {
                    Colour(match.Index, match.Length, CommentColor);
                }
                else if (string.Compare(match.Value, "Rem", true) == 0 && IsLineStart(text, match.Index))
                {
                    // "Rem" at the start of a line comments out the rest of it.
                    int end = text.IndexOf('\n', match.Index);
                    if (end < 0) end = text.Length;
                    Colour(match.Index, end - match.Index, CommentColor);
                    match = TokenRegex.Match(text, end);
                    continue;
                }
                else if (KeywordRegex.IsMatch(match.Value))
                {
                    Colour(match.Index, match.Length, KeywordColor);
                }
                match = match.NextMatch();
            }

            Select(selStart, selLength);
        }

        private void Colour(int start, int length, Color color)
        {
            Select(start, length);
            SelectionColor = color;
        }

        private static bool IsLineStart(string text, int index)
        {
            for (int i = index - 1; i >= 0 && text[i] != '\n'; i--)
            {
                if (!char.IsWhiteSpace(text[i])) return false;
            }
            return true;
        }
    }
}
