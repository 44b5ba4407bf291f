// Stand-in for the Office host program: the VBA editor's main window. Its command bars are shown
// as tool strips whose items execute the command-bar controls (popups as drop-downs, combo boxes as
// combo boxes), the "Code Window" bar is the code's right-click menu, and the active code pane's
// module text is shown, and can be edited, in a text box whose caret is the code pane's selection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Core;
using PelneLia.Interop.Extensibility;
using PelneLia.Interop.VBAExtensibility;

namespace VbeHost
{
    class EditorWindow : Form
    {
        /// <summary>The editor's own context menus, which show on right-click and not as toolbars.</summary>
        private static readonly string[] s_contextBars =
        {
            "Code Window", "Immediate Window", "MSForms", "MSForms Control", "MSForms Control Group",
            "Project Window", "Project Window (Break)"
        };

        private readonly VBEClass vbe;
        private ValneTec.Connect connect = null;

        private readonly Panel toolbarPanel = new Panel();
        /// <summary>
        /// One text box shows only the active code pane's module, whereas the editor gives each
        /// open code pane a window of its own; switching panes swaps the box's text.
        /// </summary>
        private readonly TextBox codeBox = new TextBox();
        private readonly ContextMenuStrip codeMenu = new ContextMenuStrip();
        private readonly Timer refreshTimer = new Timer();

        private string strToolbarSignature = null;
        private string strShownCode = null;
        private bool bUpdatingCode = false;
        private bool bExecuting = false;

        public EditorWindow(VBEClass vbe)
        {
            this.vbe = vbe;

            Text = "Microsoft Visual Basic for Applications - Book1";
            ClientSize = new Size(1100, 700);
            StartPosition = FormStartPosition.CenterScreen;

            codeBox.Multiline = true;
            codeBox.AcceptsTab = true;
            codeBox.AcceptsReturn = true;
            codeBox.WordWrap = false;
            codeBox.ScrollBars = ScrollBars.Both;
            codeBox.Font = new Font(FontFamily.GenericMonospace, 10F);
            codeBox.Dock = DockStyle.Fill;
            codeBox.HideSelection = false;
            codeBox.ContextMenuStrip = codeMenu;
            codeBox.TextChanged += CodeBox_TextChanged;
            codeBox.KeyUp += (s, e) => SelectionToPane();
            codeBox.MouseUp += (s, e) => SelectionToPane();
            codeMenu.Opening += CodeMenu_Opening;

            toolbarPanel.Dock = DockStyle.Top;
            toolbarPanel.AutoSize = true;
            toolbarPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            Controls.Add(codeBox);
            Controls.Add(toolbarPanel);

            // The editor's main window is this form, so the add-in's dialogs and tool windows
            // belong to it.
            ((WindowClass)vbe.MainWindow).Form = this;

            // Command bars and code are polled every half second here, so a change the add-in
            // makes shows up to 500 ms later, whereas the editor shows command bar changes without
            // such a delay.
            refreshTimer.Interval = 500;
            refreshTimer.Tick += (s, e) => RefreshView();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The editor loads the add-in after it has started, as when it is picked in the
            // Add-In Manager.
            connect = new ValneTec.Connect();
            Array custom = new object[0];
            // The add-in is always connected in after-startup mode with an empty custom array,
            // whereas the editor uses startup mode for an add-in set to load at startup.
            connect.OnConnection(vbe, ext_ConnectMode.ext_cm_AfterStartup, new AddInClass("ValneTec.Connect"), ref custom);

            RefreshView();
            refreshTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            refreshTimer.Stop();
            if (connect != null)
            {
                Array custom = new object[0];
                connect.OnBeginShutdown(ref custom);
                connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
                connect = null;
            }
            base.OnFormClosed(e);
        }

        private void RefreshView()
        {
            if (bExecuting) return;

            string signature = ToolbarSignature();
            if (signature != strToolbarSignature)
            {
                strToolbarSignature = signature;
                BuildToolbars();
            }
            ShowCode();
        }

        #region Command bars

        private IEnumerable<CommandBar> ShownBars()
        {
            foreach (CommandBar bar in vbe.CommandBars)
            {
                if (!bar.Visible) continue;
                if (s_contextBars.Contains(bar.Name)) continue;
                yield return bar;
            }
        }

