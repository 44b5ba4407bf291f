using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValneTec.Forms;
using ValneTec.Utils;
using Xunit;
using static ValneTec.Tests.Host;

namespace ValneTec.Tests
{
    /// <summary>
    /// Builds the IE and Github forms as their buttons do and inserts their output into the Host's
    /// module.
    /// </summary>
    public class IEGithubTests
    {
        [Fact]
        public void IEBuilderInsertsTheMacroOfTheStepsEntered()
        {
            using (var host = new Host())
            {
                host.Code = "Option Explicit\n\n";
                host.Pane.SetSelection(2, 1, 2, 1);
                FrmIE ie = OpenIE(host);
                try
                {
                    // Each step becomes its Set and action lines, in the order the steps were
                    // added.
                    Step(ie, "ID", "q", "Enter Value", "hello");
                    Step(ie, "ID", "btnGo", "Click");
                    Get<Button>(ie, "btnInsert").PerformClick();
                }
                finally { ie.ForceClose(); }
                Assert.Contains("Option Explicit\r\nSub ValneTec_IE()\r\n", host.Code);
                Assert.Contains("    URL = \"https://www.sample.example/\"\r\n", host.Code);
                Assert.Contains("    SetForegroundWindow HWNDSrc\r\n    \r\n" +
                    "    Set objElement = IE.Document.GetElementById(\"q\")\r\n    objElement.Value = \"hello\"\r\n" +
                    "    Set objElement = IE.Document.GetElementById(\"btnGo\")\r\n    objElement.Click\r\n" +
                    "    Set IE = Nothing\r\n", host.Code);
            }
        }

        [Fact]
        public void IEStepsByTagOrNameTakeTheMatchAtTheIndexEnteredAndReadStepsOnlyNoteTheRead()
        {
            using (var host = new Host())
            {
                host.Code = "";
                FrmIE ie = OpenIE(host);
                try
                {
                    // No element searched yet: no step can be added.
                    Get<Button>(ie, "btnAddAction").PerformClick();
                    // Nothing is selected, so no step is added.
                    Assert.Empty(Get<ListView>(ie, "lvActions").Items);

                    // The index entered, 3, becomes objCollection(3). The Name step takes the
                    // default index 1.
                    Step(ie, "Tag", "input", "Enter Value", "x", "3");
                    Step(ie, "Name", "go", "Click");
                    Step(ie, "ID", "total", "Read To Sheet");
                    Step(ie, "ID", "gone", "Click");
                    ListView actions = Get<ListView>(ie, "lvActions");
                    actions.Items[3].Selected = true;
                    // The fourth step ("gone") is removed and does not reach the macro.
                    Get<Button>(ie, "btnRemoveAction").PerformClick();
                    Get<CheckBox>(ie, "chkMakeIEInvisible").Checked = true;
                    Get<Button>(ie, "btnInsert").PerformClick();
                }
                finally { ie.ForceClose(); }
                Assert.Contains("    IE.Visible = False\r\n", host.Code);
                Assert.Contains("    SetForegroundWindow HWNDSrc\r\n    \r\n" +
                    "    Set objCollection = IE.Document.GetElementsByTagName(\"input\")\r\n    Set objElement = objCollection(3)\r\n    objElement.Value = \"x\"\r\n" +
                    "    Set objCollection = IE.Document.GetElementsByName(\"go\")\r\n    Set objElement = objCollection(1)\r\n    objElement.Click\r\n" +
                    "    Set objElement = IE.Document.GetElementById(\"total\")\r\n    ' objElement.Value - Read To Sheet\r\n" +
                    "    Set IE = Nothing\r\n", host.Code);
            }
        }

