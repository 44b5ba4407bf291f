/*
 * Checks the message-box builder dialog on each of its tabs: message box, input box, select box
 * and file dialogs. Open writes an empty Sub A with a blank middle line, puts the cursor on that
 * line and calls MessageBoxClick with the tab, file type and multi-select flag. It then returns
 * the dialog from dlgMsgboxBuilder. Each test fills the tab's controls, presses Insert and
 * compares either the code pane or, for select boxes, the UserForm added to the VBA project. The
 * sheet save test opens the dialog through SheetSelectBox instead of Open.
 */
using System.Linq;
using System.Windows.Forms;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Forms;
using ValneTec.UserCtrl;
using ValneTec.Utils;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class MsgBoxBuilderTests
    {
        /// <summary>Opens the builder on a tab, as its button does once the licence check passed, with the cursor in Sub A.</summary>
        static FrmMsgBoxBuilder Open(Host host, int tab, int fileType = -1, bool multi = false)
        {
            // Every call rewrites the whole pane, so a test that opens the dialog several times
            // starts each pass from the same code.
            host.Code = "Sub A()\n\nEnd Sub\n";
            host.Pane.SetSelection(2, 1, 2, 1);
            // The tests use tab 0 for the message box, 1 for the input box, 2 for the select box
            // and 3 for file dialogs; fileType and multi matter only on tab 3.
            host.Call("MessageBoxClick", tab, fileType, multi);
            return host.Field<FrmMsgBoxBuilder>("dlgMsgboxBuilder");
        }

        /// <summary>
        /// CRLF and LF are made the same and trailing spaces are cut, so the expected arrays can be
        /// written without padding.
        /// </summary>
        static string[] Lines(Host host) => host.Code.Replace("\r\n", "\n").Split('\n').Select(l => l.TrimEnd()).ToArray();

        [Fact]
        public void MessageBoxBuilderInsertsMsgBoxWithACaseForEachButtonAndPreviewsIt()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 0);
                Get<TextBox>(dlg, "txtMsgBoxTitle").Text = "Confirm";
                Get<TextBox>(dlg, "txtMsgBoxText").Text = "Go on?";
                // With Yes/No chosen, the preview shows two buttons and the code gets one Case for
                // each.
                Get<RadioButton>(dlg, "radYesNo").PerformClick();

                var preview = Get<MsgBoxPreview>(dlg, "msgboxPreview");
                Assert.Equal("Confirm", Get<Label>(preview, "lblTitle").Text);
                Assert.Equal("Go on?", Get<Label>(preview, "lblPrompt").Text);
                // Only visible preview buttons are counted, so the hidden third button is left out
                // of the comparison.
                Assert.Equal(new[] { "&Yes", "&No" }, new[] { "btn1", "btn2", "btn3" }.Select(b => Get<Button>(preview, b)).Where(b => b.Visible).Select(b => b.Text));

                Get<Button>(dlg, "btnInsert").PerformClick();
                // No icon button was pressed, yet the call carries vbInformation. Take(11) stops
                // at Sub A's End Sub, so anything after it is not compared.
                Assert.Equal(new[] { "Sub A()", "    Dim answer As Integer", "",
                    "    answer = MsgBox(\"Go on?\", vbInformation + vbYesNo, \"Confirm\")", "",
                    "    Select Case answer", "        Case vbYes", "        Case vbNo", "    End Select", "", "End Sub" }, Lines(host).Take(11));
            }
        }

        [Fact]
        public void MessageBoxBuilderDoublesQuotesJoinsPromptLinesLeavesOutAnEmptyTitleAndNamesTheDefaultButton()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 0);
                // An empty title drops the third MsgBox argument, and the preview shows "Microsoft
                // Excel" in its place.
                Get<TextBox>(dlg, "txtMsgBoxTitle").Text = "";
                Get<TextBox>(dlg, "txtMsgBoxText").Text = "Say \"hi\"\r\nbye";
                // The return variable's name replaces "answer" in both the Dim and the assignment.
                Get<TextBox>(dlg, "txtMessageBoxReturnValue").Text = "ret";
                // The question icon turns into vbQuestion in the style argument.
                Get<Button>(dlg, "btnQuestion").PerformClick();
                // Cancel of Yes/No/Cancel: picking it switches the button set and makes it the third default.
                Get<Button>(dlg, "btnCancelAtYesNoCancel").PerformClick();

                Assert.Equal("Microsoft Excel", Get<Label>(Get<MsgBoxPreview>(dlg, "msgboxPreview"), "lblTitle").Text);
                Get<Button>(dlg, "btnInsert").PerformClick();
                string code = host.Code;
                Assert.Contains("    Dim ret As Integer", code);
                // Embedded quotes are doubled, and the prompt's two lines are joined with
                // vbNewLine and a VBA line continuation before "bye". The default third button
                // adds vbDefaultButton3.
                Assert.Contains("    ret = MsgBox(\"Say \"\"hi\"\"\" + vbNewLine +  _\r\n      \"bye\", vbQuestion + vbYesNoCancel + vbDefaultButton3)", code);
                // The Yes/No/Cancel set gives three Case branches, the last one for vbCancel.
                Assert.Contains("        Case vbYes\r\n        Case vbNo\r\n        Case vbCancel\r\n    End Select", code);
            }
        }

        [Fact]
        public void InputBoxBuilderInsertsApplicationInputBoxOfTheChosenType()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 1);
                Get<TextBox>(dlg, "txtInputBoxTitle").Text = "Ask";
                Get<TextBox>(dlg, "txtInputBoxText").Text = "How many?";
                // The number type gives Type:=1 and a Double variable, and a comment line names
                // the type.
                Get<RadioButton>(dlg, "radNumber").PerformClick();
                Get<Button>(dlg, "btnInsert").PerformClick();

                // The empty string argument is the default value; Take(7) stops at End Sub.
                Assert.Equal(new[] { "Sub A()", "    Dim answer As Double", "", "    ' Type:1 - Number",
                    "    answer = Application.InputBox(\"How many?\", \"Ask\", \"\", Type:=1)", "", "End Sub" }, Lines(host).Take(7));
            }
        }

        [Fact]
        public void FileDialogButtonsInsertTheirFileDialogBlock()
        {
            using (var host = new Host())
            {
                // The arguments of Select File, Select Folder, Select Files and Save As (Connect.ToolbarButtonHandlers.cs).
                var cases = new[] {
                    (type: 0, multi: false, dialog: "msoFileDialogFilePicker", extra: ".AllowMultiSelect = False"),
                    (type: 1, multi: false, dialog: "msoFileDialogFolderPicker", extra: ".ButtonName = \"\""),
                    (type: 2, multi: true, dialog: "msoFileDialogOpen", extra: ".AllowMultiSelect = True"),
                    (type: 3, multi: false, dialog: "msoFileDialogSaveAs", extra: ".ButtonName = \"\"") };
                // All four cases share one host, and Open rewrites the pane each time, so one
                // case's insert cannot meet the next case's asserts.
                foreach (var c in cases)
                {
                    // Tab 3 with the case's file type and multi flag picks the FileDialog constant
                    // in the expected With line.
                    var dlg = Open(host, 3, c.type, c.multi);
                    Get<TextBox>(dlg, "txtFileDialogBoxTitle").Text = "Pick";
                    Get<Button>(dlg, "btnInsert").PerformClick();
                    string code = host.Code;
                    // Each block begins the same way: a FilePath variable, a blank line, then the
                    // With on the chosen dialog with the typed title.
                    Assert.Contains("    Dim FilePath As String\r\n    \r\n    With Application.FileDialog(" + c.dialog + ")\r\n        .Title = \"Pick\"\r\n", code);
                    // The extra line differs by type: a multi-select setting for the pickers and
                    // an empty ButtonName for the folder picker and Save As.
                    Assert.Contains("        " + c.extra + "\r\n", code);
                    // Save As has no multiple selection.
                    Assert.Equal(c.type != 3, code.Contains(".AllowMultiSelect"));
                    // Every type ends the same way: Show, then the first selected item goes into
                    // FilePath only when at least one was chosen.
                    Assert.Contains("        .Show\r\n        \r\n        If .SelectedItems.Count > 0 Then\r\n            FilePath = .SelectedItems(1)\r\n        End If\r\n    End With", code);
                }
            }
        }

        [Fact]
        public void SelectBoxBuilderAddsAUserFormWithPromptListAndButtonsAndItsCode()
        {
            using (var host = new Host())
            {
                var dlg = Open(host, 2);
                // A comma-separated list is split into its items: "a,b" gives a and b.
                Get<RadioButton>(dlg, "optCommaSeparatedList").Checked = true;
                Get<TextBox>(dlg, "txtCommaSeparatedList").Text = "a,b";
                // "b" becomes the default item, which the form's code selects when the list is
                // filled.
                Get<ComboBox>(dlg, "cbxDefault1").Text = "b";
                // The preview list already shows both items before Insert is pressed.
                Assert.Equal(new object[] { "a", "b" }, Get<ListBox>(Get<SelectBoxPreview>(dlg, "selectboxPreview"), "lstItem").Items.Cast<object>());
                // Insert adds a UserForm component, which the test then looks up by the name
                // UserForm1.
                Get<Button>(dlg, "btnInsert").PerformClick();

                // The title and the prompt were left empty: the form gets the code's defaults.
                VBComponent form = host.Vbe.ActiveVBProject.VBComponents.Item("UserForm1");
                Assert.Equal(vbext_ComponentType.vbext_ct_MSForm, form.Type);
                Assert.Equal("Select Item", form.Properties.Item("Caption").Value);
                dynamic controls = ((dynamic)form.Designer).Controls;
                Assert.Equal("Prompt", controls.Item("lblPrompt").Caption);
                // In MSForms, MultiSelect 0 is single selection, so only one item can be chosen.
                Assert.Equal(0, controls.Item("lstItem").MultiSelect);
                Assert.Equal("OK", controls.Item("btnOK").Caption);
                Assert.Equal("Cancel", controls.Item("btnCancel").Caption);
                CodeModule code = form.CodeModule;
                // The list is filled from the values, the default is preselected, OK leaves the choice for the caller.
                string text = code.get_Lines(1, code.CountOfLines);
                Assert.Contains("Private Sub UserForm_Initialize()\r\n    Dim item As Variant\r\n    For Each item In Array(\"a\", \"b\")\r\n        lstItem.AddItem item\r\n"
                    + "        If item = \"b\" Then\r\n            lstItem.Selected(lstItem.ListCount - 1) = True\r\n", text);
                Assert.Contains("Private Sub btnOK_Click()\r\n    Me.Hide\r\nEnd Sub", text);
                Assert.Contains("Private Sub btnCancel_Click()", text);
                // The dialog hides itself after a successful insert.
                Assert.False(dlg.Visible);
            }
        }

        [Fact]
        public void SheetSelectBoxForASaveActionAllowsSeveralSheetsAndAppendsTheSaveMacro()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\nEnd Sub\n";
                // The sheet save-as-PDF value makes the dialog build a form that lists sheets and
                // saves the chosen ones.
                host.Call("SheetSelectBox", (int)Enum_Actions_Sheet_ForSelectBox.SaveAsPDF);
                var dlg = host.Field<FrmMsgBoxBuilder>("dlgMsgboxBuilder");
                // Only the prompt is set; the test reads it back below as the form's lblPrompt
                // caption.
                Get<TextBox>(dlg, "txtSelectBoxText").Text = "Sheets to save";
                Get<Button>(dlg, "btnInsert").PerformClick();

                VBComponent form = host.Vbe.ActiveVBProject.VBComponents.Item("UserForm1");
                dynamic controls = ((dynamic)form.Designer).Controls;
                Assert.Equal("Sheets to save", controls.Item("lblPrompt").Caption);
                // MultiSelect 2 is the extended mode, so several sheets can be picked at once.
                Assert.Equal(2, controls.Item("lstItem").MultiSelect);
                CodeModule code = form.CodeModule;
                // Every sheet is listed; OK saves each chosen sheet through the SaveSheet appended after the form code.
                string text = code.get_Lines(1, code.CountOfLines);
                Assert.Contains("    For Each ws In Worksheets\r\n        lstItem.AddItem ws.Name\r\n", text);
                // OK walks the list, and for each selected entry looks up the sheet by name and
                // passes it to SaveSheet.
                Assert.Contains("            Set ws = Worksheets(lstItem.List(i))\r\n            Call SaveSheet(ws, ActiveWorkbook.Path, \".pdf\")\r\n        End If", text);
                // SaveSheet is added after the form's last Sub, one blank line below it, and ends
                // the module.
                Assert.Contains("End Sub\r\n\r\nFunction SaveSheet(ws As Worksheet, strPath As String, strExt As String) As String\r\n", text);
                Assert.EndsWith("    SaveSheet = strFile\r\nEnd Function", text.TrimEnd());
            }
        }
    }
}
