using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValneTec.Forms;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class FormatStringBuilderTests
    {
        const string Proc = "Sub A()\n    Dim n As Long\n    Dim s As String\n    MsgBox\n\nEnd Sub\n";

        /// <summary>Opens the string builder as its button does once the licence check passed.</summary>
        static FrmStringBuilder OpenStringBuilder(Host host, bool newLine)
        {
            var dlg = new FrmStringBuilder();
            typeof(Connect).GetField("dlgStringBuilder", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host.Connect, dlg);
            dlg.ShowModeless(host.Connect, host.Pane, newLine);
            return dlg;
        }

        /// <summary>Puts variable at the end of the string, as Insert Variable does.</summary>
        static void InsertVariable(FrmStringBuilder dlg, string variable)
        {
            var text = Get<TextBox>(dlg, "txtStrings");
            text.SelectionStart = text.TextLength;
            Get<ComboBox>(dlg, "cbxVariable").SelectedItem = variable;
            Get<Button>(dlg, "btnInsertVariable").PerformClick();
        }

        /// <summary>Runs action; when the format builder shows as a dialog, picks format in it and clicks OK.</summary>
        static void WithFormatDialog(Host host, string format, Action action)
        {
            bool clicked = false, stuck = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var fmt = host.Field<FrmFormatBuilder>("dlgFormatBuilder");
                if (fmt == null || !fmt.Modal) return;
                if (clicked)
                {
                    // OK hides the dialog at once, but it stays Modal until its own loop runs again: later
                    // when this tick comes from a handler nested in that loop (the add-in's start-up timer
                    // warms up the loops form with DoEvents, and fires in whichever loop runs first).
                    if (!fmt.Visible) return;
                    // OK did not close the dialog.
                    stuck = true;
                    fmt.DialogResult = DialogResult.Cancel;
                    return;
                }
                clicked = true;
                Get<ListBox>(fmt, "lstFormats").SelectedItem = format;
                Get<Button>(fmt, "btnOK").PerformClick();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
            Assert.False(stuck, "OK did not close the format dialog");
        }

        [Fact]
        public void FormatBuilderInsertsTheFormatCallAtTheCursor()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\n    s = \nEnd Sub\n";
                host.Pane.SetSelection(2, 9, 2, 9);
                host.Call("FormatsClick");
                var dlg = host.Field<FrmFormatBuilder>("dlgFormatBuilder");
                Get<TextBox>(dlg, "txtExpression").Text = "Date";
                Get<ListBox>(dlg, "lstFormats").SelectedItem = "yyyy-mm-dd";
                Get<Button>(dlg, "btnInsert").PerformClick();

                Assert.Equal(new[] { "Sub A()", "s = Format(Date,\"yyyy-mm-dd\")", "End Sub" },
                    host.Code.TrimEnd().Split(new[] { "\r\n" }, StringSplitOptions.None).Select(l => l.TrimEnd()));
            }
        }

        [Fact]
        public void StringBuilderWritesTheBuiltStringIntoTheProcedureAndEditsASpansFormat()
        {
            using (var host = new Host())
            {
                host.Code = Proc;
                host.Call("FormatsClick");   // the format builder was used on its own before
                var dlg = OpenStringBuilder(host, true);
                var text = Get<TextBox>(dlg, "txtStrings");
                text.Text = "Name: ";
                InsertVariable(dlg, "s");
                text.Text += ", count: ";
                WithFormatDialog(host, "0.00", () => InsertVariable(dlg, "n"));
                Assert.Equal("Name: [s], count: [n,\"0.00\"]", text.Text);

                // The caret inside the number span, then Edit Format changes that span's format.
                text.SelectionStart = text.Text.IndexOf("[n") + 1;
                WithFormatDialog(host, "#,##0", () => Get<Button>(dlg, "btnEditFormat").PerformClick());
                Assert.Equal("Name: [s], count: [n,\"#,##0\"]", text.Text);

                Get<Button>(dlg, "btnAddCode").PerformClick();
                Assert.Equal("Sub A()\r\n    Dim n As Long\r\n    Dim s As String\r\n    MsgBox\r\n" +
                    "    Dim str As String\r\n    str = \"Name: \" & s & \", count: \" & Format(n, \"#,##0\")\r\n\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void StringBuilderSplicesIntoTheClickedLineAndCancellingTheFormatLeavesTheNumberBare()
        {
            using (var host = new Host())
            {
                host.Code = Proc;
                var dlg = OpenStringBuilder(host, true);
                var text = Get<TextBox>(dlg, "txtStrings");
                text.Text = "Total ";
                // The format dialog is closed without OK: the number goes in without a format.
                var seen = Host.Answer(() => InsertVariable(dlg, "n"));
                Assert.Equal(new[] { "Format Builder" }, seen);
                Assert.Equal("Total [n]", text.Text);

                // A click at the end of "    MsgBox" in the procedure shown: the string goes there.
                Get<CheckBox>(dlg, "chkLocation").Checked = true;
                var proc = Get<RichTextBox>(dlg, "txtOrgProc");
                proc.SelectionStart = proc.Text.IndexOf("MsgBox") + "MsgBox".Length;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(proc, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                Assert.False(Get<CheckBox>(dlg, "chkNewVariable").Checked);

                Get<Button>(dlg, "btnAddCode").PerformClick();
                Assert.Equal("Sub A()\r\n    Dim n As Long\r\n    Dim s As String\r\n    MsgBox \"Total \" & n\r\n\r\nEnd Sub", host.Code.TrimEnd());
            }
        }
    }
}
