using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using ValneTec.Forms;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class ClipboardHistoryTests
    {
        /// <summary>Lets the window messages and timers run long enough for the clipboard watcher to look.</summary>
        static void Pump() => Wait(800);

        static void Copy(string text)
        {
            // Clipboard.SetText throws on null or empty text, so every copied text must be
            // non-empty.
            Clipboard.SetText(text);
            Pump();
        }

        /// <summary>
        /// The combo box is 1-based. An empty combo box gives an empty array.
        /// </summary>
        static string[] Items(CommandBarComboBox cbx) => Enumerable.Range(1, cbx.ListCount).Select(i => cbx.get_List(i)).ToArray();

        [Fact]
        public void CopiedTextsAreListedNewestFirstAndPasteInsertsTheChosenOne()
        {
            // Text left on the clipboard would otherwise be listed as the first entry.
            Clipboard.Clear();
            using (var host = new Host())
            {
                Copy("x = 1");
                Copy("y = 2");
                var cbx = host.Field<CommandBarComboBox>("_cbxClipboardHistory");
                Assert.Equal(new[] { "y = 2", "x = 1" }, Items(cbx));
                Assert.Equal(new[] { "y = 2", "x = 1" }, host.Field<List<string>>("lstClipboardHistory"));

                host.Code = "Sub A()\n\nEnd Sub\n";
                host.Pane.SetSelection(2, 1, 2, 1);
                // Newest first, so entry 2 is the older "x = 1".
                cbx.ListIndex = 2;
                host.Field<CommandBarButton>("_buttonPasteFromClipboardHistory").Execute();
                // The pasted line is indented four spaces at the cursor's line.
                Assert.Equal("Sub A()\r\n    x = 1\r\n\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void PreviewShowsTheChosenEntryAndClearEmptiesClipboardListComboAndPreview()
        {
            Clipboard.Clear();
            using (var host = new Host())
            {
                Copy("x = 1");
                Copy("y = 2");
                var cbx = host.Field<CommandBarComboBox>("_cbxClipboardHistory");
                host.Field<CommandBarButton>("_buttonPreviewClipboard").Execute();
                var preview = host.Field<FrmClipboardPreview>("dlgClipboardPreview");
                TextBox text = (TextBox)preview.Controls.Find("txtPreview", true)[0];
                Assert.True(preview.Visible);
                Assert.Equal("y = 2", text.Text);
                cbx.ListIndex = 2;
                ((CommandBarControl)cbx).Execute();
                Assert.Equal("x = 1", text.Text);

                host.Field<CommandBarButton>("_buttonClipboardHistoryClear").Execute();
                Assert.False(Clipboard.ContainsText());
                Assert.Equal(0, cbx.ListCount);
                Assert.Empty(host.Field<List<string>>("lstClipboardHistory"));
                Assert.Equal("", text.Text);

                // After the clear, copying the same text again is a new entry.
                Pump();
                Copy("y = 2");
                Assert.Equal(new[] { "y = 2" }, Items(cbx));
            }
        }

        [Fact]
        public void ARepeatedCopyIsListedOnceAndALongCopyIsShortenedOnlyInTheCombo()
        {
            using (var host = new Host())
            {
                string longText = "a = \"" + new string('x', 50) + "\"" + Environment.NewLine + "b = \"" + new string('y', 50) + "\"";
                Copy(longText);
                Clipboard.Clear();
                // The watcher sees the clipboard empty between the two copies, and the same text
                // is still listed only once.
                Pump();
                Copy(longText);
                var cbx = host.Field<CommandBarComboBox>("_cbxClipboardHistory");
                // Each newline becomes two spaces, making 56 + 2 + 56 = 114 characters. The combo
                // box keeps the first 92 and appends " ...".
                Assert.Equal(new[] { longText.Replace(Environment.NewLine, "  ").Substring(0, 92) + " ..." }, Items(cbx));
                // The history list keeps the full text, newlines included.
                Assert.Equal(new[] { longText }, host.Field<List<string>>("lstClipboardHistory"));
            }
        }
    }
}