        [Fact]
        public void GithubSearchOpensARepositoryAndInsertsAFileThenASelectedPart()
        {
            using (var host = new Host())
            using (Host.StartServers(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
            {
                host.Code = "";
                // What _buttonGithub_Click does once the licence check passed.
                var github = new FrmGithub(host.Connect);
                // The form is stored where Connect keeps it, as the click handler does.
                typeof(Connect).GetField("dlgGithub", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host.Connect, github);
                host.Connect.RestoreFormLocation(github);
                github.Show(host.Connect.GetMainWindowHandle());
                try
                {
                    var list = Get<ListBox>(github, "lstGitName");
                    var tree = Get<TreeView>(github, "tvContent");
                    var file = Get<RichTextBox>(github, "txtFile");
                    Get<TextBox>(github, "txtKeyword").Text = "loop";
                    Get<Button>(github, "btnSearch").PerformClick();
                    // The search runs in the background, and the first repository's tree fills
                    // when its results arrive.
                    Until(() => tree.Nodes.Count > 0);
                    // The label says "Results" for two and "Result" for none.
                    Assert.Equal("2 Repository Results", Get<Label>(github, "lblResult").Text);
                    Assert.Equal(new[] { "vba-samples/excel-loops", "office-macros/loop-timer" },
                        list.Items.Cast<ExListBoxItem>().Select(x => ((GitItem)x.Tag).Full_Name));
                    Assert.Equal(new[] { "src", "LoopCells.bas", "README.md" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Click(tree, tree.Nodes[0]);
                    Until(() => tree.Nodes[0].Nodes.Count > 0);
                    Assert.Equal(new[] { "LoopSheets.bas", "clsCounter.cls" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                    // README is opened first, so the wait on "Public Sub" proves the .bas text
                    // replaced it.
                    Click(tree, tree.Nodes[2]);
                    Until(() => file.Text != "");
                    Click(tree, tree.Nodes[1]);
                    Until(() => file.Text.Contains("Public Sub"));
                    Get<Button>(github, "btnInsert").PerformClick();
                    string bas = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                        "data", "github", "repos", "vba-samples", "excel-loops", "LoopCells.bas")).Replace("\n", "\r\n");
                    // Compared without trailing blanks, because the insert indents blank lines.
                    Assert.Equal(Trimmed(bas), Trimmed(host.Code));

                    // The user selects the Sub with the mouse; the box reports the selection on mouse-up.
                    int from = file.Text.IndexOf("Public Sub"), to = file.Text.IndexOf("End Sub") + "End Sub".Length;
                    file.Select(from, to - from);
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(file, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                    host.Code = "";
                    Get<Button>(github, "btnInsertSelection").PerformClick();
                    // The same slice, cut from the file on disk.
                    string sub = bas.Substring(bas.IndexOf("Public Sub"), bas.IndexOf("End Sub") + "End Sub".Length - bas.IndexOf("Public Sub"));
                    Assert.Equal(Trimmed(sub), Trimmed(host.Code));

                    Get<TextBox>(github, "txtKeyword").Text = "nothing-like-this";
                    Get<Button>(github, "btnSearch").PerformClick();
                    Until(() => list.Items.Count == 0);
                    Assert.Equal("0 Repository Result", Get<Label>(github, "lblResult").Text);
                }
                finally { github.ForceClose(); }
            }
        }

        /// <summary>The text without the blanks at the ends of its lines (the insert indents blank lines).</summary>
        static string Trimmed(string text) => System.Text.RegularExpressions.Regex.Replace(text, @"[ \t]+(?=\r?\n)", "").TrimEnd();

        /// <summary>Lets the form's requests finish: pumps its messages until the condition holds.</summary>
        static void Until(Func<bool> done)
        {
            // At most 200 tries of 25 ms, about 5 s, so a request that never finishes fails the
            // test.
            for (int i = 0; i < 200 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
            Assert.True(done());
        }

        /// <summary>A click on a node of the tree, as the mouse makes it.</summary>
        static void Click(TreeView tree, TreeNode node) =>
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });

        /// <summary>What _buttonIE_Click does once the licence check passed.</summary>
        static FrmIE OpenIE(Host host)
        {
            // The pane given to ShowModeless is where Insert writes.
            var ie = new FrmIE();
            typeof(Connect).GetField("dlgIE", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host.Connect, ie);
            ie.ShowModeless(host.Connect, host.Pane);
            return ie;
        }

        /// <summary>
        /// Selects the element (and its index among the matches) as picking it on the page does (no page
        /// renders here), and adds an action on it.
        /// </summary>
        static void Step(FrmIE ie, string searchType, string searchValue, string action, string value = "", string index = null)
        {
            DataGridView selected = Get<DataGridView>(ie, "dgvSelectedElement");
            // Cleared first, so the element is the only row.
            selected.Rows.Clear();
            selected.Rows.Add(searchType, searchValue, index ?? "1");
            // Data actions live on tab 1 and interactive ones on tab 0. The action's combo decides
            // which tab is used.
            bool data = Get<ComboBox>(ie, "cbxActionData").Items.Contains(action);
            Get<TabControl>(ie, "tabAction").SelectedIndex = data ? 1 : 0;
            Get<ComboBox>(ie, data ? "cbxActionData" : "cbxActionInteractive").SelectedItem = action;
            Get<TextBox>(ie, "txtActionText").Text = value;
            Get<Button>(ie, "btnAddAction").PerformClick();
        }
    }
}
