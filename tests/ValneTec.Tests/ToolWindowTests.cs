/*
 * Exercises the add-in's tool windows inside a Host: the code explorer, Find All with its results
 * list and replace, the API viewer, the code generator and code fragments. Private handlers and
 * fields are reached by reflection through Invoke, Get and host.Field, and tree nodes are found at
 * any depth by Node and All. Each test sets the module text, drives a window as a user would, then
 * reads the code or selection back from the pane.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using PelneLia.Interop.VBAExtensibility;
using ValneTec.UserCtrl;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    public class ToolWindowTests
    {
        /// <summary>
        /// Looks the method up by name among instance members, public or not, so private event
        /// handlers can be called with the sender and event args they expect.
        /// </summary>
        static void Invoke(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>
        /// Searches every node depth first, each parent before its children, and returns the first
        /// with that exact text; First throws when none matches.
        /// </summary>
        static TreeNode Node(TreeNodeCollection nodes, string text) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n))).First(n => n.Text == text);

        /// <summary>
        /// Yields the node's descendants, not the node itself, parents before their children, by
        /// recursing into each child.
        /// </summary>
        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNode node) =>
            node.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n)));

        [Fact]
        public void CodeExplorerShowsTheProceduresAndViewCodeSelectsOne()
        {
            using (var host = new Host())
            {
                host.Code = "Option Explicit\n\nSub First()\n    x = 1\nEnd Sub\n\nFunction Second()\n    Second = 2\nEnd Function\n";
                // Adding a class module checks that a component other than the shown module gets
                // its own node.
                host.Vbe.ActiveVBProject.VBComponents.Add(vbext_ComponentType.vbext_ct_ClassModule);
                host.Call("ShowSuperProjectExplorer");
                var explorer = host.Field<UserControlCodeExplorer>("_ucProjectExplorer");
                var tree = Get<TreeView>(explorer, "trvExplorer");
                // Module1's children are a declarations node followed by the procedures in code
                // order.
                Assert.Equal(new[] { "(Declaration)", "First", "Second" }, Node(tree.Nodes, "Module1").Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Node throws if Class1 is missing, so this line asserts the class module appears.
                Node(tree.Nodes, "Class1");

                tree.SelectedNode = Node(tree.Nodes, "Second");
                Invoke(explorer, "TsmiViewCode_Click", null, null);
                host.Pane.GetSelection(out int line, out _, out _, out _);
                Assert.Equal(7, line);
            }
        }

        [Fact]
        public void ExplorerProcedureActionsKeepToTheChosenProcedure()
        {
            using (var host = new Host())
            {
                host.Code = "Option Explicit\n\nSub First()\n    x = Second\nEnd Sub\n\n' Adds one\nFunction Second()\n    Second = 1\nEnd Function\n\nSub Third()\nEnd Sub";
                host.Call("ShowSuperProjectExplorer");
                var explorer = host.Field<UserControlCodeExplorer>("_ucProjectExplorer");
                var tree = Get<TreeView>(explorer, "trvExplorer");
                TreeNode Proc(string name) => Node(tree.Nodes, "Module1").Nodes.Cast<TreeNode>().First(n => n.Text == name);

                TreeNode second = Proc("Second");
                // Renaming Second to Total rewrites its declaration and the assignment to its name
                // inside it.
                Invoke(explorer, "TrvExplorer_AfterLabelEdit", tree, new NodeLabelEditEventArgs(second, "Total"));
                tree.SelectedNode = second;
                // Comment prefixes each line of the chosen procedure with an apostrophe and leaves
                // the comment line above it alone.
                Invoke(explorer, "TmsComment_Click", null, null);
                tree.SelectedNode = Proc("First");
                // Delete removes First's three lines but keeps the blank lines around them.
                Invoke(explorer, "TsmDelete_Click", null, null);
                Assert.Equal("Option Explicit\r\n\r\n\r\n' Adds one\r\n'Function Total()\r\n'    Total = 1\r\n'End Function\r\n\r\nSub Third()\r\nEnd Sub", host.Code);

                tree.SelectedNode = Proc("Third");
                Invoke(explorer, "TsmiViewCode_Click", null, null);
                host.Pane.GetSelection(out int line, out _, out _, out _);
                Assert.Equal(9, line);
            }
        }

        [Fact]
        public void FindAllHonoursTheProcedureScopeCaseAndWholeWord()
        {
            using (var host = new Host())
            {
                host.Code = "Dim x\n\nSub A()\n    x = 1\nEnd Sub\n\nSub B()\n    X = xx\nEnd Sub";
                var hits = new System.Collections.Generic.List<string>();
                foreach (bool[] o in new[] { new[] { true, false, false }, new[] { false, true, false }, new[] { false, true, true } })
                {
                    host.Pane.SetSelection(8, 1, 8, 1);
                    host.Connect.FindAll("x", o[1], o[2], o[0], !o[0], false, false);
                    var list = Get<ListView>(host.Field<UserControlFindResults>("_ucFindResults"), "lvResults");
                    hits.Add(string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + ":" + i.SubItems[3].Text)));
                }
                Assert.Equal(new[] { "8:5 8:9 8:10", "1:5 4:5 8:9 8:10", "1:5 4:5" }, hits);

                // With no code window open, a search of the project still lists its hits.
                host.Pane.Window.Close();
                host.Connect.FindAll("xx", false, false, false, false, true, false);
                var found = Get<ListView>(host.Field<UserControlFindResults>("_ucFindResults"), "lvResults");
                Assert.Equal(new[] { "8:9" }, found.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + ":" + i.SubItems[3].Text));
            }
        }

        [Fact]
        public void FindAllListsEachHitSelectsOneAndReplacesTheChecked()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\n    total = total + 1\n    Debug.Print total\nEnd Sub\n";
                // With the cursor inside the first total, the find button takes that word as the
                // search text.
                host.Pane.SetSelection(2, 7, 2, 7);
                host.Field<Microsoft.Office.Core.CommandBarButton>("_buttonSuperFindTB").Execute();
                var dialog = host.Field<ValneTec.Forms.FrmFindAll>("dlgFindAll");
                Assert.Equal("total", Get<ComboBox>(dialog, "cbxWhat").Text);
                Get<Button>(dialog, "btnFindAll").PerformClick();

                var results = host.Field<UserControlFindResults>("_ucFindResults");
                var list = Get<ListView>(results, "lvResults");
                // Results are listed as line:column in code order.
                Assert.Equal(new[] { "2:5", "2:13", "3:17" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + ":" + i.SubItems[3].Text));

                list.Items[2].Selected = true;
                host.Pane.GetSelection(out int line, out int col, out int endLine, out int endCol);
                // Selecting a result selects the hit in the pane, columns 17 to 22 for the five
                // letters of total.
                Assert.Equal(new[] { 3, 17, 3, 22 }, new[] { line, col, endLine, endCol });

                list.Items[1].Checked = true;
                list.Items[2].Checked = true;
                Get<TextBox>(results, "txtReplace").Text = "sum";
                Get<Button>(results, "btnReplace").PerformClick();
                Assert.Equal("Sub A()\r\n    total = sum + 1\r\n    Debug.Print sum\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void AnEmptyFindAllSearchIsRefusedBeforeAnythingIsSearched()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\nEnd Sub\n";
                host.Call("ShowSuperFind");
                var dialog = host.Field<ValneTec.Forms.FrmFindAll>("dlgFindAll");
                Get<ComboBox>(dialog, "cbxWhat").Text = "";
                var e = Assert.Throws<System.ArgumentException>(() => Get<Button>(dialog, "btnFindAll").PerformClick());
                Assert.StartsWith("the string to find may not be empty", e.Message);
                // No results window was ever created, showing the refusal came before any search.
                Assert.Null(host.Field<UserControlFindResults>("_ucFindResults"));
            }
        }

        [Fact]
        public void ApiViewerInsertsAPtrSafeDeclareBelowTheDeclarations()
        {
            using (var host = new Host())
            {
                host.Code = "Option Explicit\n\nSub A()\nEnd Sub\n";
                host.Call("ShowAPIViewer");
                var viewer = host.Field<ValneTec.Forms.FrmAPIViewer>("dlgAPIViewer");
                var items = Get<ListBox>(viewer, "lstItem");
                // The viewer's list holds these three declarations, in this order.
                Assert.Equal(new[] { "FindWindow", "GetTickCount", "Sleep" }, items.Items.Cast<string>());
                items.SelectedItem = "GetTickCount";
                Get<Button>(viewer, "btnAdd").PerformClick();
                // Add queues the selected declaration and Insert writes it into the module right
                // after Option Explicit, before the blank line.
                Get<Button>(viewer, "btnInsert").PerformClick();
                Assert.Equal("Option Explicit\r\nPublic Declare PtrSafe Function GetTickCount Lib \"kernel32\" () As Long\r\n\r\nSub A()\r\nEnd Sub", host.Code.TrimEnd());
            }
        }

        [Fact]
        public void CodeGeneratorWindowOpens()
        {
            using (var host = new Host())
            {
                host.Call("ShowCodeGenerator");
                // The tool window is found by its caption in the editor's window list.
                Assert.True(host.Vbe.Windows.Item("AI Code Generator").Visible);
                Assert.NotNull(host.Field<UserControlCodeGenerator>("_ucCodeGenerator"));
            }
        }

        /// <summary>
        /// Reads a component's whole module by name with trailing whitespace removed, so tests can
        /// check modules other than the one shown.
        /// </summary>
        static string ModuleText(Host host, string name)
        {
            CodeModule module = host.Vbe.ActiveVBProject.VBComponents.Item(name).CodeModule;
            return module.get_Lines(1, module.CountOfLines).TrimEnd();
        }

        [Fact]
        public void CodeFragmentsGivesTheSelectedCodeToANewButtonAndToAChangeOfARange()
        {
            using (var host = new Host())
            {
                host.Code = "Sub A()\n    MsgBox \"Hi\"\nEnd Sub\n";
                // Columns 1 to 16 select the whole 15-character MsgBox line, indent included,
                // which becomes the fragment's code.
                host.Pane.SetSelection(2, 1, 2, 16);
                host.Call("ShowCodeFragment");
                Assert.True(host.Vbe.Windows.Item("Code Fragments").Visible);
                var window = host.Field<UserControlCodeFragment>("_ucCodeFragment");
                Assert.Equal("    MsgBox \"Hi\"", Get<TextBox>(window, "txtCode").Text);

                Get<TextBox>(window, "txtMacroName").Text = "SayHi";
                // With no trigger chosen, Create adds a macro of that name to Sheet1's module and
                // a button on the sheet that runs it.
                Get<Button>(window, "btnCreate").PerformClick();
                Worksheet ws = host.Book.Sheets["Sheet1"];
                Shape button = ws.Shapes.Cast<Shape>().Single();
                Assert.Equal(("Run Macro", "'Book1'!Sheet1.SayHi"), (button.TextFrame.Characters().Text, button.OnAction));

                // The selected range becomes the change trigger's target, B2:B5 in the Intersect
                // test below.
                host.Excel.Selection = ws.get_Range("B2:B5");
                Get<ComboBox>(window, "cbxTrigger").SelectedItem = "Cells - Value Change";
                Get<Button>(window, "btnCreate").PerformClick();
                // The event procedure goes above the earlier SayHi macro in Sheet1's module, its
                // body indented one level further inside the If.
                Assert.Equal("Private Sub Worksheet_Change(ByVal Target As Range)\r\n    If Not Intersect(Target, Range(\"B2:B5\")) Is Nothing Then\r\n" +
                    "        MsgBox \"Hi\"\r\n    End If\r\nEnd Sub\r\nSub SayHi()\r\n    MsgBox \"Hi\"\r\nEnd Sub", ModuleText(host, "Sheet1"));
            }
        }

        [Fact]
        public void AWorkbookEventGoesToTheWorkbooksModuleAsAWorkbookProcedure()
        {
            using (var host = new Host())
            {
                host.Call("ShowCodeFragment");
                var window = host.Field<UserControlCodeFragment>("_ucCodeFragment");
                // SaveAsUI is one of the parameters the generated BeforeSave procedure declares.
                Get<TextBox>(window, "txtCode").Text = "MsgBox SaveAsUI";
                Get<ComboBox>(window, "cbxTrigger").SelectedItem = "Workbook - Before Save";
                Get<Button>(window, "btnCreate").PerformClick();
                // Workbook events go to ThisWorkbook rather than the module shown.
                Assert.Equal("Private Sub Workbook_BeforeSave(ByVal SaveAsUI As Boolean, Cancel As Boolean)\r\n    MsgBox SaveAsUI\r\nEnd Sub",
                    ModuleText(host, "ThisWorkbook"));
            }
        }
    }
}
