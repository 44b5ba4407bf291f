/*
 * Exercises the add-in's UserForm tools by driving them as a user would: clicking toolbar buttons,
 * editing grid cells and executing command bar controls. Each test then checks the designer's
 * controls and the form's module text. Every test owns a Host for its whole body, and the
 * statically imported Get, Call, Field and Answer helpers reach private members and collect the
 * messages an action raised. Forms come either from NewForm, which adds an MSForm to the active
 * project, or from the builder dialog.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop.Forms;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Forms;
using ValneTec.UserCtrl;
using ValneTec.Utils;
using Xunit;
using ComboBox = System.Windows.Forms.ComboBox;
using Control = Microsoft.Vbe.Interop.Forms.Control;
using TextBox = System.Windows.Forms.TextBox;
using Event = ValneTec.Utils.UserFormControlEventManager.UserFormControlEvent;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    /// <summary>The UserForm builder, the TabIndex Order window, Copy/Paste Special and the Events popup.</summary>
    public class UserFormTests
    {
        /// <summary>
        /// Looks up the named ToolStripButton on the given control and raises its Click, so the
        /// tool's handler runs exactly as from a mouse click.
        /// </summary>
        static void Click(object o, string button) => Get<ToolStripButton>(o, button).PerformClick();

        /// <summary>A new UserForm in the editor, holding the given controls, and selected.</summary>
        static VBComponent NewForm(Host host, string name, params string[] types)
        {
            // Each type is added by its ProgID, so "Label" becomes "Forms.Label.1", and the
            // designer names them Label1, TextBox1 and so on, which the tests rely on.
            VBComponent form = host.Vbe.ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_MSForm);
            form.Name = name;
            foreach (string type in types)
                ((UserForm)form.Designer).Controls.Add("Forms." + type + ".1");
            return form;
        }

        /// <summary>
        /// The cast to the MSForms Control exposes Top, Left, TabIndex and InSelection, which the
        /// tests read and set directly.
        /// </summary>
        static Control Ctl(VBComponent form, string name) => (Control)((UserForm)form.Designer).Controls.Item(name);

        /// <summary>
        /// An empty module returns "" without calling get_Lines; otherwise every line from 1 to
        /// CountOfLines is returned as one string joined by CRLF.
        /// </summary>
        static string Code(VBComponent c) => c.CodeModule.CountOfLines == 0 ? "" : c.CodeModule.get_Lines(1, c.CodeModule.CountOfLines);

        // The builder's grid, as the user fills it: a click on the name cell of the new row adds a
        // row, its type is picked in the type combo, and a cell is typed into.
        static void AddRow(DataGridView grid, string type)
        {
            // OnCellClick is protected, so it is invoked by reflection on the name cell of the
            // last row, the grid's new-row placeholder; the builder's handler turns that click
            // into a real row, leaving the placeholder last, so the added row is at Count - 2 (an
            // empty grid goes from 1 row to 2, and the new row is row 0).
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.Rows.Count - 1) });
            // Column 1 holds the type combo; its editing control only exists between BeginEdit and
            // EndEdit.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 2].Cells[1];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedItem = type;
            grid.EndEdit();
        }

        static void Type(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // BeginEdit is skipped when the cell is already being edited; EndEdit then commits the
            // text, which is when the builder's name checks run and may revert the value.
            if (!grid.CurrentCell.IsInEditMode) grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        static FrmUserFormBuilder OpenBuilder(Host host, out DataGridView grid)
        {
            // Calls the add-in's menu handler by name, then reads the dialog it opened from a
            // private field.
            host.Call("UserFormBuilderClick");
            var dlg = host.Field<FrmUserFormBuilder>("dlgUserFormBuilder");
            grid = Get<DataGridView>(dlg, "dgvControls");
            return dlg;
        }

        [Fact]
        public void TheUserFormBuilderPreviewsTheDesignAndAddsTheFormWithItsControlsAndCode()
        {
            using (var host = new Host())
            {
                var dlg = OpenBuilder(host, out var grid);
                AddRow(grid, "Label");
                AddRow(grid, "TextBox");
                AddRow(grid, "CommandButton");
                // Column 2 becomes the Label's caption, column 3 the TextBox's initial Value, and
                // column 5 the variable name assigned in btnOk_Click.
                Type(grid, 0, 2, "Name:");
                Type(grid, 1, 3, "abc");
                Type(grid, 1, 5, "strName");
                // Moving to the CommandButton row makes the colour pickers below apply to
                // CommandButton1.
                grid.CurrentCell = grid.Rows[2].Cells[0];
                Get<ColorPicker>(dlg, "cpCtrlBackColor").Color = System.Drawing.Color.Navy;
                Get<ColorPicker>(dlg, "cpCtrlHoverColor").Color = System.Drawing.Color.Red;
                var fonts = Get<FontComboBox>(dlg, "cbxFontName");
                // The font list fills asynchronously, so messages are pumped for up to 100 × 20 ms
                // = 2 s until it has items.
                for (int i = 0; i < 100 && fonts.Items.Count == 0; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                fonts.SelectedItem = "DejaVu Sans";

                var preview = Get<FrmPreviewUserForm>(dlg, "dlgPreviewUserForm");
                Assert.True(preview.Visible);
                var shown = Get<Panel>(preview, "pnlMain").Controls.Cast<System.Windows.Forms.Control>();
                // The preview also shows the Ok and Cancel buttons the builder adds; names are
                // sorted so panel order does not matter.
                Assert.Equal(new[] { "btnCancel", "btnOk", "CommandButton1", "Label1", "TextBox1" }, shown.Select(c => c.Name).OrderBy(n => n));
                Assert.Equal("Name:", shown.First(c => c.Name == "Label1").Text);
                Assert.Equal("DejaVu Sans", shown.First(c => c.Name == "TextBox1").Font.Name);

                Get<Button>(dlg, "btnCreate").PerformClick();

                VBComponent form = host.Vbe.ActiveVBProject.VBComponents.Item("UserForm1");
                Assert.Equal(vbext_ComponentType.vbext_ct_MSForm, form.Type);
                Assert.False(dlg.Visible);
                var designer = (UserForm)form.Designer;
                // The designer keeps grid order, with btnOk and btnCancel added after the grid's
                // controls.
                Assert.Equal(new[] { "Label1", "TextBox1", "CommandButton1", "btnOk", "btnCancel" }, designer.Controls.Cast<Control>().Select(c => c.Name));
                // Auto height: the controls are stacked, each below the last, and the buttons below them all.
                Assert.Equal(new float[] { 12, 42, 72, 116, 116 }, designer.Controls.Cast<Control>().Select(c => c.Top));
                dynamic label = Ctl(form, "Label1"), text = Ctl(form, "TextBox1"), ok = Ctl(form, "btnOk");
                Assert.Equal("Name:", label.Caption);
                Assert.Equal("abc", text.Value);
                Assert.Equal("DejaVu Sans", text.Font.Name);
                Assert.Equal("Ok", ok.Caption);
                string code = Code(form);
                Assert.StartsWith("Option Explicit", code);
                Assert.Contains("    TextBox1.Value = \"abc\"\r\nEnd Sub", code);
                Assert.Contains("Private Sub btnOk_Click()\r\n    Dim strName As String\r\n    ' Set Values:\r\n    strName = TextBox1.Value", code);
                Assert.Contains("Private Sub btnCancel_Click()", code);
                Assert.Contains("Private Sub CommandButton1_Click()\r\nEnd Sub", code);
                // MSForms colours are OLE colours, so Navy (RGB 0,0,128) is stored as 128 × 65536
                // = 8388608.
                Assert.Equal(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Navy), (int)((dynamic)Ctl(form, "CommandButton1")).BackColor);
                // The hover colour Red becomes OLE 255; the button's MouseMove sets it and
                // UserForm_MouseMove restores 8388608, the Navy back colour.
                Assert.Contains("Private Sub CommandButton1_MouseMove(ByVal Button As Integer, ByVal Shift As Integer, ByVal X As Single, ByVal Y As Single)\r\n    CommandButton1.BackColor = 255\r\nEnd Sub", code);
                Assert.EndsWith("Private Sub UserForm_MouseMove(ByVal Button As Integer, ByVal Shift As Integer, ByVal X As Single, ByVal Y As Single)\r\n    CommandButton1.BackColor = 8388608\r\nEnd Sub", code);
            }
        }

        [Fact]
        public void TheBuilderRefusesAFormNameInUseAndRevertsInvalidOrDuplicateControlNames()
        {
            using (var host = new Host())
            {
                NewForm(host, "UserForm1");
                var dlg = OpenBuilder(host, out var grid);
                // UserForm1 already exists, so the suggested name moves on to UserForm2.
                Assert.Equal("UserForm2", Get<TextBox>(dlg, "txtFormName").Text);

                AddRow(grid, "Label");
                AddRow(grid, "Label");
                // A name starting with a digit is refused with one message, and the cell returns
                // to its previous value.
                Assert.StartsWith("Invalid control name.", Host.Answer(() => Type(grid, 1, 0, "2nd")).Single());
                Assert.Equal("Label2", grid.Rows[1].Cells[0].Value);
                // "label1" clashes with Label1 although the case differs, so the duplicate check
                // ignores case.
                Assert.StartsWith("Exists duplicate names", Host.Answer(() => Type(grid, 1, 0, "label1")).Single());
                Assert.Equal("Label2", grid.Rows[1].Cells[0].Value);

                // The preview already answers as the name is typed; Create refuses it.
                Assert.StartsWith("Name Conflicts With Existing Macro", Host.Answer(() => Get<TextBox>(dlg, "txtFormName").Text = "userform1").Single());
                Assert.StartsWith("Name Conflicts With Existing Macro", Host.Answer(() => Get<Button>(dlg, "btnCreate").PerformClick()).Single());
                // Only the form made by NewForm exists, so the refused Create added nothing.
                Assert.Equal(1, host.Vbe.ActiveVBProject.VBComponents.Cast<VBComponent>().Count(c => c.Type == vbext_ComponentType.vbext_ct_MSForm));
            }
        }

        [Fact]
        public void TheTabIndexWindowOrdersTheControlsByPlaceAndMovesOneUpOrDown()
        {
            using (var host = new Host())
            {
                VBComponent form = NewForm(host, "UserForm1", "Label", "TextBox", "CommandButton");
                // Label1 is placed lowest, and TextBox1 and CommandButton1 share a row, with the
                // button further right.
                Ctl(form, "Label1").Top = 60;
                Ctl(form, "TextBox1").Top = 30;
                Ctl(form, "CommandButton1").Top = 30;
                Ctl(form, "CommandButton1").Left = 100;

                object window = null;
                // The returned window object is the hosted user control; SetConnect and
                // SetUserForm give it the add-in and the form whose controls fill lvCtrl.
                host.Vbe.Windows.CreateToolWindow(host.Field<AddIn>("_AddIn"), "ValneTec.UserCtrl.UserControlTabOrder", "TabIndex Order", "29D9A1CC-D899-4E96-89FC-1A87BFC1F223", ref window).Visible = true;
                var tabOrder = (UserControlTabOrder)window;
                tabOrder.SetConnect(host.Connect);
                tabOrder.SetUserForm(host.Vbe.SelectedVBComponent);
                var list = Get<ListView>(tabOrder, "lvCtrl");
                // Before Auto, the list keeps the order in which the controls were added.
                Assert.Equal(new[] { "Label1", "TextBox1", "CommandButton1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Auto orders by Top, then Left: TextBox1 (top 30, left of the button) gets 0,
                // CommandButton1 (top 30, left 100) gets 1, and Label1 (top 60) gets 2.
                Click(tabOrder, "tsbAuto");
                Assert.Equal(new short[] { 2, 0, 1 }, new[] { "Label1", "TextBox1", "CommandButton1" }.Select(n => Ctl(form, n).TabIndex));
                Assert.Equal(new[] { "TextBox1", "CommandButton1", "Label1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // With the last item selected there is nothing below it, so Down is disabled.
                list.Items[2].Selected = true;
                Assert.False(Get<ToolStripButton>(tabOrder, "tsbDown").Enabled);
                // Up swaps the selected control with the one above and rewrites both TabIndex
                // values; the moved control stays selected in the designer.
                Click(tabOrder, "tsbUp");
                Assert.Equal(new[] { "TextBox1", "Label1", "CommandButton1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new short[] { 1, 0, 2 }, new[] { "Label1", "TextBox1", "CommandButton1" }.Select(n => Ctl(form, n).TabIndex));
                Assert.True(Ctl(form, "Label1").InSelection);

                // Two controls in the same place are ordered by name.
                Ctl(form, "CommandButton1").Left = Ctl(form, "TextBox1").Left;
                Click(tabOrder, "tsbAuto");
                // With Top and Left equal, CommandButton1 sorts before TextBox1 by name, so the
                // button gets 0 and the TextBox 1; Label1 stays last at 2.
                Assert.Equal(new short[] { 2, 1, 0 }, new[] { "Label1", "TextBox1", "CommandButton1" }.Select(n => Ctl(form, n).TabIndex));
            }
        }

        [Fact]
        public void CopySpecialAndPasteSpecialCopyControlsWithTheirEventCode()
        {
            using (var host = new Host())
            {
                VBComponent source = NewForm(host, "UserForm1", "TextBox", "CommandButton", "Label");
                source.CodeModule.AddFromString("Option Explicit\r\n\r\nPrivate Sub CommandButton1_Click()\r\n    MsgBox TextBox1.Text\r\nEnd Sub\r\n\r\n" +
                    "Private Sub TextBox1_Change()\r\n    Label1.Caption = TextBox1.Text\r\nEnd Sub\r\n\r\nPrivate Sub Label1_Click()\r\nEnd Sub\r\n");
                // Only TextBox1 and CommandButton1 are selected, so Label1 and its Label1_Click
                // are not copied.
                Ctl(source, "TextBox1").InSelection = true;
                Ctl(source, "CommandButton1").InSelection = true;
                host.Control("MSForms Control Group", "Copy Special").Execute();

                VBComponent target = NewForm(host, "UserForm2", "Label");
                host.Control("MSForms", "Paste Special").Execute();
                // Pasted controls keep their names and follow the target's existing Label1.
                Assert.Equal(new[] { "Label1", "TextBox1", "CommandButton1" }, ((UserForm)target.Designer).Controls.Cast<Control>().Select(c => c.Name));
                // Only the handlers of the copied controls arrive; Label1_Click and Option
                // Explicit do not.
                Assert.Equal("Private Sub CommandButton1_Click()\r\n    MsgBox TextBox1.Text\r\nEnd Sub\r\n\r\nPrivate Sub TextBox1_Change()\r\n    Label1.Caption = TextBox1.Text\r\nEnd Sub",
                    Code(target).Trim());

                // A second paste would clash with the names now on the form: it is refused.
                var answers = Host.Answer(() => host.Control("MSForms", "Paste Special").Execute());
                // The refusal lists every clashing name on its own indented line; "\n" is replaced
                // so the text matches the platform's newline.
                Assert.Equal(new[] { "The following controls exist in the destination UserForm\n\n   TextBox1\n   CommandButton1".Replace("\n", Environment.NewLine) }, answers);
                // The refused paste added no controls.
                Assert.Equal(3, ((UserForm)target.Designer).Controls.Count);
            }
        }

        [Fact]
        public void TheEventsPopupOffersTheControlsEventsAndAddsAStubOnceThenJumpsToIt()
        {
            using (var host = new Host())
            {
                VBComponent form = NewForm(host, "UserForm1", "TextBox", "CommandButton");
                // The popup follows the designer's selection: the events of the one control selected.
                Ctl(form, "TextBox1").InSelection = true;
                // With only TextBox1 selected, the popup shows that control's events, such as
                // Change.
                host.Call("UpdateUserFormEvent");
                Assert.True(host.Field<CommandBarPopup>("_popupREvent").Controls.Cast<CommandBarControl>().First(c => c.Caption == "Change").Visible);
                Ctl(form, "CommandButton1").InSelection = true;
                host.Call("UpdateUserFormEvent");
                // With two controls selected, the popup is hidden.
                Assert.False(host.Field<CommandBarPopup>("_popupREvent").Visible);
                Ctl(form, "TextBox1").InSelection = false;
                host.Call("UpdateUserFormEvent");

                var popup = host.Field<CommandBarPopup>("_popupREvent");
                // After TextBox1 is deselected, CommandButton1 is the only selection, so Click
                // shows and Change, a TextBox event, is hidden.
                Assert.True(popup.Visible);
                var items = popup.Controls.Cast<CommandBarControl>().ToList();
                Assert.True(items.First(c => c.Caption == "Click").Visible);
                Assert.False(items.First(c => c.Caption == "Change").Visible);
                // Three updates still leave a single Events item on the control's context menu.
                Assert.Single(host.Vbe.CommandBars["MSForms Control"].Controls.Cast<CommandBarControl>(), c => c.Caption == "Events");

                // What the Click item's handler does once the licence check has passed.
                var ev = (Event)Convert.ToInt32(items.First(c => c.Caption == "Click").Tag);
                var type = UserFormControlEventManager.UserFormControlType.CommandButton;
                CodePane pane = form.CodeModule.CodePane;
                form.CodeModule.AddFromString("Option Explicit");
                host.Call("AddEventToCodePane", pane, "CommandButton1", type, ev);
                Assert.Equal("Option Explicit\r\n\r\nSub CommandButton1_Click()\r\n\r\nEnd Sub", Code(form));
                pane.GetSelection(out int line, out _, out _, out _);
                Assert.Equal(4, line);

                pane.SetSelection(1, 1, 1, 1);
                host.Call("AddEventToCodePane", pane, "CommandButton1", type, ev);
                Assert.Equal("Option Explicit\r\n\r\nSub CommandButton1_Click()\r\n\r\nEnd Sub", Code(form));
                pane.GetSelection(out line, out _, out _, out _);
                Assert.Equal(4, line);

                host.Call("AddEventToCodePane", pane, "CommandButton1", type, Event.KeyDown);
                // Each event gets its own parameter list; KeyDown takes an MSForms.ReturnInteger
                // KeyCode and a Shift.
                Assert.EndsWith("End Sub\r\n\r\nSub CommandButton1_KeyDown(ByVal KeyCode As MSForms.ReturnInteger, ByVal Shift As Integer)\r\n\r\nEnd Sub", Code(form));
            }
        }
    }
}
