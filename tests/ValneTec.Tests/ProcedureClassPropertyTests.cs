/*
 * Tests the procedure, class and property builders and the settings file that keeps procedure
 * defaults. Helpers open each builder through its click handler and read its dialog from a host
 * field. ActiveClass adds a class module and activates it so the property builder has a target.
 * Results are read back as line arrays from the code pane or a class module, with line ends and
 * trailing spaces normalized. The settings test writes to the real Setting.Path and puts back what
 * was there before.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.Forms;
using ValneTec.Utils;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class ProcedureClassPropertyTests
    {
        /// <summary>
        /// Turns CRLF into LF, drops trailing empty lines, then splits and trims each line's end.
        /// So "a \r\nb\r\n" gives { "a", "b" }.
        /// </summary>
        static string[] Lines(string code) => code.Replace("\r\n", "\n").TrimEnd('\n').Split('\n').Select(l => l.TrimEnd()).ToArray();

        static string[] Lines(VBComponent c) => Lines(c.CodeModule.get_Lines(1, c.CodeModule.CountOfLines));

        static FrmProcedure OpenProcedure(Host host)
        {
            host.Call("Procedure");
            return host.Field<FrmProcedure>("dlgProcedure");
        }

        // Adds a class module with the given text and makes its code pane the active one.
        static VBComponent ActiveClass(Host host, string name, string code)
        {
            VBComponent c = host.Vbe.ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_ClassModule);
            c.Name = name;
            // An empty text is skipped, so the module starts with no lines.
            if (code != "") c.CodeModule.AddFromString(code);
            c.Activate();
            return c;
        }

        static FrmPropertyBuilder OpenPropertyBuilder(Host host, string name, string type)
        {
            host.Call("PropertyBuilderClick");
            var dlg = host.Field<FrmPropertyBuilder>("dlgPropertyBuilder");
            Get<TextBox>(dlg, "txtPropertyName").Text = name;
            // The type is taken only if the string matches one of the combo's items; otherwise no
            // selection is made.
            Get<ComboBox>(dlg, "cbxDataType").SelectedItem = type;
            return dlg;
        }

        [Fact]
        public void ProcedureInsertsTheNamedSubWithTheChosenTogglesAndHandlerAtTheCursor()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\nEnd Sub\n";
                host.Pane.SetSelection(1, 1, 1, 1);
                var dlg = OpenProcedure(host);
                // The space is removed from the name: "My Macro" becomes MyMacro.
                Get<TextBox>(dlg, "tb_name").Text = "My Macro";
                Get<TextBox>(dlg, "tb_descr").Text = "Fills the sheet";
                Get<RadioButton>(dlg, "rb_sub").Checked = true;
                Get<CheckBox>(dlg, "cb_hidden").Checked = false;
                // Only screen updating and events are ticked, so only those two get lines:
                // switched off at the start and back on after endmacro.
                Get<CheckBox>(dlg, "cb_screen_upd").Checked = true;
                Get<CheckBox>(dlg, "cb_calc").Checked = false;
                Get<CheckBox>(dlg, "cb_alert").Checked = false;
                Get<CheckBox>(dlg, "cb_events").Checked = true;
                // The error choice adds On Error GoTo err_handle, a GoTo endmacro that jumps past
                // the handler, and the err_handle label.
                Get<RadioButton>(dlg, "rb_err_handle").Checked = true;
                // The completion message becomes a MsgBox after the settings are restored.
                Get<CheckBox>(dlg, "cb_complete").Checked = true;
                Get<TextBox>(dlg, "tb_complete").Text = "Done";
                Get<Button>(dlg, "btn_Ok").PerformClick();

                Assert.Equal(new[] {
                    "Sub MyMacro ()",
                    "    'Description: Fills the sheet",
                    "    Application.ScreenUpdating = False",
                    "    Application.EnableEvents = False",
                    "    On Error GoTo err_handle", "", "", "",
                    "    GoTo endmacro", "", "",
                    "    err_handle:", "", "", "",
                    "    endmacro:",
                    "    Application.ScreenUpdating = True",
                    "    Application.EnableEvents = True",
                    "    MsgBox \"Done\"",
                    "End Sub",
                    "Sub A()",
                    "End Sub" }, Lines(host.Code));
                // The dialog hides once OK has written the code.
                Assert.False(dlg.Visible);
            }
        }

        [Fact]
        public void SaveDefaultLeavesTheChoicesInSettingsXmlAndTheNextProcedureStartsWithThem()
        {
            // Any existing settings are kept in memory so the finally block can restore the file
            // exactly.
            string before = File.Exists(Setting.Path) ? File.ReadAllText(Setting.Path) : null;
            try
            {
                using (var host = new Host())
                {
                    var dlg = OpenProcedure(host);
                    Get<TextBox>(dlg, "tb_name").Text = "Calc It";
                    Get<RadioButton>(dlg, "rb_func").Checked = true;
                    Get<CheckBox>(dlg, "cb_screen_upd").Checked = false;
                    Get<RadioButton>(dlg, "rb_err_next").Checked = true;
                    Get<TextBox>(dlg, "tb_complete").Text = "Ready";
                    Assert.Equal(new[] { "Settings saved" }, Host.Answer(() => Get<Button>(dlg, "btn_saveDefault").PerformClick()));
                }

                // The choices are stored as children of the Procedure element: the name without
                // its space and each switch as lowercase true or false.
                XElement saved = XDocument.Load(Setting.Path).Root.Element("Procedure");
                Assert.Equal("CalcIt", (string)saved.Element("Name"));
                Assert.Equal("false", (string)saved.Element("IsSub"));
                Assert.Equal("false", (string)saved.Element("IsScreenUpdate"));
                Assert.Equal("true", (string)saved.Element("ErrResumeNext"));
                Assert.Equal("Ready", (string)saved.Element("CompleteMsg"));

                // A new start of the add-in reads settings.xml and opens the builder with those choices.
                using (var host = new Host())
                {
                    // This is a new host, so the dialog can only get these values from the file.
                    var dlg = OpenProcedure(host);
                    Assert.Equal("CalcIt", Get<TextBox>(dlg, "tb_name").Text);
                    Assert.True(Get<RadioButton>(dlg, "rb_func").Checked);
                    Assert.False(Get<CheckBox>(dlg, "cb_screen_upd").Checked);
                    Assert.True(Get<RadioButton>(dlg, "rb_err_next").Checked);
                    // Resume-next and the default error option are one choice: picking one leaves
                    // the other unchecked.
                    Assert.False(Get<RadioButton>(dlg, "rb_err_default").Checked);
                    Assert.Equal("Ready", Get<TextBox>(dlg, "tb_complete").Text);
                }
            }
            finally
            {
                // If no file existed before, the one the test made is deleted; otherwise the old
                // text is written back.
                if (before == null) File.Delete(Setting.Path);
                else File.WriteAllText(Setting.Path, before);
            }
        }

        [Fact]
        public void ClassBuilderAddsAClassModuleNamedAsTypedWithItsTwoProperties()
        {
            using (var host = new Host())
            {
                host.Call("ClassBuilderClick");
                var dlg = host.Field<FrmClassBuilder>("dlgClassBuilder");
                // "Per son" becomes the component name Person, with the space removed.
                Get<TextBox>(dlg, "txtClassName").Text = "Per son";
                var grid = Get<DataGridView>(dlg, "dgvFields");
                // Mono's grid turns its new row into a real one when shown; the fields are set afresh.
                grid.Rows.Clear();
                // Each row is a field name and a type; the type picks the variable prefix, s for
                // String and obj for Object.
                grid.Rows.Add("Name", "String");
                grid.Rows.Add("Boss", "Object");
                // The backing variables come first, then an empty line, then each field's Get
                // followed by its Let or Set.
                Get<Button>(dlg, "btnCreate").PerformClick();

                VBComponent c = host.Vbe.ActiveVBProject.VBComponents.Item("Person");
                Assert.Equal(vbext_ComponentType.vbext_ct_ClassModule, c.Type);
                // An Object field gets a Property Set and a Set inside its Get; other types get a
                // Property Let.
                Assert.Equal(new[] {
                    "Private sName As String",
                    "Private objBoss As Object",
                    "",
                    "Public Property Get Name() As String",
                    "    Name = sName",
                    "End Property",
                    "Public Property Let Name(rData As String)",
                    "    sName = rData",
                    "End Property",
                    "Public Property Get Boss() As Object",
                    "    Set Boss = objBoss",
                    "End Property",
                    "Public Property Set Boss(rData As Object)",
                    "    Set objBoss = rData",
                    "End Property" }, Lines(c));

                // A second class of a name in use, in any case, is refused and nothing is added.
                int count = host.Vbe.ActiveVBProject.VBComponents.Count;
                // Only the case differs from Person, and the name is still refused.
                Get<TextBox>(dlg, "txtClassName").Text = "PERSON";
                Assert.Equal(new[] { Properties.Resources.A_component_with_the_same_name },
                    Host.Answer(() => Get<Button>(dlg, "btnCreate").PerformClick()));
                // The count is unchanged, so the refusal added no component.
                Assert.Equal(count, host.Vbe.ActiveVBProject.VBComponents.Count);
            }
        }

        [Fact]
        public void PropertyBuilderAddsTheBackingVariableAndGetAndLetToTheActiveClass()
        {
            using (var host = new Host())
            {
                // An empty class module named Class1 is the active code pane for the insert.
                VBComponent c = ActiveClass(host, "Class1", "");
                var dlg = OpenPropertyBuilder(host, "Age", "Long");
                Get<Button>(dlg, "btnInsert").PerformClick();

                // Long gets the prefix l; the variable line comes first, then Get and Let.
                Assert.Equal(new[] {
                    "Private lAge As Long",
                    "Public Property Get Age() As Long",
                    "    Age = lAge",
                    "End Property",
                    "Public Property Let Age(rData As Long)",
                    "    lAge = rData",
                    "End Property" }, Lines(c));
            }
        }

        [Fact]
        public void PropertyBuilderPutsTheVariableAfterTheDeclarationsAndAnObjectGetsSet()
        {
            using (var host = new Host())
            {
                // Without a property the variable goes after the last line; with one, just before it.
                VBComponent c = ActiveClass(host, "Class1", "Option Explicit");
                // Range is an object type, so the prefix is rng, the Get uses Set, and a Property
                // Set takes the place of Let.
                var dlg = OpenPropertyBuilder(host, "Owner", "Range");
                Get<Button>(dlg, "btnInsert").PerformClick();
                Get<TextBox>(dlg, "txtPropertyName").Text = "Size";
                // Integer gets the prefix i, and its Get and Let are added after Owner's
                // procedures.
                Get<ComboBox>(dlg, "cbxDataType").SelectedItem = "Integer";
                Get<Button>(dlg, "btnInsert").PerformClick();

                // Option Explicit stays first, and the two variables stay together above all the
                // property procedures.
                Assert.Equal(new[] {
                    "Option Explicit",
                    "Private rngOwner As Range",
                    "Private iSize As Integer",
                    "Public Property Get Owner() As Range",
                    "    Set Owner = rngOwner",
                    "End Property",
                    "Public Property Set Owner(rData As Range)",
                    "    Set rngOwner = rData",
                    "End Property",
                    "Public Property Get Size() As Integer",
                    "    Size = iSize",
                    "End Property",
                    "Public Property Let Size(rData As Integer)",
                    "    iSize = rData",
                    "End Property" }, Lines(c));
            }
        }

        [Fact]
        public void PropertyBuilderWithNoClassModuleActiveAsksForOneAndWritesNothing()
        {
            using (var host = new Host())
            {
                // No class module is made active; the pane holds only Sub A.
                host.Code = "Sub A()\nEnd Sub\n";
                var dlg = OpenPropertyBuilder(host, "Age", "Long");
                Assert.Equal(new[] { "Please select a class you want to add the property." },
                    Host.Answer(() => Get<Button>(dlg, "btnInsert").PerformClick()));
                // The refusal leaves the pane's code exactly as it was.
                Assert.Equal(new[] { "Sub A()", "End Sub" }, Lines(host.Code));
            }
        }
    }
}