        /// <summary>
        /// What the tool strips show, as text: a change of any caption, state, item or list entry
        /// rebuilds them.
        /// </summary>
        private string ToolbarSignature()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CommandBar bar in ShownBars())
            {
                sb.Append('[').Append(bar.Name).Append(']');
                foreach (CommandBarControl ctrl in bar.Controls)
                    AppendSignature(sb, ctrl);
            }
            return sb.ToString();
        }

        private void AppendSignature(StringBuilder sb, CommandBarControl ctrl)
        {
            sb.Append('{').Append(ctrl.Caption).Append('|').Append(ctrl.Visible).Append('|').Append(ctrl.Enabled);
            CommandBarPopup popup = ctrl as CommandBarPopup;
            CommandBarComboBox combo = ctrl as CommandBarComboBox;
            if (popup != null)
            {
                foreach (CommandBarControl child in popup.Controls)
                    AppendSignature(sb, child);
            }
            else if (combo != null)
            {
                sb.Append('|').Append(combo.ListIndex);
                for (int i = 1; i <= combo.ListCount; i++)
                    sb.Append('|').Append(combo.get_List(i));
            }
            sb.Append('}');
        }

        private void BuildToolbars()
        {
            toolbarPanel.SuspendLayout();
            List<Control> old = toolbarPanel.Controls.Cast<Control>().ToList();
            toolbarPanel.Controls.Clear();
            foreach (Control c in old) c.Dispose();

            // Docked controls stack in reverse order of adding, so the first bar is added last.
            List<ToolStrip> strips = new List<ToolStrip>();
            foreach (CommandBar bar in ShownBars())
            {
                ToolStrip strip = new ToolStrip();
                strip.Dock = DockStyle.Top;
                strip.GripStyle = ToolStripGripStyle.Visible;
                strip.LayoutStyle = ToolStripLayoutStyle.Flow;
                strip.ShowItemToolTips = true;
                // The bar's name heads each strip here; the editor's own toolbars show no name.
                strip.Items.Add(new ToolStripLabel(bar.Name) { ForeColor = SystemColors.GrayText });
                strip.Items.Add(new ToolStripSeparator());
                foreach (CommandBarControl ctrl in bar.Controls)
                    strip.Items.Add(MakeToolbarItem(ctrl));
                strips.Add(strip);
            }
            strips.Reverse();
            toolbarPanel.Controls.AddRange(strips.ToArray());
            toolbarPanel.ResumeLayout();
        }

        private ToolStripItem MakeToolbarItem(CommandBarControl ctrl)
        {
            CommandBarPopup popup = ctrl as CommandBarPopup;
            CommandBarComboBox combo = ctrl as CommandBarComboBox;
            ToolStripItem item;

            if (popup != null)
            {
                ToolStripDropDownButton dropDown = new ToolStripDropDownButton(ctrl.Caption);
                FillDropDown(dropDown.DropDownItems, popup);
                dropDown.DropDownOpening += (s, e) => FillDropDown(dropDown.DropDownItems, popup);
                item = dropDown;
            }
            else if (combo != null)
            {
                // Every combo box is a drop-down list here, so nothing can be typed into it,
                // whereas the editor's combo boxes of the combo type also accept typed text.
                ToolStripComboBox box = new ToolStripComboBox();
                box.DropDownStyle = ComboBoxStyle.DropDownList;
                box.AutoSize = false;
                box.Width = 260;
                for (int i = 1; i <= combo.ListCount; i++)
                    box.Items.Add(combo.get_List(i));
                if (combo.ListIndex >= 1 && combo.ListIndex <= box.Items.Count)
                    box.SelectedIndex = combo.ListIndex - 1;
                // The host's combo box is 1-based: its first entry is ListIndex 1.
                box.SelectedIndexChanged += (s, e) =>
                {
                    if (box.SelectedIndex + 1 == combo.ListIndex) return;
                    Execute(() =>
                    {
                        combo.ListIndex = box.SelectedIndex + 1;
                        combo.Execute();
                    });
                };
                item = box;
            }
            else
            {
                // Buttons show only their caption here, while the editor draws a button's face
                // image when its style asks for one.
                ToolStripButton button = new ToolStripButton(ctrl.Caption);
                button.Click += (s, e) =>
                {
                    // Left, Top, Width and Height are set only when the item is clicked, whereas
                    // the editor's controls report their screen position at any time.
                    PlaceControl(ctrl, button);
                    Execute(ctrl.Execute);
                };
                item = button;
            }

            item.ToolTipText = ctrl.DescriptionText;
            item.Enabled = ctrl.Enabled;
            item.Visible = ctrl.Visible;
            return item;
        }

        /// <summary>
        /// The control's place on the screen is where its tool strip item is, so what the add-in
        /// opens below a button (Left, Top + Height) opens below the item.
        /// </summary>
        private static void PlaceControl(CommandBarControl ctrl, ToolStripItem item)
        {
            CommandBarControlClass control = ctrl as CommandBarControlClass;
            if (control == null || item.Owner == null) return;
            Point screen = item.Owner.PointToScreen(item.Bounds.Location);
            control.Left = screen.X;
            control.Top = screen.Y;
            control.Width = item.Bounds.Width;
            control.Height = item.Bounds.Height;
        }

        private void FillDropDown(ToolStripItemCollection items, CommandBarPopup popup)
        {
            items.Clear();
            foreach (CommandBarControl ctrl in popup.Controls)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(ctrl.Caption);
                CommandBarPopup sub = ctrl as CommandBarPopup;
                if (sub != null)
                {
                    FillDropDown(item.DropDownItems, sub);
                }
                else
                {
                    CommandBarControl target = ctrl;
                    item.Click += (s, e) =>
                    {
                        PlaceControl(target, item);
                        Execute(target.Execute);
                    };
                }
                item.ToolTipText = ctrl.DescriptionText;
                item.Enabled = ctrl.Enabled;
                item.Visible = ctrl.Visible;
                items.Add(item);
            }
        }

        private void CodeMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CommandBar bar = vbe.CommandBars["Code Window"];
            codeMenu.Items.Clear();
            foreach (CommandBarControl ctrl in bar.Controls)
            {
                if (!ctrl.Visible) continue;
                CommandBarControl target = ctrl;
                ToolStripMenuItem item = new ToolStripMenuItem(ctrl.Caption);
                item.Enabled = ctrl.Enabled;
                item.Click += (s, a) => Execute(target.Execute);
                codeMenu.Items.Add(item);
            }
            e.Cancel = codeMenu.Items.Count == 0;
        }

        /// <summary>
        /// Runs a control's action with the code pane's selection taken from the caret first, and
        /// shows what it changed afterwards.
        /// </summary>
        private void Execute(Action action)
        {
            SelectionToPane();
            bExecuting = true;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), "Add-in error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                bExecuting = false;
            }
            // The tool strips are rebuilt later by the timer, not inside the click that runs here.
            BeginInvoke((Action)RefreshView);
        }

        #endregion

        #region Code pane

        private static string GetModuleText(CodeModule module)
        {
            int count = module.CountOfLines;
            if (count == 0) return "";
            return module.get_Lines(1, count).Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void ShowCode()
        {
            CodePane pane = vbe.ActiveCodePane;
            string text = pane == null ? "" : GetModuleText(pane.CodeModule);
            if (text == strShownCode) return;

            strShownCode = text;
            bUpdatingCode = true;
            codeBox.Text = text;
            bUpdatingCode = false;
            SelectionFromPane(pane);
        }

        private void CodeBox_TextChanged(object sender, EventArgs e)
        {
            if (bUpdatingCode) return;
            CodePane pane = vbe.ActiveCodePane;
            if (pane == null) return;

            // Typing replaces the module's text with the box's.
            CodeModule module = pane.CodeModule;
            // Each keystroke deletes and reinserts every line of the module, whereas typing in the
            // editor changes only the edited line.
            if (module.CountOfLines > 0)
                module.DeleteLines(1, module.CountOfLines);
            if (codeBox.Text != "")
                module.InsertLines(1, codeBox.Text);
            strShownCode = GetModuleText(module);
        }

        /// <summary>The caret or selection in the box becomes the code pane's selection (1-based).</summary>
        private void SelectionToPane()
        {
            CodePane pane = vbe.ActiveCodePane;
            if (pane == null) return;

            int start = codeBox.SelectionStart;
            int end = start + codeBox.SelectionLength;
            // Counted from the text: Mono's GetLineFromCharIndex counts lines from 1, Windows' from 0.
            int startLine = codeBox.Text.Substring(0, start).Split('\n').Length - 1;
            int endLine = codeBox.Text.Substring(0, end).Split('\n').Length - 1;
            int startCol = start - codeBox.GetFirstCharIndexFromLine(startLine) + 1;
            int endCol = end - codeBox.GetFirstCharIndexFromLine(endLine) + 1;
            pane.SetSelection(startLine + 1, startCol, endLine + 1, endCol);
        }

        private void SelectionFromPane(CodePane pane)
        {
            if (pane == null) return;
            int startLine, startCol, endLine, endCol;
            pane.GetSelection(out startLine, out startCol, out endLine, out endCol);

            int start = CharIndex(startLine, startCol);
            int end = CharIndex(endLine, endCol);
            codeBox.Select(start, Math.Max(0, end - start));
        }

        private int CharIndex(int line, int col)
        {
            if (codeBox.Lines.Length == 0) return 0;
            int index = Math.Min(Math.Max(line, 1), codeBox.Lines.Length) - 1;
            int first = codeBox.GetFirstCharIndexFromLine(index);
            if (first < 0) return codeBox.TextLength;
            return Math.Min(first + Math.Max(col, 1) - 1, first + codeBox.Lines[index].Length);
        }

        #endregion
    }
}
