/*
 * Searches repositories by keyword through the Github helper, lists one page of hits, shows the
 * chosen repository's contents as a lazily filled tree, and shows a clicked file's text so it can
 * be copied or passed to connect.InsertCodeFromGithub. A search stores its keyword in QueryText
 * and fetches page 1; GitSearch refills the list and calls SetPage. The navigator buttons use the
 * paging fields shared with SetPage and GitSearch to fetch another page of the same query.
 * Selecting a list entry loads the root of that repository into the tree. Closing the form only
 * hides it unless ForceClose was called first.
 */
using ValneTec.Properties;
using ValneTec.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public partial class FrmGithub : Form
    {
        /// <summary>
        /// Set only by ForceClose; while false, FormClosing cancels the close and hides the form
        /// instead.
        /// </summary>
        private bool bForceClose = false;

        private Connect connect;

        /// <summary>
        /// Filled in the same order as lstGitName, so a list index also indexes this list; the
        /// selection handler relies on that when it bounds-checks the index.
        /// </summary>
        private List<GitItem> lstGitItem = new List<GitItem>();

        /// <summary>
        /// Paging state shared by SetPage, GitSearch and the navigator handlers. nPageIndex is
        /// 1-based once any results exist.
        /// </summary>
        private int nTotalCount = 0;
        private int nPageCount = 0;
        private int nPageIndex = 0;
        private int nCountPerPage = 10;
        /// <summary>
        /// Keeps the last searched keyword so that paging refetches the same query even if the text
        /// box has been edited since.
        /// </summary>
        private string QueryText = "";

        private Button btnSearch;
        private TextBox txtKeyword;
        private Label label1;
        private Label lblResult;
        private TreeView tvContent;
        private ImageList imageList1;
        private RichTextBox txtFile;
        private ExListBox lstGitName;
        private ToolStrip tsNavigator;
        private ToolStripButton btnMoveFirst;
        private ToolStripButton btnMovePrev;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox txtPosition;
        private ToolStripLabel lblTotalCount;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnMoveNext;
        private ToolStripButton btnMoveLast;
        private GroupBox gbxGithub;
        private Label lblDescription;
        private Button btnCopy;
        private Button btnCopySelection;
        private Button btnInsertSelection;
        private Button btnInsert;
        private Button btnClose;
        private Label label3;
        private Label label2;

        public FrmGithub(Connect connect)
        {
            InitializeComponent();

            this.connect = connect;
        }

        /// <summary>
        /// Derives the page count from nTotalCount, clamps the requested index into 1..nPageCount,
        /// and sets the navigator label, position box and button states to match. With zero results
        /// the whole navigator is disabled.
        /// </summary>
        private void SetPage(int index)
        {
            nPageIndex = index;
            // Ceiling division: 25 results at 10 per page give 2 + 1 = 3 pages, and exactly 20
            // results give 2 + 0 = 2.
            nPageCount = (nTotalCount / nCountPerPage) + (nTotalCount % nCountPerPage == 0 ? 0 : 1);
            if (nPageCount == 0)
            {
                lblTotalCount.Text = "of 0";
                txtPosition.Text = "0";

                tsNavigator.Enabled = false;
            }
            else
            {
                tsNavigator.Enabled = true;

                if (nPageCount == 1)
                {
                    btnMoveFirst.Enabled = false;
                    btnMovePrev.Enabled = false;
                    btnMoveNext.Enabled = false;
                    btnMoveLast.Enabled = false;

                    lblTotalCount.Text = "of 1";
                    txtPosition.Text = "1";
                }

                // An index of 0, or a Prev below page 1, is raised to 1, and an index past the end
                // is lowered to the last page. Callers then read nPageIndex to get the clamped
                // value.
                if (nPageIndex == 0) nPageIndex = 1;

                if (nPageIndex > nPageCount) nPageIndex = nPageCount;

                lblTotalCount.Text = string.Format("of {0}", nPageCount);
                txtPosition.Text = nPageIndex.ToString();

                if (nPageIndex == 1)
                {
                    btnMoveFirst.Enabled = false;
                    btnMovePrev.Enabled = false;

                    btnMoveNext.Enabled = true;
                    btnMoveLast.Enabled = true;
                }
                else if (nPageIndex == nPageCount)
                {
                    btnMoveFirst.Enabled = true;
                    btnMovePrev.Enabled = true;

                    btnMoveNext.Enabled = false;
                    btnMoveLast.Enabled = false;
                }
                else
                {
                    btnMoveFirst.Enabled = true;
                    btnMovePrev.Enabled = true;
                    btnMoveNext.Enabled = true;
                    btnMoveLast.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Always starts a new query at page 1. Selecting entry 0 raises SelectedIndexChanged,
        /// which loads that repository's contents.
        /// </summary>
        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            QueryText = txtKeyword.Text.Trim();

            await GitSearch(QueryText, 1, nCountPerPage);

            if (lstGitName.Items.Count > 0)
                lstGitName.SelectedIndex = 0;
        }

        private async Task<bool> GitSearch(string q, int page, int per_page)
        {
            // A wait window stays up during the request. On any exception it is closed and false
            // is returned, with no message shown.
            WaitWndFun waitForm = new WaitWndFun();
            waitForm.Show(this);

            try
            {
                string strResult = await Github.Search(q, page, nCountPerPage);
                SearchResult result = JsonConvert.DeserializeObject<SearchResult>(strResult);

                waitForm.Close();

                // The reported total drives paging, not the number of items returned on this page.
                nTotalCount = result.Total_Count;

                lblResult.Text = string.Format("{0} Repository Result{1}", nTotalCount, nTotalCount > 1 ? "s" : "");

                lstGitName.Items.Clear();
                lstGitItem.Clear();

                // With no results the paging controls are reset to show no pages.
                if (nTotalCount == 0)
                {
                    SetPage(0);
                    return true;
                }

                SetPage(page);

                // Each hit goes into both lists at the same position; its GitItem is kept in Tag
                // for the selection handler.
                foreach (ValneTec.Utils.GitItem item in result.Items)
                {
                    ExListBoxItem gitItem = new ExListBoxItem(item.Id, item.Full_Name, item.Description, null);
                    gitItem.Tag = item;
                    lstGitName.Items.Add(gitItem);
                    lstGitItem.Add(item);
                }
            }
            catch
            {
                waitForm.Close();
                return false;
            }

            return true;
        }

        private async void LstGitName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means nothing is selected, which happens after the list is cleared.
            if (lstGitName.SelectedIndex == -1) return;

            if (lstGitName.SelectedIndex > lstGitItem.Count - 1) return;

            tvContent.Nodes.Clear();

            WaitWndFun waitForm = new WaitWndFun();
            waitForm.Show(this);

            // The repository comes from the Tag set in GitSearch.
            ExListBoxItem ex_item = (ExListBoxItem)lstGitName.SelectedItem;
            GitItem item = (GitItem)ex_item.Tag;

            gbxGithub.Text = item.Full_Name;
            lblDescription.Text = item.Description;

            string strResult = "";

            try
            {
                // Removing the {+path} placeholder from the contents URL template requests the
                // repository's root listing.
                strResult = await Github.GetResponseString(item.Contents_Url.Replace("{+path}", ""));
            }
            catch (Exception ex)
            {
                waitForm.Close();

                MessageBox.Show(ex.Message, Resources._Error);
                return;
            }

            // Two passes add all folders before all files. Nodes are keyed by Sha and use image 0
            // for folders and image 3 for files.
            List<Content> contents = JsonConvert.DeserializeObject<List<Content>>(strResult);
            foreach (Content newContent in contents)
            {
                if (newContent.Type == "dir")
                {
                    TreeNode newNode = tvContent.Nodes.Add(newContent.Sha, newContent.Name, 0);
                    newNode.Tag = newContent;
                }
            }
            foreach (Content newContent in contents)
            {
                if (newContent.Type == "file")
                {
                    TreeNode newNode = tvContent.Nodes.Add(newContent.Sha, newContent.Name, 3);
                    newNode.Tag = newContent;
                }
            }

            waitForm.Close();
        }

        /// <summary>
        /// A folder with no children is fetched once and cached as child nodes; later clicks only
        /// toggle it. A file is downloaded into the viewer. Any exception closes the wait window
        /// and is shown in a message box.
        /// </summary>
        private async void TvContent_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The wait window is shown only when the node has no children yet, since only then is
            // a request made.
            WaitWndFun waitForm = new WaitWndFun();
            try
            {
                TreeNode node = e.Node;

                // Emptiness of node.Nodes serves as the not-yet-loaded marker. A folder whose
                // fetched listing is empty stays empty, so it is fetched again on each click.
                if (node.Nodes.Count == 0)
                    waitForm.Show(this);

                Content content = (Content)node.Tag;
                // A folder click disables every copy and insert button, because no file text is
                // current for it.
                if (content.Type == "dir")
                {
                    btnCopy.Enabled = false;
                    btnCopySelection.Enabled = false;
                    btnInsert.Enabled = false;
                    btnInsertSelection.Enabled = false;

                    // Matching the selected image to the normal one keeps the folder icon when the
                    // node is selected.
                    node.SelectedImageIndex = 0;
                    if (node.Nodes.Count == 0)
                    {
                        string strResult = await Github.GetResponseString(content.Url);

                        List<Content> contents = JsonConvert.DeserializeObject<List<Content>>(strResult);
                        foreach (Content newContent in contents)
                        {
                            if (newContent.Type == "dir")
                            {
                                TreeNode newNode = node.Nodes.Add(newContent.Sha, newContent.Name, 0);
                                newNode.Tag = newContent;
                            }
                        }
                        foreach (Content newContent in contents)
                        {
                            if (newContent.Type == "file")
                            {
                                TreeNode newNode = node.Nodes.Add(newContent.Sha, newContent.Name, 3);
                                newNode.Tag = newContent;
                            }
                        }

                        node.Expand();
                    }
                    else
                    {
                        if (node.IsExpanded)
                            node.Collapse();
                        else
                            node.Expand();
                    }
                }
                else if (content.Type == "file")
                {
                    // Copy is enabled for any file. Insert is enabled here only for .cls, .bas and
                    // .vbs extensions, and the selection buttons wait until text is selected.
                    string filename = node.Text;
                    string ext = Path.GetExtension(filename);
                    btnCopy.Enabled = true;
                    btnCopySelection.Enabled = false;
                    btnInsertSelection.Enabled = false;
                    if (ext == ".cls")
                    {
                        btnInsert.Enabled = true;
                    }
                    else if (ext == ".bas")
                    {
                        btnInsert.Enabled = true;
                    }
                    else if (ext == ".vbs")
                    {
                        btnInsert.Enabled = true;
                    }
                    else
                    {
                        btnInsert.Enabled = false;
                    }
                    node.SelectedImageIndex = 3;
                    // The raw file is fetched from Download_Url rather than from the contents API
                    // URL.
                    WebResponse response = await Github.GetResponse(content.Download_Url);
                    StreamReader streamReader = new StreamReader(response.GetResponseStream());
                    string strFile = streamReader.ReadToEnd();
                    // The connection is free for the next request only once the response is closed.
                    response.Close();
                    // Each LF is turned into CRLF before the text goes into the viewer.
                    strFile = strFile.Replace("\n", "\r\n");
                    txtFile.Text = strFile;
                }
                waitForm.Close();
            }
            catch (Exception ex)
            {
                waitForm.Close();

                MessageBox.Show(ex.Message, Resources._Error);
            }
        }
        /// <summary>
        /// SetPage runs before the fetch so the navigator updates at once. GitSearch calls SetPage
        /// again once the new total is known. Clearing txtFile raises TextChanged, which disables
        /// the insert buttons.
        /// </summary>
        private async void BtnMoveFirst_Click(object sender, EventArgs e)
        {
            SetPage(1);
            await GitSearch(QueryText, 1, nCountPerPage);
            // An empty or failed page leaves no item at index 0, so nothing is selected then.
            if (lstGitName.Items.Count > 0)
                lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private async void BtnMovePrev_Click(object sender, EventArgs e)
        {
            // The pre-decrement changes the shared nPageIndex before SetPage clamps it, so
            // GitSearch receives the clamped page. For example, page 3 becomes 2.
            SetPage(--nPageIndex);
            await GitSearch(QueryText, nPageIndex, nCountPerPage);
            if (lstGitName.Items.Count > 0)
                lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private async void BtnMoveNext_Click(object sender, EventArgs e)
        {
            // The pre-increment changes the shared nPageIndex; SetPage lowers it to nPageCount if
            // it goes past the end.
            SetPage(++nPageIndex);
            await GitSearch(QueryText, nPageIndex, nCountPerPage);
            if (lstGitName.Items.Count > 0)
                lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private async void BtnMoveLast_Click(object sender, EventArgs e)
        {
            // SetPage sets nPageIndex to the last page, and that value is what GitSearch fetches.
            SetPage(nPageCount);
            await GitSearch(QueryText, nPageIndex, nCountPerPage);
            if (lstGitName.Items.Count > 0)
                lstGitName.SelectedIndex = 0;
            txtFile.Text = "";
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtFile.Text);
        }

        private void BtnCopySelection_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtFile.SelectedText);
        }

        /// <summary>
        /// Passes the whole viewer text to connect.
        /// </summary>
        private void BtnInsert_Click(object sender, EventArgs e)
        {
            string code = txtFile.Text;
            connect.InsertCodeFromGithub(code);
        }

        /// <summary>
        /// Passes only the highlighted text to connect.
        /// </summary>
        private void BtnInsertSelection_Click(object sender, EventArgs e)
        {
            string code = txtFile.SelectedText;
            connect.InsertCodeFromGithub(code);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// The only way to let the form actually close. Any other close request just hides it.
        /// </summary>
        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }

        /// <summary>
        /// Hiding instead of closing keeps this instance, with its results, tree and paging, for
        /// the next time it is shown.
        /// </summary>
        private void FrmGithub_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                e.Cancel = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Empty text disables both insert buttons. Non-empty text enables full insert, while
        /// insert-selection is left to the selection handler.
        /// </summary>
        private void TxtFile_TextChanged(object sender, EventArgs e)
        {
            if (txtFile.Text == "")
            {
                btnInsert.Enabled = false;
                btnInsertSelection.Enabled = false;
            }
            else
            {
                btnInsert.Enabled = true;
            }
        }

        /// <summary>
        /// Both selection buttons follow whether any text is highlighted.
        /// </summary>
        private void TxtFile_SelectionChanged(object sender, EventArgs e)
        {
            if (txtFile.SelectedText == "")
            {
                btnCopySelection.Enabled = false;
                btnInsertSelection.Enabled = false;
            }
            else
            {
                btnInsertSelection.Enabled = true;
                btnCopySelection.Enabled = true;
            }
        }

        /// <summary>
        /// Each move passes the form to connect.SaveFormLocation. The null check covers a form
        /// built without a connect.
        /// </summary>
        private void FrmGithub_Move(object sender, EventArgs e)
        {
            if (connect != null)
                connect.SaveFormLocation(this);
        }
    }
}
