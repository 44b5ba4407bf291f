/*
 * Edits a tree of custom code snippets held in an XML element, mirrored into a TreeView where
 * folder elements are listed before code elements at every level. Each tree node's Tag carries the
 * id attribute of its XML element, and XmlUtils.GetNodeById maps a clicked node back to that
 * element. A mouse click records the node and element that the add, rename, delete, save and move
 * handlers then work on. Most edits end by writing the whole owning XmlDocument to customcodes.xml
 * in the folder kept in the registry. Backup, restore, import from a folder of .vba files, and
 * changing that folder all replace or merge the document and then rebuild the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ValneTec.Utils;
using System.IO;


namespace ValneTec.Forms
{
    /// <summary>
    /// Init must be called before the form loads, because the Load handler builds the tree from the
    /// element Init stores.
    /// </summary>
    public class FrmEditCustomCode : Form
    {
        private TextBox txtCode;
        private TreeView trwFileExplorer;
        private ImageList imageList1;
        private Label label1;
        private ContextMenuStrip contextFolderMenu;
        private ToolStripMenuItem miAddFile;
        private ToolStripMenuItem miAddFolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miRenameFolder;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem miDeleteFolder;
        private ContextMenuStrip contextFileMenu;
        private ToolStripMenuItem miRenameFile;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem miDeleteFile;
        private Button btnSaveCode;
        private GroupBox gbxCode;
        private Button btnClose;
        private Label label2;
        private Button btnBackup;
        private Button btnRestore;
        private Button btnImport;
        private GroupBox groupBox1;
        private Button btn_customFolder;
        private TextBox tb_customFolder;
        private FolderBrowserDialog folderBrowser;
        private Button btnRestoreDefault;
        private Button btnSort;
        private Button btnMoveUp;
        private Button btnMoveDown;
        private ToolTip toolTip;

        /// <summary>
        /// Settings object updated and serialized again whenever the custom code folder changes.
        /// </summary>
        private Setting setting = null;
        /// <summary>
        /// Label a node had when a label edit began; set by the rename and add handlers.
        /// </summary>
        private string strPrevNodeLabel = "";
        /// <summary>
        /// Root element of the loaded custom code XML. Restore, import and folder changes can point
        /// it at a new or reloaded document, so its OwnerDocument is what gets saved.
        /// </summary>
        private XmlNode customCodeXml = null;
        /// <summary>
        /// Tree node under the last mouse click, or null when the click hit empty space; handlers
        /// fall back on the TreeView's SelectedNode when it is null.
        /// </summary>
        private TreeNode selectedTreeNode = null;
        /// <summary>
        /// XML element matching the last clicked node, or the root element for the top tree node.
        /// Add, rename, delete and save-code all act on it, and the add handlers move it to the
        /// element they just created.
        /// </summary>
        private XmlNode selectedXmlNode = null;
        /// <summary>
        /// Number of .vba files read during the current import; reset at its start and checked
        /// afterwards to reject a folder that has no code.
        /// </summary>
        private int nCountOfCodes = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the designer controls and keeps the settings object for later folder changes.
        /// </summary>
        public FrmEditCustomCode(Setting setting)
        {
            InitializeComponent();
            this.setting = setting;
            
        }

        /// <summary>
        /// Stores the root element, then applies the localized resources to the controls again.
        /// </summary>
        public void Init(XmlNode node)
        {
            this.customCodeXml = node;
            ReApplyResources();
        }

        /// <summary>
        /// for changing language at run-time
        /// </summary>
        public void ReApplyResources()
        {
            // Reads every localized string and layout value from the form's resources again, so a
            // language change can be applied to an open form.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditCustomCode));

            resources.ApplyResources(this.txtCode, "txtCode");
            resources.ApplyResources(this.trwFileExplorer, "trwFileExplorer");
            resources.ApplyResources(this.contextFolderMenu, "contextFolderMenu");
            resources.ApplyResources(this.miAddFile, "miAddFile");
            resources.ApplyResources(this.miAddFolder, "miAddFolder");
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            resources.ApplyResources(this.miRenameFolder, "miRenameFolder");
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            resources.ApplyResources(this.miDeleteFolder, "miDeleteFolder");
            resources.ApplyResources(this.label1, "label1");
            resources.ApplyResources(this.contextFileMenu, "contextFileMenu");
            resources.ApplyResources(this.miRenameFile, "miRenameFile");
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            resources.ApplyResources(this.miDeleteFile, "miDeleteFile");
            resources.ApplyResources(this.btnSaveCode, "btnSaveCode");
            resources.ApplyResources(this.gbxCode, "gbxCode");
            resources.ApplyResources(this.btnClose, "btnClose");
            resources.ApplyResources(this.label2, "label2");
            resources.ApplyResources(this.btnBackup, "btnBackup");
            resources.ApplyResources(this.btnRestore, "btnRestore");
            resources.ApplyResources(this.btnImport, "btnImport");
            resources.ApplyResources(this.groupBox1, "groupBox1");
            resources.ApplyResources(this.btnRestoreDefault, "btnRestoreDefault");
            resources.ApplyResources(this.btn_customFolder, "btn_customFolder");
            resources.ApplyResources(this.tb_customFolder, "tb_customFolder");
            resources.ApplyResources(this.btnSort, "btnSort");
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");


            // "$this" is the resource key for the form's own properties, such as its caption and
            // size.
            resources.ApplyResources(this, "$this");


        }

        /// <summary>
        /// Adds tree nodes for the direct children of parent, recursing into folders. Two passes
        /// are made so that every folder comes before every code under the same parent, whatever
        /// their order in the XML. SortChildCodes and the move buttons depend on this layout.
        /// Children named neither Folder nor Code are skipped.
        /// </summary>
        private void AddNode(XmlNode parent, TreeNode inTreeNode)
        {
            if (parent.HasChildNodes)
            {
                string strMenu, strId;
                XmlNodeList currNod = parent.ChildNodes;
                // currNod is the same list as parent.ChildNodes, so its Count bounds both index
                // loops.
                for (int i = 0; i <= currNod.Count - 1; i++)
                {
                    XmlNode child = parent.ChildNodes[i];
                    // First pass: folder elements only, each added and then filled recursively.
                    if (child.Name == XmlUtils.Folder)
                    {
                        strMenu = XmlUtils.GetNodeAttr(child, XmlUtils.Menu, "").Value;
                        strId = XmlUtils.GetNodeAttr(child, XmlUtils.Id, "").Value;
                        // An empty or missing Menu attribute falls back to the element name as the
                        // label.
                        if (string.IsNullOrEmpty(strMenu)) strMenu = child.Name;
                        TreeNode newTreeNode = inTreeNode.Nodes.Add(strMenu);
                        // Indices 0 and 1 are the closed and open folder images from imageList1.
                        newTreeNode.ImageIndex = 0;
                        newTreeNode.SelectedImageIndex = 1;
                        newTreeNode.ContextMenuStrip = contextFolderMenu;
                        // The id string in Tag is the only link back to the XML element; every
                        // lookup by GetNodeById starts from it.
                        newTreeNode.Tag = strId;
                        AddNode(child, newTreeNode);
                    }
                }
                // Second pass: code elements, added after all folders, with no recursion.
                for (int j = 0; j <= currNod.Count - 1; j++)
                {
                    XmlNode child = parent.ChildNodes[j];
                    if (child.Name == XmlUtils.Code)
                    {
                        strMenu = XmlUtils.GetNodeAttr(child, XmlUtils.Menu, "").Value;
                        strId = XmlUtils.GetNodeAttr(child, XmlUtils.Id, "").Value;
                        if (string.IsNullOrEmpty(strMenu)) strMenu = child.Name;
                        TreeNode newTreeNode = inTreeNode.Nodes.Add(strMenu);
                        // Image index 2 marks a code node; the rename and save handlers test
                        // ImageIndex == 2 to tell codes from folders.
                        newTreeNode.ImageIndex = 2;
                        newTreeNode.SelectedImageIndex = 3;
                        newTreeNode.ContextMenuStrip = contextFileMenu;
                        newTreeNode.Tag = strId;
                    }
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the whole tree from customCodeXml and shows the current folder path.
        /// Each handler that replaces or reloads the document calls it so the tree matches the XML
        /// again.
        /// </summary>
        private void LoadCustomCodes()
        {
            string custom_code_folder = RegEdit.GetCustomCodeFolder();
            tb_customFolder.Text = custom_code_folder;
            trwFileExplorer.Nodes.Clear();
            // The top node has no Tag; the click handler maps a null Tag to customCodeXml itself,
            // so files and folders added there go under the root element.
            TreeNode treeNode = trwFileExplorer.Nodes.Add(Properties.Resources.Custom_Codes);
            treeNode.ContextMenuStrip = contextFolderMenu;
            AddNode(customCodeXml, treeNode);
            treeNode.Expand();
        }

        private void FrmEditCustomCode_Load(object sender, EventArgs e)
        {
            // Tooltips are set here, not in the designer code, because their text comes from
            // TooltipUtils.
            toolTip.SetToolTip(btnSort, TooltipUtils.Tooltip_Code_Sort_A_To_Z);
            toolTip.SetToolTip(btnMoveUp, TooltipUtils.Tooltip_Code_Move_Up);
            toolTip.SetToolTip(btnMoveDown, TooltipUtils.Tooltip_Code_Move_Down);

            LoadCustomCodes();
        }

        private void TrwFileExplorer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void TrwFileExplorer_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Resolves the clicked tree node to its XML element and fills the code editor for code
        /// nodes. Any exception raised here, such as from the id lookup, is shown in a message box
        /// instead of being thrown further.
        /// </summary>
        private void TrwFileExplorer_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                TreeNode treeNode = trwFileExplorer.GetNodeAt(e.Location);
                // Stored before the null check so a click on empty space clears the remembered
                // node and later handlers use SelectedNode.
                selectedTreeNode = treeNode;

                if (treeNode == null) return;

                trwFileExplorer.SelectedNode = selectedTreeNode;

                // Tag is null only on the top node, which stands for the root element.
                string strId = (string)treeNode.Tag;
                XmlNode current = customCodeXml;
                if (strId != null)
                {
                    current = XmlUtils.GetNodeById(customCodeXml, strId);
                }
                selectedXmlNode = current;

                // Only code elements enable the editor; folders and the root disable it and clear
                // the text so no stale code stays visible.
                if (current.Name == XmlUtils.Code)
                {
                    gbxCode.Enabled = true;
                    txtCode.Text = current.InnerText;
                }
                else
                {
                    gbxCode.Enabled = false;
                    txtCode.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources._Error);
            }
        }

        /// <summary>
        /// Turns on label editing and opens the editor on the node; TrwFileExplorer_AfterLabelEdit
        /// writes the result to the XML.
        /// </summary>
        private void MiRenameFile_Click(object sender, EventArgs e)
        {
            TreeNode treenode = selectedTreeNode == null ? trwFileExplorer.SelectedNode : selectedTreeNode;
            trwFileExplorer.LabelEdit = true;
            if (!treenode.IsEditing) treenode.BeginEdit();
            strPrevNodeLabel = treenode.Text;
        }

        /// <summary>
        /// Does the same as MiRenameFile_Click, for folder nodes; the outcome is handled in
        /// TrwFileExplorer_AfterLabelEdit.
        /// </summary>
        private void MiRenameFolder_Click(object sender, EventArgs e)
        {
            TreeNode treenode = selectedTreeNode == null ? trwFileExplorer.SelectedNode : selectedTreeNode;
            trwFileExplorer.LabelEdit = true;
            if (!treenode.IsEditing) treenode.BeginEdit();
            strPrevNodeLabel = treenode.Text;
        }

        /// <summary>
        /// Finishes a rename. A non-empty label is written as the Menu attribute of
        /// selectedXmlNode, not of the element behind e.Node, so selectedXmlNode must match the
        /// edited node; the click and add handlers keep them matched. The document is saved at the
        /// end in every branch, including a cancelled edit.
        /// </summary>
        private void TrwFileExplorer_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeNode currentTreeNode = trwFileExplorer.SelectedNode;
            // Only code nodes use image index 2, so this chooses which caption the empty-name
            // warning uses.
            bool bIsCode = currentTreeNode.ImageIndex == 2;

            // Label is null when the user leaves the edit without changing the text or presses
            // Escape.
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    try
                    {
                        XmlUtils.AddNodeAttr(selectedXmlNode, XmlUtils.Menu, e.Label);
                        e.Node.EndEdit(false);
                    }
                    catch (Exception ex)
                    {
                        // When writing the attribute throws, the edit is cancelled and the node
                        // keeps its old label.
                        e.CancelEdit = true;
                        MessageBox.Show(ex.Message, Properties.Resources.File_Name_Edit);
                        e.Node.EndEdit(true);
                    }
                }
                else
                {
                    // An empty name is rejected and the editor is opened again, so the user stays
                    // in the edit until a valid name or a cancel.
                    e.CancelEdit = true;
                    MessageBox.Show(
                        Properties.Resources.Invalid_name_The_name_cannot_b,
                        bIsCode ? Properties.Resources.File_Name_Edit : Properties.Resources.Folder_Name_Edit);
                    e.Node.BeginEdit();
                }
            }
            else
            {
                // For an unchanged or cancelled edit the edited node is just reselected.
                trwFileExplorer.SelectedNode = e.Node;
            }

            SaveCustomCodeXml();
        }

        /// <summary>
        /// After a Yes answer, removes the selected code element from the XML and its node from the
        /// tree; a failure shows a message instead. The file is saved whatever the answer.
        /// </summary>
        private void MiDeleteFile_Click(object sender, EventArgs e)
        {
            TreeNode treenode = trwFileExplorer.SelectedNode;
            string strId = (string)treenode.Tag;
            try
            {
                DialogResult result = MessageBox.Show(
                    Properties.Resources.Are_you_sure_you_want_to_delet,
                    Properties.Resources.Delete_File, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // The XML element is removed before the tree node; when removal throws, the
                    // tree node stays, so tree and XML still agree.
                    XmlUtils.DeleteNode(selectedXmlNode);
                    treenode.Remove();
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.The_file_can_t_be_delete, Properties.Resources.Delete_File);
            }
            SaveCustomCodeXml();
        }

        /// <summary>
        /// Does the same as MiDeleteFile_Click for a folder, removing the folder element together
        /// with all its descendants; the file is saved whatever the answer.
        /// </summary>
        private void MiDeleteFolder_Click(object sender, EventArgs e)
        {
            TreeNode treenode = trwFileExplorer.SelectedNode;
            string strId = (string)treenode.Tag;
            try
            {
                DialogResult result = MessageBox.Show(
                    Properties.Resources.Are_you_sure_you_want_to_delet0,
                    Properties.Resources.Delete_Folder, MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    XmlUtils.DeleteNode(selectedXmlNode);
                    treenode.Remove();
                }
            }
            catch
            {
                MessageBox.Show(Properties.Resources.The_folder_can_t_be_delete, Properties.Resources.Delete_File);
            }

            SaveCustomCodeXml();
        }

        /// <summary>
        /// Returns the first free default name for a new code under node. For example, with "User
        /// Added File" and "User Added File (2)" already present, the result is "User Added File
        /// (3)". The true argument makes IsExist check code names; the folder variant passes false.
        /// </summary>
        private void GetNewCodeMenu(XmlNode node, out string newMenu)
        {
            // func: add User Added File (xx)
            string strNewMenu = "User Added File";
            newMenu = strNewMenu;
            if (XmlUtils.IsExist(node, newMenu, true) == true)
            {
                // strNewMenu = User Added File
                //          (n) =  User Added File (2), (3), ...
                int i = 2;
                // Counts up from 2 with no upper bound until a name is free.
                for (; ; )
                {
                    newMenu = string.Format("{0} ({1})", strNewMenu, i);
                    if (XmlUtils.IsExist(node, newMenu, true) == false) break;
                    i++;
                }
            }
        }

        /// <summary>
        /// Returns the first free default name for a new folder under node, using the same
        /// numbering as GetNewCodeMenu but checking folder names.
        /// </summary>
        private void GetNewFolderMenu(XmlNode node, out string newMenu)
        {
            // func: add User Added Folder (xx)
            string strNewMenu = "User Added Folder";
            newMenu = strNewMenu;
            if (XmlUtils.IsExist(node, newMenu, false) == true)
            {
                // strNewMenu = User Added Folder
                //          (n) =  User Added Folder (2), (3), ...
                int i = 2;
                // Counts up from 2 with no upper bound until a name is free.
                for (; ; )
                {
                    newMenu = string.Format("{0} ({1})", strNewMenu, i);
                    if (XmlUtils.IsExist(node, newMenu, false) == false) break;
                    i++;
                }
            }
        }

        /// <summary>
        /// Creates a code element with a unique default name under the selected folder, adds its
        /// tree node and opens the label editor at once. The new name is written to the XML only
        /// when the edit ends.
        /// </summary>
        private void MiAddFile_Click(object sender, EventArgs e)
        {
            TreeNode currentTreeNode = selectedTreeNode == null ? trwFileExplorer.SelectedNode : selectedTreeNode;
            string strid = currentTreeNode.Tag == null ? "" : (string)currentTreeNode.Tag;

            // Refuses the add once the folder already holds exactly the maximum number of codes.
            if (XmlUtils.GetCountOfCodes(selectedXmlNode) == CustomCodeLimitation.MaxCountOfCustomCode)
            {
                MessageBox.Show(MsgUtils.OverflowCountOfCustomCode, Properties.Resources.Warning, MessageBoxButtons.OK);
                return;
            }
            string newMenu;
            GetNewCodeMenu(selectedXmlNode, out newMenu);
            // AddNodeElement gives the new element an Id attribute; it is read back so the new
            // tree node can find the element again.
            XmlNode newNode = XmlUtils.AddNodeElement(selectedXmlNode, XmlUtils.Code, newMenu);
            string strId = XmlUtils.GetNodeAttr(newNode, XmlUtils.Id, "").Value;

            // Makes the new element the target of the rename that follows, because AfterLabelEdit
            // writes to selectedXmlNode.
            selectedXmlNode = newNode;

            TreeNode newTreeNode = new TreeNode();
            newTreeNode.Text = newMenu;
            newTreeNode.Tag = strId;
            newTreeNode.ImageIndex = 2;
            newTreeNode.SelectedImageIndex = 2;
            newTreeNode.ContextMenuStrip = contextFileMenu;

            // Appended at the end, which keeps the new code after the folders.
            currentTreeNode.Nodes.Add(newTreeNode);
            currentTreeNode.Expand();

            trwFileExplorer.LabelEdit = true;
            if (!newTreeNode.IsEditing) newTreeNode.BeginEdit();
            strPrevNodeLabel = newTreeNode.Text;
        }

        /// <summary>
        /// Creates a folder element with a unique default name under the selected folder and opens
        /// the label editor on its new tree node.
        /// </summary>
        private void MiAddFolder_Click(object sender, EventArgs e)
        {
            TreeNode currentTreeNode = selectedTreeNode == null ? trwFileExplorer.SelectedNode : selectedTreeNode;
            string strid = currentTreeNode.Tag == null ? "" : (string)currentTreeNode.Tag;

            // Refuses the add once the folder already holds exactly the maximum number of
            // subfolders.
            if (XmlUtils.GetCountOfFolders(selectedXmlNode) == CustomCodeLimitation.MaxCountOfCustomFolder)
            {
                MessageBox.Show(MsgUtils.OverflowCountOfCustomFolder, Properties.Resources.Warning, MessageBoxButtons.OK);
                return;
            }
            // The folder count before the add is the index just past the last folder. For example,
            // with 2 folders and 3 codes the new folder goes in at index 2, ahead of the codes.
            int nNewTreeNodeIndex = XmlUtils.GetCountOfFolders(selectedXmlNode);
            string newMenu;
            GetNewFolderMenu(selectedXmlNode, out newMenu);
            XmlNode newNode = XmlUtils.AddNodeElement(selectedXmlNode, XmlUtils.Folder, newMenu);
            string strId = XmlUtils.GetNodeAttr(newNode, XmlUtils.Id, "").Value;

            // The new folder element becomes the target of the following rename.
            selectedXmlNode = newNode;

            TreeNode newTreeNode = new TreeNode();
            newTreeNode.Text = newMenu;
            newTreeNode.Tag = strId;
            newTreeNode.ContextMenuStrip = contextFolderMenu;

            currentTreeNode.Nodes.Insert(nNewTreeNodeIndex, newTreeNode);
            currentTreeNode.Expand();

            trwFileExplorer.LabelEdit = true;
            if (!newTreeNode.IsEditing) newTreeNode.BeginEdit();
            strPrevNodeLabel = newTreeNode.Text;
        }

        /// <summary>
        /// For a code node, asks for confirmation and then stores the editor text as the element's
        /// text. Any exception in that step is ignored, and the document is saved even when nothing
        /// changed.
        /// </summary>
        private void BtnSaveCode_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = trwFileExplorer.SelectedNode;
            if (selectedNode.ImageIndex == 2)
            {
                try
                {
                    string strOldCode = selectedXmlNode.InnerText;
                    // The editor text is trimmed only for the comparison; the stored text is the
                    // untrimmed editor text.
                    if (txtCode.Text.Trim() != strOldCode)
                    {
                        DialogResult result = MessageBox.Show(
                            Properties.Resources.Do_you_want_to_save_changes,
                            Properties.Resources.Save_Changes, MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            selectedXmlNode.InnerText = txtCode.Text;
                        }
                    }
                }
                catch { }
            }
            SaveCustomCodeXml();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With no file name, writes to customcodes.xml in the folder kept in the registry. The
        /// whole owning document is saved, not just the root element.
        /// </summary>
        private void SaveCustomCodeXml(string filename = "")
        {
            if (filename == "")
            {
                filename = Path.Combine(RegEdit.GetCustomCodeFolder(), "customcodes.xml");
            }
            customCodeXml.OwnerDocument.Save(filename);
        }

        /// <summary>
        /// Writes the current document to a file the user picks, using the same save routine as
        /// normal edits.
        /// </summary>
        private void BtnBackup_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Filter = "*.xml|*.xml";
            saveFileDlg.Title = Properties.Resources.Backup_custom_menus_to_a_xml_f;
            saveFileDlg.RestoreDirectory = true;
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                string filename = saveFileDlg.FileName;
                SaveCustomCodeXml(filename);
            }
        }

        /// <summary>
        /// Merges doc2's top-level children into doc1 and returns doc1. An incoming child whose
        /// Menu equals a top-level Menu in doc1 is renamed first. A trailing " (n)" with a numeric
        /// n is removed to get a base, then base (2), (3) and so on are tried against doc1's names.
        /// For example, with "Tools" and "Tools (2)" in doc1, an incoming "Tools" becomes "Tools
        /// (3)". Names are checked only against doc1, and nested children keep their names.
        /// </summary>
        private XmlDocument AppendXmlDoc(XmlDocument doc1, XmlDocument doc2)
            // doc1 <- doc2, return doc1
        {
            int nRemainder;

            foreach (XmlNode child in doc2.DocumentElement.ChildNodes)
            {
                XmlAttribute nodeAttr = XmlUtils.GetNodeAttr(child, XmlUtils.Menu);
                bool bFound = false;
                string strMenu = "";
                if (nodeAttr != null)
                {
                    string w = nodeAttr.Value;
                
                    foreach (XmlNode child0 in doc1.DocumentElement.ChildNodes)
                    {
                        XmlAttribute nodeAttr0 = XmlUtils.GetNodeAttr(child0, XmlUtils.Menu);
                        if (nodeAttr0 != null)
                        {
                            string w0 = nodeAttr0.Value;
                            if (w0 == w)
                            {
                                bFound = true;
                                nRemainder = w.Length;
                                strMenu = w;
                                // The suffix is taken after the last space; a label without a
                                // space keeps its full text as the base.
                                int z = w.LastIndexOf(' ');
                                if (z != -1)
                                {
                                    string y = w.Substring(z + 1).Trim();
                                    if (y.Substring(0, 1) == "(" && y.Substring(y.Length - 1, 1) == ")")
                                    {
                                        y = y.Substring(1, y.Length - 2);
                                        // A bracketed word that is not a number, such as "(beta)",
                                        // stays part of the base name.
                                        if (StringUtils.IsNumeric(y))
                                            strMenu = w.Substring(0, z).Trim();
                                    }
                                }

                                break;
                            }
                        }
                    }

                    if (bFound)
                    {
                        int i = 2;
                        string strNewName = "";
                        // The loop ends at the first numbered name that no top-level child of doc1
                        // uses.
                        while(bFound)
                        {
                            strNewName = string.Format("{0} ({1})", strMenu, i);
                            bFound = false;
                            
                            foreach (XmlNode child0 in doc1.DocumentElement.ChildNodes)
                            {
                                XmlAttribute nodeAttr0 = XmlUtils.GetNodeAttr(child0, XmlUtils.Menu);
                                if (nodeAttr0 != null)
                                {
                                    if (strNewName == nodeAttr0.Value)
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                            }

                            if (bFound == false) break;

                            i++;
                        }
                        // The new name is written to the child's first attribute.
                        if (strNewName != "") child.Attributes[0].Value = strNewName;
                    }
                }
            }

            // A second pass imports each child deeply into doc1, so doc2 nodes can be appended to
            // a different document.
            foreach (XmlNode child in doc2.DocumentElement.ChildNodes)
            {
                XmlNode newNode = doc1.ImportNode(child, true);
                doc1.DocumentElement.AppendChild(newNode);
            }
            // Ids are renumbered across the merged document, since ids from the two documents
            // could collide.
            doc1 = XmlUtils.RearrangeIDs(doc1);
            return doc1;
        }

        /// <summary>
        /// Loads a chosen XML file and, depending on the answer in FrmECCReplaceOrAppend, replaces
        /// the current codes with it or merges it in, then rebuilds the tree. The file is loaded
        /// into a separate document and checked with IsCustomCodeXml before the current document is
        /// touched.
        /// </summary>
        private void BtnRestore_Click(object sender, EventArgs e)
        {
            
            OpenFileDialog saveFileDlg = new OpenFileDialog();
            saveFileDlg.Filter = "*.xml|*.xml";
            saveFileDlg.Title = Properties.Resources.Load_custom_menus_from_a_xml_f;
            saveFileDlg.RestoreDirectory = true;
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                FrmECCReplaceOrAppend frm = new FrmECCReplaceOrAppend(null);
                frm.ShowDialog();
                // The answer is read from a static field of the dialog, not from the return value
                // of ShowDialog.
                if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Replace
                    || FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Append)
                {
                    string filename = saveFileDlg.FileName;
                    XmlDocument doc0 = new XmlDocument();
                    // Setting XmlResolver to null stops the load from fetching external DTDs or
                    // entities.
                    doc0.XmlResolver = null;
                    try
                    {
                        doc0.Load(filename);
                        if (XmlUtils.IsCustomCodeXml(doc0))
                        {
                            if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Replace)
                            {
                                // Replace reloads the file into the existing owner document, so
                                // the XmlDocument object is kept and only its contents change.
                                XmlDocument docCurrent = customCodeXml.OwnerDocument;
                                docCurrent.XmlResolver = null;
                                docCurrent.Load(filename);
                                customCodeXml = docCurrent.DocumentElement;
                                LoadCustomCodes();
                            }
                            else if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Append)
                            {
                                XmlDocument doc00 = customCodeXml.OwnerDocument;
                                XmlDocument doc1 = new XmlDocument();
                                doc1.XmlResolver = null;
                                doc1.Load(filename);
                                // Append merges the file's top-level folders and codes into the
                                // current document through AppendXmlDoc.
                                doc00 = AppendXmlDoc(doc00, doc1);
                                customCodeXml = doc00.DocumentElement;
                                LoadCustomCodes();
                            }
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.This_is_not_a_xml_file_for_cus);
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(Properties.Resources.Error_during_loading_the_xml_f);
                        return;
                    }
                }
                else if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Cancel)
                {

                }
            }
        }

        /// <summary>
        /// Builds a new custom code document from a folder of .vba files and either replaces or
        /// merges the current codes with it. Code files directly in the chosen folder go into one
        /// folder named after it, and each subdirectory becomes a top-level folder, read
        /// recursively. Errors and a folder with no .vba files leave the current codes unchanged.
        /// </summary>
        private void BtnImport_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog saveFileDlg = new FolderBrowserDialog();
            DialogResult dgl;

            dgl = saveFileDlg.ShowDialog();


            if (dgl == DialogResult.OK)
            {
                string strFolder = saveFileDlg.SelectedPath;

                DirectoryInfo dirInfo = new DirectoryInfo(strFolder);
                // A path with no parent is a drive root, which is refused.
                if (dirInfo.Parent == null)
                {
                    MessageBox.Show(Properties.Resources.Do_not_select_a_root_drive_Ple,
                        Properties.Resources.Warning, MessageBoxButtons.OK);
                    return;
                }

                FrmECCReplaceOrAppend frm = new FrmECCReplaceOrAppend(null);
                frm.ShowDialog();
                if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Replace
                    || FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Append)
                {
                    XmlDocument newDoc = new XmlDocument();
                    try
                    {
                        nCountOfCodes = 0;
                        // Starts from the default template XML, so the import builds on its root
                        // element.
                        newDoc.LoadXml(CustomCodeXML.Xml_Default);

                        // Only the top-level files are loaded here, and subfolders are skipped,
                        // because the loop below adds each subdirectory as its own top-level
                        // folder.
                        string[] strFilePaths = Directory.GetFiles(strFolder, "*.vba");
                        if (strFilePaths.Length != 0)
                        {
                            // Path.GetFileNameWithoutExtension drops anything after the last dot,
                            // so a folder named "a.b" gets the label "a".
                            string strFolderName = Path.GetFileNameWithoutExtension(strFolder);
                            XmlNode node1 = XmlUtils.AddNodeElement(
                                newDoc.DocumentElement, XmlUtils.Folder, strFolderName, true);
                            LoadMenuFromFolder(strFolder, node1, false);
                        }

                        string[] strDirectories = Directory.GetDirectories(strFolder);
                        foreach (string strDir in strDirectories)
                        {
                            string strFolderName = Path.GetFileNameWithoutExtension(strDir);
                            XmlNode node1 = XmlUtils.AddNodeElement(
                                newDoc.DocumentElement, XmlUtils.Folder, strFolderName);
                            LoadMenuFromFolder(strDir, node1);
                        }
                    }
                    catch
                    {
                        MessageBox.Show(Properties.Resources.Error_while_importing_the_cust,
                            Properties.Resources.Erron_While_Importing,
                            MessageBoxButtons.OK);
                        return;
                    }
                    // nCountOfCodes counts files in every subfolder, so the import goes ahead when
                    // any level held at least one .vba file.
                    if (nCountOfCodes == 0)
                    {
                        MessageBox.Show(Properties.Resources.The_folder_doesn_t_contain_any);
                        return;
                    }

                    if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Replace)
                    {
                        // XmlElement.RemoveAll clears the root's children and its attributes, then
                        // each imported top-level folder is rebuilt under it.
                        customCodeXml.RemoveAll();

                        foreach (XmlNode child in newDoc.DocumentElement.ChildNodes)
                        {
                            string strMenu = XmlUtils.GetNodeAttr(child, XmlUtils.Menu).Value;
                            XmlAttribute xmlAttr = XmlUtils.GetNodeAttr(child, XmlUtils.Root);
                            // The Root attribute is passed on as a flag only when its value is
                            // exactly "true".
                            string strRoot = xmlAttr == null ? "" : xmlAttr.Value;
                            XmlNode node1 = XmlUtils.AddNodeElement(
                                customCodeXml, XmlUtils.Folder, strMenu, strRoot == "true" ? true : false);
                            // The subtree is rebuilt through AddNodeElement, not imported, so the
                            // new elements belong to the current document.
                            CloneXmlElement(child, node1);
                        }
                    }
                    else if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Append)
                    {
                        XmlDocument doc0 = customCodeXml.OwnerDocument;
                        // Append renames clashing top-level names and renumbers ids through
                        // AppendXmlDoc.
                        doc0 = AppendXmlDoc(doc0, newDoc);
                        customCodeXml = doc0.DocumentElement;
                    }

                    LoadCustomCodes();
                    SaveCustomCodeXml();
                }
                else if (FrmECCReplaceOrAppend.s_ECCResult == Enum_ECC_Dlg_Result.Cancel)
                {

                }
            }
        }

        /// <summary>
        /// Copies the folders and codes under srcNode into newNode recursively, folders first and
        /// then codes, the same order used by AddNode. Only the Menu attribute and the code text
        /// are carried over; other attributes come from AddNodeElement.
        /// </summary>
        private void CloneXmlElement(XmlNode srcNode, XmlNode newNode)
        {
            foreach (XmlNode child in srcNode.ChildNodes)
            {
                if (child.Name == XmlUtils.Folder)
                {
                    string strMenu = XmlUtils.GetNodeAttr(child, XmlUtils.Menu).Value;
                    XmlNode node1 = XmlUtils.AddNodeElement(newNode, XmlUtils.Folder, strMenu);
                    CloneXmlElement(child, node1);
                }
            }
            foreach (XmlNode child in srcNode.ChildNodes)
            {
                if (child.Name == XmlUtils.Code)
                {
                    string strMenu = XmlUtils.GetNodeAttr(child, XmlUtils.Menu).Value;
                    string strCode = child.InnerText;
                    XmlNode node1 = XmlUtils.AddNodeElement(newNode, XmlUtils.Code, strMenu);
                    node1.InnerText = strCode;
                }
            }
        }

        /// <summary>
        /// Adds the contents of a directory under node: subdirectories as folder elements, read
        /// recursively when bSubFolder is true, then each .vba file as a code element labelled with
        /// its file name and holding its full text. Read errors are not caught here and reach the
        /// caller's catch.
        /// </summary>
        private void LoadMenuFromFolder(string path, XmlNode node, bool bSubFolder = true)
        {
            if (bSubFolder == true)
            {
                string[] strDirectories = Directory.GetDirectories(path);
                foreach (string strDir in strDirectories)
                {
                    string strFolderName = Path.GetFileNameWithoutExtension(strDir);
                    XmlNode node1 = XmlUtils.AddNodeElement(node, XmlUtils.Folder, strFolderName);
                    LoadMenuFromFolder(strDir, node1);
                }
            }

            // loading *.vba
            string[] strFilePaths = Directory.GetFiles(path, "*.vba");
            foreach (string strFilePath in strFilePaths)
            {
                string strMenu = Path.GetFileNameWithoutExtension(strFilePath);
                XmlNode node1 = XmlUtils.AddNodeElement(node, XmlUtils.Code, strMenu);
                string strCode= File.ReadAllText(strFilePath);
                node1.InnerText = strCode;
                // Counted per file so the import can tell when no code was found anywhere.
                nCountOfCodes++;
            }
        }

        /// <summary>
        /// Moves storage to a new custom code folder, where an empty path means the default
        /// writable folder. The path is written to the registry and to the serialized settings
        /// first. When the folder changed and already has customcodes.xml, Yes loads that file, No
        /// overwrites it with the current codes, and Cancel puts back the old folder everywhere. In
        /// every remaining case the current document is saved into the new folder.
        /// </summary>
        private void SetCustomCodeFolder(string strCustomCodeFolder = "", string strOldCustomColdeFolder = "")
        {
            RegEdit.SetCustomCodeFolder(strCustomCodeFolder);
            if (strCustomCodeFolder == "")
            {
                strCustomCodeFolder = StringUtils.GetCustomCodeWritableFolder();
                RegEdit.SetCustomCodeFolder(strCustomCodeFolder);
            }
            this.setting.CustomCodeFolder = strCustomCodeFolder;
            XmlServices.Serialize<Setting>(Setting.Path, setting);

            tb_customFolder.Text = strCustomCodeFolder;

            // When the folder did not change, only the registry, settings and text box were
            // written; the document is left alone.
            if (strCustomCodeFolder == strOldCustomColdeFolder) return;

            if (!Directory.Exists(strCustomCodeFolder)) Directory.CreateDirectory(strCustomCodeFolder);
            string strCodePath = Path.Combine(strCustomCodeFolder, "customcodes.xml");
            XmlDocument doc = customCodeXml.OwnerDocument;
            bool bSave = false;
            if (File.Exists(strCodePath))
            {
                string msg = Properties.Resources.Custom_Code_already_exists_in_ + Environment.NewLine + Environment.NewLine
                    + Properties.Resources.Please_choose_an_option + Environment.NewLine
                    + Properties.Resources._Yes_Changes_Custom_Code_folde + Environment.NewLine
                    + Properties.Resources._No_Changes_Custom_Code_folder + Environment.NewLine
                    + Properties.Resources._Cancel_No_Changes;
                DialogResult res1 = MessageBox.Show(
                    msg,
                    Properties.Resources.Already_Exists,
                    MessageBoxButtons.YesNoCancel);
                if (res1 == DialogResult.Yes)
                {
                    try
                    {
                        XmlDocument docNew = new XmlDocument();
                        docNew.XmlResolver = null;
                        // The file is parsed into a scratch document first, so a parse error
                        // throws before the current document is replaced.
                        docNew.Load(strCodePath);
                        doc.XmlResolver = null;
                        doc.Load(strCodePath);
                        bSave = true;
                    }
                    catch
                    {
                        MessageBox.Show(
                            Properties.Resources.Unable_to_load_custom_code_xml,
                            Properties.Resources.Error_Loading_Custom_Code);
                    }
                }
                else if (res1 == DialogResult.No)
                {
                    try
                    {
                        doc.Save(strCodePath);
                        bSave = true;
                    }
                    catch
                    {
                        MessageBox.Show(
                            Properties.Resources.Unable_to_load_custom_code_xml,
                            Properties.Resources.Error_on_loading_custom_code);
                    }
                }
                else
                {
                    tb_customFolder.Text = strOldCustomColdeFolder;
                    RegEdit.SetCustomCodeFolder(strOldCustomColdeFolder);
                    this.setting.CustomCodeFolder = strOldCustomColdeFolder;
                    XmlServices.Serialize<Setting>(Setting.Path, setting);
                    return;
                }
            }
            // bSave stays false when the folder had no customcodes.xml or when the Yes or No step
            // failed; in those cases the current codes are written to the new path.
            if (!bSave)
            {
                doc.Save(strCodePath);
            }
            // Points the root reference at the document element, which Load may have replaced,
            // before the tree is rebuilt.
            customCodeXml = doc.DocumentElement;

            LoadCustomCodes();
        }

        /// <summary>
        /// Lets the user pick a folder and opens the picker again after each non-writable choice,
        /// until a writable folder is picked or the dialog is cancelled. The document is then saved
        /// to the folder in the registry, which is the old folder when the user cancels the
        /// conflict prompt.
        /// </summary>
        private void Btn_customFolder_Click(object sender, EventArgs e)
        {
            string strOldColdeFolder = tb_customFolder.Text.Trim();
            for (; ; )
            {
                bool bPermission = true;
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    bPermission = StringUtils.IsDirectoryWritable(folderBrowser.SelectedPath, false);
                    if (bPermission)
                    {
                        tb_customFolder.Text = folderBrowser.SelectedPath;
                        string strCustomCodeFolder = tb_customFolder.Text;

                        SetCustomCodeFolder(strCustomCodeFolder, strOldColdeFolder);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.The_folder_doesn_t_have_a_writ);
                    }
                }
                else
                {
                    break;
                }
                // bPermission is true after a cancel too, but the cancel branch has already broken
                // out of the loop.
                if (bPermission) // if bPermission == false, again open folderBrowser Dialog
                {
                    break;
                }
            }
            SaveCustomCodeXml();
        }

        /// <summary>
        /// An empty path makes SetCustomCodeFolder fall back to the default writable folder.
        /// </summary>
        private void BtnRestoreDefault_Click(object sender, EventArgs e)
        {
            string strOldColdeFolder = tb_customFolder.Text.Trim();
            SetCustomCodeFolder("", strOldColdeFolder);
        }

        /// <summary>
        /// Sorts the code entries of every folder by label, starting from the top tree node.
        /// Folders keep their order.
        /// </summary>
        private void BtnSort_Click(object sender, EventArgs e)
        {
            TreeNode rootNode = trwFileExplorer.Nodes[0];
            SortCodeFolder(rootNode);
        }

        /// <summary>
        /// Sorts the codes directly under tNode, then recurses into each child that is a folder.
        /// The top node has no Tag, so its lookup uses an empty id.
        /// </summary>
        private void SortCodeFolder(TreeNode tNode)
        {
            int iChildTreeNodeCount = tNode.Nodes.Count;
            string strId = tNode.Tag == null ? "" : tNode.Tag.ToString();
            XmlNode xNode = XmlUtils.GetNodeById(customCodeXml, strId);
            
            SortChildCodes(tNode, xNode);

            // The child count was read before sorting; sorting only reorders children, so the
            // count is still valid.
            for (int i = 0; i < iChildTreeNodeCount; i++)
            {
                TreeNode child = tNode.Nodes[i];
                strId = child.Tag.ToString();
                xNode = XmlUtils.GetNodeById(customCodeXml, strId); // the child node
                if (xNode.Name == XmlUtils.Folder)
                {
                    SortCodeFolder(child);
                }
            }
        }

        /// <summary>
        /// Reorders the code children of tNode by label, ascending with the default string
        /// comparer, in both the tree and the XML. Folders are assumed to fill the first positions,
        /// so the i-th sorted code belongs at index folderCount + i. Each code that sits later than
        /// its target is moved in front of the node now at the target. For example, with one folder
        /// and codes C, A, B, A moves before C, then B moves before C, and C is already in place.
        /// </summary>
        private void SortChildCodes(TreeNode tNode, XmlNode xNode)
        {
            // get count of child code nodes
            int iCountOfChildCodes = XmlUtils.GetCountOfCodes(xNode); // Codes
            if (iCountOfChildCodes == 0) return;
            int iCountOfChildFolders = XmlUtils.GetCountOfFolders(xNode);
            int iChildTreeNodeCount = tNode.Nodes.Count;

            Dictionary<string, string> dicSortNodes = new Dictionary<string, string>();

            int i = 0;
            for (; i < iChildTreeNodeCount; i++)
            {
                TreeNode child = tNode.Nodes[i];
                string strId = child.Tag.ToString();
                string strMenu = child.Text;
                // The id is looked up inside xNode, so only direct children of this folder are
                // matched.
                XmlNode xChild = XmlUtils.GetNodeById(xNode, strId);
                if (xChild.Name == XmlUtils.Code)
                {
                    dicSortNodes.Add(strId, strMenu);
                }
            }

            // The LINQ query keeps an ordering by label; ElementAt runs it again each time but
            // gets the same order because the dictionary is not changed.
            var sortedCodes = from pair in dicSortNodes orderby pair.Value ascending select pair;

            for (i = 0; i < iCountOfChildCodes; i++)
            {
                var child = sortedCodes.ElementAt(i);
                string iID = child.Key;
                string strMenu = child.Value;

                XmlNode xChild = XmlUtils.GetNodeById(xNode, iID);                
                TreeNode tTreeNode = tNode.Nodes.OfType<TreeNode>().FirstOrDefault(node => node.Tag.Equals(iID)); /// find TreeNode by id
                
                int iOldIndex = tTreeNode.Index;
                int iNewIndex = iCountOfChildFolders + i;
                // A code already at or before its target is left alone, since earlier steps have
                // placed everything in front of it.
                if (iNewIndex < iOldIndex) /// compare two indexes (old, new)
                {
                    string tag = tNode.Nodes[iNewIndex].Tag.ToString();
                    XmlNode xCmp = XmlUtils.GetNodeById(xNode, tag);
                    
                    tNode.Nodes.Remove(tTreeNode);
                    tNode.Nodes.Insert(iNewIndex, tTreeNode);

                    // The XML element moves in front of the element whose tree node was at the
                    // target index, which keeps the XML order the same as the tree order.
                    xNode.InsertBefore(xNode.RemoveChild(xChild), xCmp);                    
                }                
            }
        }

        /// <summary>
        /// Swaps the selected code with the entry above it in both the tree and the XML, and only
        /// when that entry is also a code, so codes never move above folders. The top node and
        /// folders are ignored.
        /// </summary>
        private void BtnMoveUp_Click(object sender, EventArgs e)
        {
            TreeNode currTNode = selectedTreeNode == null ? trwFileExplorer.SelectedNode : selectedTreeNode;
            string currTreeNodeId = currTNode.Tag == null ? "" : currTNode.Tag.ToString();
            if (currTreeNodeId == "") return;

            XmlNode currXNode = XmlUtils.GetNodeById(customCodeXml, currTreeNodeId);
            if (currXNode.Name == XmlUtils.Code)
            {
                int iCurrIndex = currTNode.Index;
                if (iCurrIndex > 0)
                {
                    TreeNode parent = currTNode.Parent;
                    XmlNode parentXNode = currXNode.ParentNode;

                    int iPrevIndex = iCurrIndex - 1;
                    TreeNode currPrevNode = currTNode.Parent.Nodes[iPrevIndex];
                    string prevNodeTag = currPrevNode.Tag.ToString();
                    XmlNode prevXNode = XmlUtils.GetNodeById(customCodeXml, prevNodeTag);
                    if (prevXNode.Name == XmlUtils.Code)
                    {
                        parent.Nodes.Remove(currTNode);
                        parent.Nodes.Insert(iPrevIndex, currTNode);
                        trwFileExplorer.SelectedNode = currTNode;

                        // RemoveChild returns the detached element, which is put back in front of
                        // its former predecessor.
                        parentXNode.InsertBefore(parentXNode.RemoveChild(currXNode), prevXNode);
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the selected code with the entry below it in both the tree and the XML. The tree
        /// keeps folders ahead of codes, so the entry after a code is another code. The last entry
        /// and non-code nodes are ignored.
        /// </summary>
        private void BtnMoveDown_Click(object sender, EventArgs e)
        {
            TreeNode currTNode = selectedTreeNode == null ? trwFileExplorer.SelectedNode : selectedTreeNode;
            string currTreeNodeId = currTNode.Tag == null ? "" : currTNode.Tag.ToString();
            if (currTreeNodeId == "") return;

            XmlNode currXNode = XmlUtils.GetNodeById(customCodeXml, currTreeNodeId);
            if (currXNode.Name == XmlUtils.Code)
            {
                TreeNode parent = currTNode.Parent;
                int iCurrIndex = currTNode.Index;
                if (iCurrIndex < parent.Nodes.Count - 1)
                {                    
                    XmlNode parentXNode = currXNode.ParentNode;

                    int iPrevIndex = iCurrIndex + 1;
                    TreeNode currNextNode = currTNode.Parent.Nodes[iPrevIndex];
                    string nextNodeTag = currNextNode.Tag.ToString();
                    XmlNode nextXNode = XmlUtils.GetNodeById(customCodeXml, nextNodeTag);

                    parent.Nodes.Remove(currTNode);
                    parent.Nodes.Insert(iPrevIndex, currTNode);
                    trwFileExplorer.SelectedNode = currTNode;

                    // The detached element goes back in after its former successor, which mirrors
                    // the move in the tree.
                    parentXNode.InsertAfter(parentXNode.RemoveChild(currXNode), nextXNode);
                    
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which holds the image list, context menus and
        /// tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every event handler. The image list key
        /// order fixes indices 0 to 3 (closed folder, open folder, code, selected code), which the
        /// tree code relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditCustomCode));
            this.txtCode = new System.Windows.Forms.TextBox();
            this.trwFileExplorer = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextFolderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miRenameFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.contextFileMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miRenameFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveCode = new System.Windows.Forms.Button();
            this.gbxCode = new System.Windows.Forms.GroupBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRestoreDefault = new System.Windows.Forms.Button();
            this.btn_customFolder = new System.Windows.Forms.Button();
            this.tb_customFolder = new System.Windows.Forms.TextBox();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextFolderMenu.SuspendLayout();
            this.contextFileMenu.SuspendLayout();
            this.gbxCode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            // 
            // trwFileExplorer
            // 
            resources.ApplyResources(this.trwFileExplorer, "trwFileExplorer");
            this.trwFileExplorer.ImageList = this.imageList1;
            this.trwFileExplorer.Name = "trwFileExplorer";
            this.trwFileExplorer.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TrwFileExplorer_AfterLabelEdit);
            this.trwFileExplorer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TrwFileExplorer_AfterSelect);
            this.trwFileExplorer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TrwFileExplorer_NodeMouseClick);
            this.trwFileExplorer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrwFileExplorer_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder (1).png");
            this.imageList1.Images.SetKeyName(1, "folder_open.png");
            this.imageList1.Images.SetKeyName(2, "text_block.png");
            this.imageList1.Images.SetKeyName(3, "text.png");
            // 
            // contextFolderMenu
            // 
            this.contextFolderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddFile,
            this.miAddFolder,
            this.toolStripSeparator1,
            this.miRenameFolder,
            this.toolStripSeparator2,
            this.miDeleteFolder});
            this.contextFolderMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextFolderMenu, "contextFolderMenu");
            // 
            // miAddFile
            // 
            this.miAddFile.Name = "miAddFile";
            resources.ApplyResources(this.miAddFile, "miAddFile");
            this.miAddFile.Click += new System.EventHandler(this.MiAddFile_Click);
            // 
            // miAddFolder
            // 
            this.miAddFolder.Name = "miAddFolder";
            resources.ApplyResources(this.miAddFolder, "miAddFolder");
            this.miAddFolder.Click += new System.EventHandler(this.MiAddFolder_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // miRenameFolder
            // 
            this.miRenameFolder.Name = "miRenameFolder";
            resources.ApplyResources(this.miRenameFolder, "miRenameFolder");
            this.miRenameFolder.Click += new System.EventHandler(this.MiRenameFolder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // miDeleteFolder
            // 
            this.miDeleteFolder.Name = "miDeleteFolder";
            resources.ApplyResources(this.miDeleteFolder, "miDeleteFolder");
            this.miDeleteFolder.Click += new System.EventHandler(this.MiDeleteFolder_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // contextFileMenu
            // 
            this.contextFileMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRenameFile,
            this.toolStripSeparator4,
            this.miDeleteFile});
            this.contextFileMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextFileMenu, "contextFileMenu");
            // 
            // miRenameFile
            // 
            this.miRenameFile.Name = "miRenameFile";
            resources.ApplyResources(this.miRenameFile, "miRenameFile");
            this.miRenameFile.Click += new System.EventHandler(this.MiRenameFile_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // miDeleteFile
            // 
            this.miDeleteFile.Name = "miDeleteFile";
            resources.ApplyResources(this.miDeleteFile, "miDeleteFile");
            this.miDeleteFile.Click += new System.EventHandler(this.MiDeleteFile_Click);
            // 
            // btnSaveCode
            // 
            resources.ApplyResources(this.btnSaveCode, "btnSaveCode");
            this.btnSaveCode.Name = "btnSaveCode";
            this.btnSaveCode.UseVisualStyleBackColor = true;
            this.btnSaveCode.Click += new System.EventHandler(this.BtnSaveCode_Click);
            // 
            // gbxCode
            // 
            this.gbxCode.Controls.Add(this.btnSaveCode);
            this.gbxCode.Controls.Add(this.txtCode);
            resources.ApplyResources(this.gbxCode, "gbxCode");
            this.gbxCode.Name = "gbxCode";
            this.gbxCode.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnBackup
            // 
            resources.ApplyResources(this.btnBackup, "btnBackup");
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.BtnBackup_Click);
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.BtnRestore_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRestoreDefault);
            this.groupBox1.Controls.Add(this.btn_customFolder);
            this.groupBox1.Controls.Add(this.tb_customFolder);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnRestoreDefault
            // 
            resources.ApplyResources(this.btnRestoreDefault, "btnRestoreDefault");
            this.btnRestoreDefault.Name = "btnRestoreDefault";
            this.btnRestoreDefault.UseVisualStyleBackColor = true;
            this.btnRestoreDefault.Click += new System.EventHandler(this.BtnRestoreDefault_Click);
            // 
            // btn_customFolder
            // 
            resources.ApplyResources(this.btn_customFolder, "btn_customFolder");
            this.btn_customFolder.Name = "btn_customFolder";
            this.btn_customFolder.UseVisualStyleBackColor = true;
            this.btn_customFolder.Click += new System.EventHandler(this.Btn_customFolder_Click);
            // 
            // tb_customFolder
            // 
            resources.ApplyResources(this.tb_customFolder, "tb_customFolder");
            this.tb_customFolder.Name = "tb_customFolder";
            this.tb_customFolder.ReadOnly = true;
            // 
            // btnSort
            // 
            this.btnSort.BackgroundImage = Properties.Resources.sort_a_to_z;
            resources.ApplyResources(this.btnSort, "btnSort");
            this.btnSort.Name = "btnSort";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.BtnSort_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.BackgroundImage = Properties.Resources.moveup_code;
            resources.ApplyResources(this.btnMoveUp, "btnMoveUp");
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.BtnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.BackgroundImage = Properties.Resources.movedown_code;
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.BtnMoveDown_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 1000000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // FrmEditCustomCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnSort);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbxCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trwFileExplorer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditCustomCode";
            this.Load += new System.EventHandler(this.FrmEditCustomCode_Load);
            this.contextFolderMenu.ResumeLayout(false);
            this.contextFileMenu.ResumeLayout(false);
            this.gbxCode.ResumeLayout(false);
            this.gbxCode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
