/*
 * Builds a VBA macro that drives Internet Explorer, from elements the user picks on a web page. A
 * URL is loaded into an off-screen WebBrowser. On DocumentCompleted the page's elements are
 * filtered by tag into Interactive and Data lists, and each row keeps its HtmlElement in Tag and
 * its position in the scanned collection. Picking a row shows the opening tag's attributes and
 * stages a locator (search type, value, index) in a one-row grid; Add Action turns that locator
 * and a chosen action into a row of lvActions, which can be reordered by dragging. GenerateCode
 * rebuilds strCode and the preview box from lvActions, and Insert or Copy passes the text on;
 * closing only hides the form unless ForceClose was called.
 */
using ValneTec.Utils;
using PelneLia.Interop.VBAExtensibility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ValneTec.Forms {
	/// <summary>
	/// Form for creating IE Macro
	/// </summary>
	public class FrmIE: Form {
		/// <summary>
		/// The generated Internet Explorer Macro
		/// </summary>
		public string GeneratedCode { get { return strCode; } }
		// variables
		public bool bInsert = false;
		/// <summary>
		/// Host object and target code pane; both are null until ShowModeless runs, so anything
		/// that uses connect must run after the form has been shown through it.
		/// </summary>
		Connect connect = null;
		CodePane pane = null;
		/// <summary>
		/// Holds the text of the last GenerateCode run and backs GeneratedCode; it is reset to ""
		/// at the start of each run and ends with the full Sub, so it is empty only before the
		/// first generation.
		/// </summary>
		string strCode = "";
		/// <summary>
		/// The browser is never added to the form's controls; it only loads pages so that their DOM
		/// can be read in WebBrowser_DocumentCompleted.
		/// </summary>
		WebBrowser webBrowser = new WebBrowser();
		string webPageURL = "";
		/// <summary>
		/// False while a page is loading and true once its lists are filled, so list selection
		/// events are ignored while the lists are cleared and rebuilt.
		/// </summary>
		bool bSelectionMode = false;
		/// <summary>
		/// True for a full scan of Document.All, false for a search. It also decides whether a
		/// staged locator reads "All" with an empty value, which GenerateCode turns into an
		/// IE.Document.all lookup.
		/// </summary>
		bool bExtractAllElement = true;
		/// <summary>
		/// Counts every element passed to AddElement, including excluded ones, so a row's index is
		/// its position in the scanned collection and not its row number in the list.
		/// </summary>
		int nElementIndex = 0;
		/// <summary>
		/// Set only by ForceClose; while it is false, FrmIE_FormClosing cancels the close and hides
		/// the form.
		/// </summary>
		bool bForceClose = false;
		/// <summary>
		/// Scratch state for the drag reorder of lvActions; it is refilled from the current
		/// selection on each mouse-up and again in MoveItems.
		/// </summary>
		List<int> lstSelectedIndex = new List<int>();    // selected items index
		int minIndex = -1, maxIndex = -1;
		/// <summary>
		/// Group names returned by GetCategoryWithAll; GetCategory compares against these, so a
		/// renamed value must stay equal in both places.
		/// </summary>
		string HtmlElement_MainRoot = "Main root";
		string HtmlElement_DocumentMetadata = "Document metadata";
		string HtmlElement_SectioningRoot = "Sectioning root";
		string HtmlElement_ContentSectioning = "Content sectioning";
		string HtmlElement_TextContent = "Text content";
		string HtmlElement_InlineTextSemantics = "Inline text semantics";
		string HtmlElement_ImageAndMultimedia = "Image and Multimedia";
		string HtmlElement_EmbeddedContent = "Embedded content";
		string HtmlElement_Scripting = "Scripting";
		string HtmlElement_DemarcatingEdits = "Demarcating edits";
		string HtmlElement_TableContent = "Table content";
		string HtmlElement_Forms = "Forms";
		string HtmlElement_InteractiveElements = "Interactive elements";
		string HtmlElement_WebComponents = "Web Components";
		string HtmlElement_ObsoleteAndDeprecatedElements = "Obsolete and deprecated elements";
		/// <summary>
		/// Text stored in column 1 of the element lists; LvAllElements_SelectedIndexChanged reads
		/// it back to choose the action tab.
		/// </summary>
		string Category_Interactive = "Interactive";
		string Category_Data = "Data";
		/// <summary>
		/// These must equal the cbxSearchType item texts "ID", "Tag" and "Name", because the
		/// handlers compare the combo text and the stored locator text against them.
		/// </summary>
		string SearchTypeByID = "ID";
		string SearchTypeByTag = "Tag";
		string SearchTypeByName = "Name";
		/// <summary>
		/// These must equal the cbxActionInteractive and cbxActionData item texts, because
		/// GenerateCode matches column 3 of lvActions against them to choose the emitted statement.
		/// </summary>
		string Action_Click = "Click";
		string Action_EnterValue = "Enter Value";
		string Action_OnlyRead = "Only Read";
		string Action_ReadToSheet = "Read To Sheet";
		string Action_ReadToVariable = "Read To Variable";
		
		#region FormDesigner
		private System.ComponentModel.IContainer components = null;
		private Label label1;
		private TextBox txtURL;
		private Button btnExtractElements;
		private ListView lvProperty;
		private ColumnHeader col_Property;
		private ColumnHeader col_Value;
		private TextBox txtElement;
		private GroupBox groupBox1;
		private ComboBox cbxSearchType;
		private Button btnSearch;
		private TextBox txtSearchValue;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private ListView lvElementAll;
		private ColumnHeader col_Index_A;
		private ColumnHeader col_Category_A;
		private ColumnHeader col_ID_A;
		private ColumnHeader col_Name_A;
		private ColumnHeader col_Tag_A;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel tslStatus;
		private UserCtrl.ListViewEx lvActions;
		private TabControl tabAction;
		private TabPage tabPage1;
		private ComboBox cbxActionInteractive;
		private TabPage tabPage2;
		private TextBox txtActionText;
		private Button btnRemoveAction;
		private Button btnAddAction;
		private ComboBox cbxActionData;
		private ColumnHeader col_SearchType;
		private ColumnHeader col_SearchValue;
		private ColumnHeader col_Index;
		private ColumnHeader col_Action;
		private Label label2;
		private DataGridView dgvSelectedElement;
		private DataGridViewTextBoxColumn col_SearchType_DG;
		private DataGridViewTextBoxColumn col_SearchValue_DG;
		private DataGridViewTextBoxColumn col_Index_DG;
		private ColumnHeader col_ActionValue;
		private Label label3;
		private Button btnClose;
		private Button btnCopy;
		private Button btnInsert;
		private GroupBox groupBox2;
		private TextBox txtCode;
		private CheckBox chkMakeIEInvisible;
		private TabControl tabElement;
		private TabPage tabElementAll;
		private TabPage tabElementInteractive;
		private ListView lvElementInteractive;
		private ColumnHeader col_Index_I;
		private ColumnHeader col_Category_I;
		private ColumnHeader col_ID_I;
		private ColumnHeader col_Name_I;
		private ColumnHeader col_Tag_I;
		private TabPage tabElementData;
		private ListView lvElementData;
		private ColumnHeader col_Index_D;
		private ColumnHeader col_Category_D;
		private ColumnHeader col_ID_D;
		private ColumnHeader col_Name_D;
		private ColumnHeader col_Tag_D;
		#endregion // FormDesigner

		/// <summary>
		/// Constructor
		/// </summary>
		public FrmIE() {
			// Setting SelectedIndex on the combos raises their change events once the controls
			// exist; for cbxActionInteractive, index 0 ("Click") keeps txtActionText hidden.
			InitializeComponent();

			// set webbrowser
			webBrowser.AllowNavigation = true;
			webBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;

			// initial value
			cbxSearchType.SelectedIndex = 0;
			cbxActionInteractive.SelectedIndex = 0;
			cbxActionData.SelectedIndex = 0;
		}

		/// <summary>
		/// Shows modeless
		/// </summary>
		/// <param name="cnt">Instance of Connect class</param>
		/// <param name="pane">Active code pane</param>
		public void ShowModeless(Connect cnt, CodePane pane) {
			// Stores the host and pane before the form is shown; Insert and FrmIE_Move depend on
			// connect being set.
			connect = cnt;
			this.pane = pane;

			connect.RestoreFormLocation(this);

			// Showing with the host's main window as owner keeps the form modeless and tied to
			// that window; since closing only hides the form, the same instance can be shown again
			// this way.
			IWin32Window win = connect.GetMainWindowHandle();
			Show(win);
		}

		/// <summary>
		/// Validate the WebBrowser object
		/// </summary>
		/// <param name="wb">WebBrowser object</param>
		/// <returns></returns>
		private bool ValidateWebBrowser(WebBrowser wb) {
			// A page counts as loaded only when a document exists and it is not "about:blank";
			// otherwise the lists are left empty.
			if(wb.Document == null || (wb.Document != null && wb.Document.Url.AbsoluteUri == "about:blank")) {
				// unable to load for some reason
				return false;
			}
			return true;
		}

		/// <summary>
		/// Document Completed for web browser
		/// </summary>
		/// <param name="sender">WebBrowser object</param>
		/// <param name="e">system event</param>
		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
			// Resets the index counter and clears all three lists before any early return, so a
			// failed load never leaves rows from the previous page.
			nElementIndex = 0;
			WebBrowser wb = sender as WebBrowser;
			lvElementAll.Items.Clear();
			lvElementInteractive.Items.Clear();
			lvElementData.Items.Clear();

			// validate
			if(!ValidateWebBrowser(wb)) {
				tslStatus.Text = "Invalidate URL.";
				return;
			}

			if(bExtractAllElement) {
				ExtractAllElements(wb.Document.All);
				tslStatus.Text = "Showing all elements.";
			}
			else {
				// search elements
				string searchType = cbxSearchType.Text;
				// The search value is trimmed and lowercased before lookup; by ID a single element
				// is added (index 0), by Tag or Name the matching collection is scanned as in a
				// full extraction.
				string searchValue = txtSearchValue.Text.Trim().ToLower();
				if(searchType == SearchTypeByID) {
					HtmlElement element = wb.Document.GetElementById(searchValue);
					AddElement(element);
				}
				else if(searchType == SearchTypeByTag) {
					HtmlElementCollection htmlElementCollection = wb.Document.GetElementsByTagName(searchValue);
					ExtractAllElements(htmlElementCollection);
					tslStatus.Text = "Showing some elements searched.";
				}
				else if(searchType == SearchTypeByName) {
					HtmlElementCollection htmlElementCollection = wb.Document.All.GetElementsByName(searchValue);
					ExtractAllElements(htmlElementCollection);
					tslStatus.Text = "Showing some elements searched.";
				}
				// The count comes from lvElementAll, which holds only elements that GetCategory
				// kept, so matches with excluded tags are not counted.
				int itemCount = lvElementAll.Items.Count;
				if(itemCount == 0) tslStatus.Text = "No Exist.";
				else if(itemCount == 1) tslStatus.Text = "An element is searched.";
				else tslStatus.Text = $"{itemCount} elements are searched.";
			}

			// The macro preview is rebuilt after every load so it reflects the current URL box,
			// and only then are list selections enabled.
			GenerateCode();
			bSelectionMode = true;
		}

		/// <summary>
		/// Adds html element to the element lists
		/// </summary>
		/// <param name="element">HtmlElement</param>
		private void AddElement(HtmlElement element) {
			// Increments the index before the category check, so excluded tags still use a number.
			// For Document.All holding html(0), head(1), body(2), div(3), only the div is listed,
			// with index 3; that is the index objCollection(3) needs in the generated code.
			if(element == null) return;
			string strName = element.Name ?? "";
			string strId = element.Id ?? "";
			string strTagName = element.TagName ?? "";
			string category = GetCategory(strTagName);
			nElementIndex++;
			if(category == "") return;
			// The same five values are placed in lvElementAll and in the matching category list,
			// and each row gets the HtmlElement in Tag for the selection handler.
			string[] lvValues = new string[5] { (nElementIndex - 1).ToString(), category, strId, strName, strTagName };
			ListViewItem lvi = lvElementAll.Items.Add(new ListViewItem(lvValues));
			lvi.Tag = element;
			if(category == Category_Interactive) {
				lvi = lvElementInteractive.Items.Add(new ListViewItem(lvValues));
				lvi.Tag = element;
			}
			else if(category == Category_Data) {
				lvi = lvElementData.Items.Add(new ListViewItem(lvValues));
				lvi.Tag = element;
			}
		}

		/// <summary>
		/// Extracts all html elements
		/// </summary>
		/// <param name="htmlElementCollection">HtmlElementCollection</param>
		private void ExtractAllElements(HtmlElementCollection htmlElementCollection) {
			// Adds every element of the collection in its order, so the indices follow the
			// collection's order.
			foreach(HtmlElement element in htmlElementCollection) {
				AddElement(element);
			}
		}

		/// <summary>
		/// Gets Category of element from element tag(All categories)
		/// </summary>
		/// <param name="tag">Tag name of element</param>
		/// <returns>The category of element</returns>
		private string GetCategoryWithAll(string tag) {
			// Matching is case-insensitive because the tag is lowercased; a tag not in any group
			// returns "", which GetCategory then excludes.
			switch(tag.ToLower()) {
			// Main root
			case "html":
				return HtmlElement_MainRoot;
			// Document metadata
			case "link":
			case "meta":
			case "style":
			case "title":
				return HtmlElement_DocumentMetadata;
			// Sectioning root
			case "body":
				return HtmlElement_SectioningRoot;
			// Content sectioning
			case "address":
			case "article":
			case "aside":
			case "footer":
			case "header":
			case "h1":
			case "h2":
			case "h3":
			case "h4":
			case "h5":
			case "h6":
			case "hgroup":
			case "main":
			case "nav":
			case "section":
				return HtmlElement_ContentSectioning;
			// Text content
			case "blockquote":
			case "dd":
			case "dir":
			case "div":
			case "dl":
			case "dt":
			case "figcaption":
			case "figure":
			case "hr":
			case "li":
			case "ol":
			case "p":
			case "pre":
			case "ul":
				return HtmlElement_TextContent;
			// Inline text semantics
			case "a":
			case "abbr":
			case "b":
			case "bdi":
			case "bdo":
			case "br":
			case "cite":
			case "code":
			case "data":
			case "dfn":
			case "em":
			case "i":
			case "kbd":
			case "mark":
			case "q":
			case "rb":
			case "rp":
			case "rt":
			case "rtc":
			case "ruby":
			case "s":
			case "samp":
			case "small":
			case "span":
			case "strong":
			case "sub":
			case "sup":
			case "time":
			case "tt":
			case "u":
			case "var":
			case "wbr":
				return HtmlElement_InlineTextSemantics;
			// Image and Multimedia
			case "area":
			case "audio":
			case "img":
			case "map":
			case "track":
			case "video":
				return HtmlElement_ImageAndMultimedia;
			// Embedded content
			case "applet":
			case "embed":
			case "iframe":
			case "noembed":
			case "object":
			case "param":
			case "picture":
			case "source":
				return HtmlElement_EmbeddedContent;
			// Scripting
			case "canvas":
			case "noscript":
			case "script":
				return HtmlElement_Scripting;
			// Demarcating edits
			case "del":
			case "ins":
				return HtmlElement_DemarcatingEdits;
			// Table content
			case "caption":
			case "col":
			case "colgroup":
			case "table":
			case "tbody":
			case "td":
			case "tfoot":
			case "th":
			case "thead":
			case "tr":
				return HtmlElement_TableContent;
			// Forms
			case "button":
			case "datalist":
			case "fieldset":
			case "form":
			case "input":
			case "label":
			case "legend":
			case "meter":
			case "optgroup":
			case "option":
			case "output":
			case "progress":
			case "select":
			case "textarea":
				return HtmlElement_Forms;
			// Interactive elements
			case "details":
			case "dialog":
			case "menu":
			case "menuitem":
			case "summary":
				return HtmlElement_InteractiveElements;
			// Web Components
			case "content":
			case "element":
			case "shadow":
			case "slot":
			case "template":
				return HtmlElement_WebComponents;
			// Obsolete and deprecated elements
			case "acronym":
			case "basefont":
			case "bgsound":
			case "big":
			case "blink":
			case "center":
			case "command":
			case "font":
			case "frame":
			case "frameset":
			case "image":
			case "isindex":
			case "keygen":
			case "listing":
			case "marquee":
			case "multicol":
			case "nextid":
			case "nobr":
			case "noframes":
			case "plaintext":
			case "spacer":
			case "strike":
			case "xmp":
				return HtmlElement_ObsoleteAndDeprecatedElements;
			default:
				return "";
			}
		}

		/// <summary>
		/// Gets category of element from element tag
		/// </summary>
		/// <param name="tag">Tag name of element</param>
		/// <returns>The category of element</returns>
		/// <remarks>
		/// Form controls, interactive elements and links are Interactive; div and table are Data; all others are excluded.
		/// </remarks>
		private string GetCategory(string tag) {
			// Maps the full grouping down to two kinds: every Forms or Interactive elements tag,
			// plus "a", is Interactive; only "div" and "table" are Data; the rest return "" and
			// AddElement skips them.
			string category = GetCategoryWithAll(tag);
			// Categorized as the Interactive group
			if(category == HtmlElement_Forms || category == HtmlElement_InteractiveElements || (category == HtmlElement_InlineTextSemantics && tag.ToLower() == "a")) {
				category = Category_Interactive;
			}
			// Categorized as the Data group
			else if(category == HtmlElement_TextContent && tag.ToLower() == "div" || (category == HtmlElement_TableContent && tag.ToLower() == "table")) {
				category = Category_Data;
			}
			// Exclusion
			else {
				category = "";
			}
			return category;
		}

		/// <summary>
		/// Key down on the URL text box
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">KeyEventArgs</param>
		private void TxtURL_KeyDown(object sender, KeyEventArgs e) {
			// Enter in the URL box does the same as Extract All: selection is disabled, a full
			// scan is requested, and the rest happens in WebBrowser_DocumentCompleted after
			// navigation.
			if(e.KeyCode == Keys.Return) {
				bSelectionMode = false;
				bExtractAllElement = true;
				webPageURL = txtURL.Text.Trim();
				webBrowser.Navigate(webPageURL);
			}
		}

		/// <summary>
		/// Click on the Extract button
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void BtnExtractElements_Click(object sender, EventArgs e) {
			// Navigation is asynchronous; the lists are filled later by
			// WebBrowser_DocumentCompleted, which reads bExtractAllElement to pick the full scan.
			bSelectionMode = false;
			bExtractAllElement = true;
			webPageURL = txtURL.Text.Trim();
			webBrowser.Navigate(webPageURL);
		}

		/// <summary>
		/// Click on the Search button
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void BtnSearch_Click(object sender, EventArgs e) {
			// The page is reloaded for every search, and the search runs when the reload
			// completes.
			bSelectionMode = false;
			// An empty search box turns Search into a full extraction, so staged locators then
			// read "All" with no value.
			bExtractAllElement = (txtSearchValue.Text.Trim() == "");
			webPageURL = txtURL.Text.Trim();
			webBrowser.Navigate(webPageURL);
		}

		/// <summary>
		/// Force the form to close
		/// </summary>
		public void ForceClose() { bForceClose = true; Close(); }

		/// <summary>
		/// Form is closing
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">FormClosingArgs</param>
		private void FrmIE_FormClosing(object sender, FormClosingEventArgs e) {
			// bInsert is cleared on every close attempt, so it is true only after an Insert and
			// before the next close, copy or hide.
			bInsert = false;
			if(!bForceClose) {
				e.Cancel = true;
				Hide();
			}
		}

		/// <summary>
		/// Shows the property of the selected element
		/// and puts the selected element into the dgvSelectedElement grid
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void LvAllElements_SelectedIndexChanged(object sender, EventArgs e) {
			// All three element lists share this handler; sender tells which one was clicked.
			ListView lv = (ListView)sender;
			if(!bSelectionMode || lv.SelectedItems.Count == 0) return;
			ListViewItem lvi = lv.SelectedItems[0];
			if(lvi.Tag == null) return;
			HtmlElement element = (HtmlElement)lvi.Tag;
			string strOuterHtml = element.OuterHtml;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			// Keeps only the opening tag and forces it to be self-closing so XmlDocument can parse
			// it as one empty element. Example: <input id="q" type="text"> becomes <input id="q"
			// type="text"/>.
			int nIndex = strOuterHtml.IndexOf(">");
			strOuterHtml = strOuterHtml.Substring(0, nIndex + 1);
			string strLast = strOuterHtml.Substring(strOuterHtml.Length - 2);
			if(strLast != "/>") strOuterHtml = strOuterHtml.Substring(0, strOuterHtml.Length - 1) + "/>";
			txtElement.Text = strOuterHtml;
			#region Display Properties
			lvProperty.Items.Clear();
			// Parse errors are ignored; DocumentElement then stays null and the property list
			// stays empty, for example with unquoted or HTML-only attribute syntax.
			try {
				doc.LoadXml(strOuterHtml);
			}
			catch { }
			if(doc.DocumentElement != null) foreach(XmlAttribute attr in doc.DocumentElement.Attributes) {
				string[] array = new string[] { attr.Name, attr.Value };
				lvProperty.Items.Add(new ListViewItem(array));
			}
			// The stored category selects the matching action tab (0 Interactive, 1 Data), and
			// BtnAddAction_Click uses that tab to decide which combo supplies the action.
			string category = lvi.SubItems[1].Text;
			if(category == Category_Interactive) {
				tabAction.SelectedIndex = 0;
			}
			else if(category == Category_Data) {
				tabAction.SelectedIndex = 1;
			}
			#endregion // Display Properties
			#region Add Action
			// The grid always holds exactly one row, the locator of the last selected element,
			// which BtnAddAction_Click reads from row 0.
			dgvSelectedElement.Rows.Clear();
			dgvSelectedElement.Rows.Add();
			DataGridViewRow dgvr = dgvSelectedElement.Rows[0];
			dgvr.Cells[0].Value = (bExtractAllElement ? "All" : cbxSearchType.SelectedItem.ToString());
			dgvr.Cells[1].Value = (bExtractAllElement ? "" : txtSearchValue.Text.Trim());
			dgvr.Cells[2].Value = lvi.SubItems[0].Text;
			#endregion // Add Action
		}

		/// <summary>
		/// Changed the item in the cbxActionInteractive
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void CbxActionInteractive_SelectedIndexChanged(object sender, EventArgs e) {
			// Only "Enter Value" (index 1) needs a text value, so the box is shown only for that
			// choice.
			txtActionText.Visible = (cbxActionInteractive.SelectedIndex == 1);
		}

		/// <summary>
		/// Click on the Add Action button
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void BtnAddAction_Click(object sender, EventArgs e) {
			// Returns if no element has been selected yet, because the grid is filled only by the
			// selection handler.
			if(dgvSelectedElement.Rows.Count == 0) return;
			string[] lvValues = new string[5];
			DataGridViewRow dgvr = dgvSelectedElement.Rows[0];
			// Columns 0 to 2 copy the staged locator: search type, search value and element index.
			lvValues[0] = dgvr.Cells[0].Value.ToString();
			lvValues[1] = dgvr.Cells[1].Value.ToString();
			lvValues[2] = dgvr.Cells[2].Value.ToString();
			#region INPUT CATEGORY
			// Tab 0 gives Click or Enter Value with the typed text; any other tab gives a Data
			// action with an empty value. The action is chosen by tab, not by the element's
			// category.
			if(tabAction.SelectedIndex == 0) {
				lvValues[3] = cbxActionInteractive.SelectedItem.ToString();
				if(cbxActionInteractive.SelectedIndex == 1) {
					lvValues[4] = txtActionText.Text;
				}
				else {
					lvValues[4] = "";
				}
			}
			#endregion // INPUT CATEGORY
			
			#region DATA CATEGORY
			else {
				lvValues[3] = cbxActionData.SelectedItem.ToString();
				lvValues[4] = "";
			}
			#endregion // DATA CATEGORY

			// The new row goes to the end of lvActions, and the macro is regenerated right away so
			// the preview matches the list.
			lvActions.Items.Add(new ListViewItem(lvValues));
			GenerateCode();
		}

		/// <summary>
		/// Click on the Remove Action button
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void BtnRemoveAction_Click(object sender, EventArgs e) {
			// Only the first selected row is removed.
			if(lvActions.SelectedItems.Count == 0) return;
			lvActions.Items.Remove(lvActions.SelectedItems[0]);
			GenerateCode();
		}

		/// <summary>
		/// Mouse is down on the lvActions list
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">MouseEventArgs</param>
		private void LvActions_MouseDown(object sender, MouseEventArgs e) {
			// Each press starts a new drag with an empty index list.
			lstSelectedIndex.Clear();
		}

		/// <summary>
		/// Mouse is being moved in the lvActions list
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">MouseEventArgs</param>
		private void LvActions_MouseMove(object sender, MouseEventArgs e) {
			// The action has to be a drag and drop
			if(e.Button != MouseButtons.Left) return;

			// is list empty
			if(lvActions.Items.Count == 0) return;

			// change cursor
			Cursor = Cursors.Hand;

			// Clamps y to the last row's bottom minus one so a pointer below the list still
			// targets the last row; GetItemAt is called at x 0 so the horizontal position does not
			// matter.
			int y = Math.Min(e.Y, lvActions.Items[lvActions.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
			ListViewItem li = lvActions.GetItemAt(0, y);
			if(li == null) return;
			Rectangle r = li.GetBounds(ItemBoundsPortion.Entire);
			// The upper half of a row sets LineBefore to that row and the lower half sets
			// LineAfter; -1 clears the other one, and Invalidate repaints the list.
			if(e.Y < r.Top + (r.Height / 2)) {
				lvActions.LineBefore = li.Index;
				lvActions.LineAfter = -1;
			}
			else {
				lvActions.LineBefore = -1;
				lvActions.LineAfter = li.Index;
			}
			lvActions.Invalidate();
		}

		/// <summary>
		/// Mouse up on the lvActions list
		/// This is where Drag and Drop is executed
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">MouseEventArgs</param>
		private void LvActions_MouseUp(object sender, MouseEventArgs e) {
			lstSelectedIndex.Clear();
			// Starting at Count and -1 lets the first selected index replace both bounds.
			minIndex = lvActions.Items.Count; maxIndex = -1;
			foreach(ListViewItem li in lvActions.SelectedItems) {
				lstSelectedIndex.Add(li.Index);
				minIndex = Math.Min(minIndex, li.Index);
				maxIndex = Math.Max(maxIndex, li.Index);
			}
			if(lstSelectedIndex.Count == 0) return;
			try {
				int y = Math.Min(e.Y, lvActions.Items[lvActions.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
				ListViewItem li = lvActions.GetItemAt(0, y);
				if(li == null) return;
				Rectangle r = li.GetBounds(ItemBoundsPortion.Entire);
				int newIndex = li.Index;
				// The drop point decides the target: upper half inserts before that row, lower
				// half after it. Example: with rows 20 px high from y 40, y 45 targets the row
				// itself and y 55 targets the next index.
				if(e.Y < r.Top + (r.Height / 2)) {
					// do not change newIndex
				}
				else {
					newIndex++;
				}
				MoveItems(newIndex);

				// Clearing both markers after the move hides the drop indicator; the finally block
				// restores the cursor even when no row is under the pointer.
				lvActions.LineAfter = lvActions.LineBefore = -1;
				lvActions.Invalidate();
			}
			finally {
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Move selected items in the lvActions list
		/// </summary>
		/// <param name="newIndex">New Item Index</param>
		private void MoveItems(int newIndex) {
			// Indices are read again here so the move uses the selection as it is now.
			lstSelectedIndex.Clear();
			minIndex = lvActions.Items.Count; maxIndex = -1;
			foreach(ListViewItem li in lvActions.SelectedItems) {
				lstSelectedIndex.Add(li.Index);
				minIndex = Math.Min(minIndex, li.Index);
				maxIndex = Math.Max(maxIndex, li.Index);
			}
			if(lstSelectedIndex.Count == 0) return;
			// Moving up: each selected row is removed and inserted at the target, which then
			// advances. Example: A B C D with D selected and target 1 gives A D B C.
			if(newIndex < minIndex) {
				for(int i = 0; i < lstSelectedIndex.Count; i++) {
					int index = lstSelectedIndex[i];
					ListViewItem li = lvActions.Items[index];
					lvActions.Items.Remove(li);
					lvActions.Items.Insert(newIndex++, li);
				}			
			}
			else if(newIndex > maxIndex) {
				// Removing a row shifts the rows after it up by one, hence the decrement; rows are
				// handled last to first. Example: A B C D with A selected and target 3 becomes 2,
				// giving B C A D.
				newIndex--;
				for(int i = lstSelectedIndex.Count - 1; i >= 0; i--) {
					int index = lstSelectedIndex[i];
					ListViewItem li = lvActions.Items[index];
					lvActions.Items.Remove(li);
					lvActions.Items.Insert(newIndex--, li);
				}
			}
		}

		/// <summary>
		/// Generate the IE Macro
		/// </summary>
		/// <returns>IE Macro</returns>
		private string GenerateCode() {
			// The whole Sub is rebuilt from the current controls each time: URL box, visibility
			// checkbox and lvActions, in list order.
			strCode = "";
			string mainMethod = "ValneTec_IE";
			string strURL = txtURL.Text.Trim();

			int nIndent = 0;
			strCode = Utils.StringUtils.AddCode(strCode, $"Sub {mainMethod}()", nIndent);
			nIndent += 4;
			strCode = Utils.StringUtils.AddCode(strCode, "Dim IE As Object", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "Dim objCollection As Object", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "Dim objElement As Object", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "Dim HWNDSrc As Long", nIndent, 2);
			strCode = Utils.StringUtils.AddCode(strCode, "Set IE = CreateObject(\"InternetExplorer.Application\")", nIndent);
			// The checkbox is inverted: checked writes IE.Visible = False.
			strCode = Utils.StringUtils.AddCode(strCode, "IE.Visible = " + (chkMakeIEInvisible.Checked ? "False" : "True"), nIndent, 2);
			// The URL is read from txtURL at generation time, so editing the box changes the next
			// output even without reloading.
			strCode = Utils.StringUtils.AddCode(strCode, $"URL = \"{strURL}\"", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "IE.Navigate URL", nIndent, 2);
			strCode = Utils.StringUtils.AddCode(strCode, "Application.StatusBar = URL & \" is loading. Please wait...\"", nIndent, 2);
			strCode = Utils.StringUtils.AddCode(strCode, "Do While IE.ReadyState = 4: DoEvents: Loop", nIndent);
			// The emitted loop yields with DoEvents until the IE ready state is 4, the complete
			// state, before any element is used.
			strCode = Utils.StringUtils.AddCode(strCode, "Do Until IE.ReadyState = 4: DoEvents: Loop", nIndent, 2);
			strCode = Utils.StringUtils.AddCode(strCode, "Application.StatusBar = URL & \" Loaded\"", nIndent, 2);
			strCode = Utils.StringUtils.AddCode(strCode, "HWNDSrc = IE.HWND", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "SetForegroundWindow HWNDSrc", nIndent, 2);
			// One lookup statement and one action statement are emitted per lvActions row, in the
			// row order shown, so dragging rows changes the order of the steps.
			foreach(ListViewItem lvi in lvActions.Items) {
				string strSearchType = lvi.SubItems[0].Text;
				string strSearchValue = lvi.SubItems[1].Text;
				string strIndex = lvi.SubItems[2].Text;
				string strAction = lvi.SubItems[3].Text;
				string strActionValue = lvi.SubItems[4].Text;
				// An empty value means the locator came from a full scan, so the index points into
				// IE.Document.all, the same collection that nElementIndex counted over.
				if(strSearchValue == "") {
					strCode = Utils.StringUtils.AddCode(strCode, "Set objCollection = IE.Document.all", nIndent);
					strCode = Utils.StringUtils.AddCode(strCode, $"Set objElement = objCollection({strIndex})", nIndent);
				}
				else if(strSearchType == SearchTypeByID) {
					strCode = Utils.StringUtils.AddCode(strCode, $"Set objElement = IE.Document.GetElementById(\"{strSearchValue}\")", nIndent);
				}
				else if(strSearchType == SearchTypeByTag) {
					strCode = Utils.StringUtils.AddCode(strCode, $"Set objCollection = IE.Document.GetElementsByTagName(\"{strSearchValue}\")", nIndent);
					strCode = Utils.StringUtils.AddCode(strCode, $"Set objElement = objCollection({strIndex})", nIndent);
				}
				else if(strSearchType == SearchTypeByName) {
					strCode = Utils.StringUtils.AddCode(strCode, $"Set objCollection = IE.Document.GetElementsByName(\"{strSearchValue}\")", nIndent);
					strCode = Utils.StringUtils.AddCode(strCode, $"Set objElement = objCollection({strIndex})", nIndent);
				}
				// Click and Enter Value emit working statements; the three read actions emit only
				// a VBA comment naming the action.
				if(strAction == Action_Click) {
					strCode = Utils.StringUtils.AddCode(strCode, "objElement.Click", nIndent);
				}
				else if(strAction == Action_EnterValue) {
					strCode = Utils.StringUtils.AddCode(strCode, $"objElement.Value = \"{strActionValue}\"", nIndent);
				}
				else if(strAction == Action_OnlyRead) {
					strCode = Utils.StringUtils.AddCode(strCode, "' objElement.Value - Only Read", nIndent);
				}
				else if(strAction == Action_ReadToSheet) {
					strCode = Utils.StringUtils.AddCode(strCode, "' objElement.Value - Read To Sheet", nIndent);
				}
				else if(strAction == Action_ReadToVariable) {
					strCode = Utils.StringUtils.AddCode(strCode, "' objElement.Value - Read To Variable", nIndent);
				}
			}
			// Releases the objects before End Sub; the indent then returns to 0 for the closing
			// line.
			strCode = Utils.StringUtils.AddCode(strCode, "Set IE = Nothing", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "Set objElement = Nothing", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "Set objCollection = Nothing", nIndent);
			strCode = Utils.StringUtils.AddCode(strCode, "End Sub", nIndent -= 4);
			txtCode.Text = strCode;
			return strCode;
		}

		/// <summary>
		/// Click on the Insert button
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void BtnInsert_Click(object sender, EventArgs e) {
			// Sets the flag and regenerates so strCode reflects the current controls before the
			// pane is handed to connect.
			bInsert = true;
			GenerateCode();
			connect.AddValneTecdIECode(pane);
		}

		/// <summary>
		/// Click on the Copy button
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void BtnCopy_Click(object sender, EventArgs e) {
			// Nothing is copied before the first generation, when strCode is still empty.
			if(strCode == "") return;
			Clipboard.SetText(strCode);
			bInsert = false;
		}

		/// <summary>
		/// Click on the Close button
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void BtnClose_Click(object sender, EventArgs e) {
			bInsert = false;
			Close();
		}

		/// <summary>
		/// Check changed for chkMakeIEInvisible
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void ChkMakeIEInvisible_CheckedChanged(object sender, EventArgs e) {
			// The checkbox changes the emitted IE.Visible line, so the preview is rebuilt on each
			// change.
			GenerateCode();
		}

		/// <summary>
		/// Save form location when moved
		/// </summary>
		/// <param name="sender"> Object</param>
		/// <param name="e">EventArgs</param>
		private void FrmIE_Move(object sender, EventArgs e) {
			// connect is null until ShowModeless runs, so moves before that are skipped instead of
			// saved.
			connect?.SaveFormLocation(this);
		}

		#region FormDesigner
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Designer-built layout: the three element lists share one selection handler, lvActions
		/// gets the mouse handlers that drive drag reordering, and the combo item texts here must
		/// match the search-type and action constants above.
		/// </summary>
		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.btnExtractElements = new System.Windows.Forms.Button();
			this.lvProperty = new System.Windows.Forms.ListView();
			this.col_Property = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Value = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.txtElement = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tabElement = new System.Windows.Forms.TabControl();
			this.tabElementAll = new System.Windows.Forms.TabPage();
			this.tabElementInteractive = new System.Windows.Forms.TabPage();
			this.tabElementData = new System.Windows.Forms.TabPage();
			this.dgvSelectedElement = new System.Windows.Forms.DataGridView();
			this.col_SearchType_DG = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_SearchValue_DG = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col_Index_DG = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lvElementAll = new System.Windows.Forms.ListView();
			this.lvElementInteractive = new System.Windows.Forms.ListView();
			this.lvElementData = new System.Windows.Forms.ListView();
			this.col_Index_A = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Category_A = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_ID_A = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Name_A = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Tag_A = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Index_I = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Category_I = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_ID_I = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Name_I = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Tag_I = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Index_D = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Category_D = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_ID_D = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Name_D = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Tag_D = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.label2 = new System.Windows.Forms.Label();
			this.btnSearch = new System.Windows.Forms.Button();
			this.txtSearchValue = new System.Windows.Forms.TextBox();
			this.cbxSearchType = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btnRemoveAction = new System.Windows.Forms.Button();
			this.btnAddAction = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.lvActions = new ValneTec.UserCtrl.ListViewEx();
			this.col_SearchType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_SearchValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Index = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_Action = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.col_ActionValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.tabAction = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtActionText = new System.Windows.Forms.TextBox();
			this.cbxActionInteractive = new System.Windows.Forms.ComboBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cbxActionData = new System.Windows.Forms.ComboBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.chkMakeIEInvisible = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.tabElement.SuspendLayout();
			this.tabElementAll.SuspendLayout();
			this.tabElementInteractive.SuspendLayout();
			this.tabElementData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSelectedElement)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabAction.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "URL";
			// 
			// txtURL
			// 
			this.txtURL.Location = new System.Drawing.Point(157, 8);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(776, 23);
			this.txtURL.TabIndex = 1;
			this.txtURL.Text = "https://www.sample.example/";
			this.txtURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtURL_KeyDown);
			// 
			// btnExtractElements
			// 
			this.btnExtractElements.Location = new System.Drawing.Point(6, 37);
			this.btnExtractElements.Name = "btnExtractElements";
			this.btnExtractElements.Size = new System.Drawing.Size(146, 23);
			this.btnExtractElements.TabIndex = 2;
			this.btnExtractElements.Text = "Extract All Elements";
			this.btnExtractElements.UseVisualStyleBackColor = true;
			this.btnExtractElements.Click += new System.EventHandler(this.BtnExtractElements_Click);
			// 
			// lvProperty
			// 
			this.lvProperty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Property,
            this.col_Value});
			this.lvProperty.FullRowSelect = true;
			this.lvProperty.GridLines = true;
			this.lvProperty.HideSelection = false;
			this.lvProperty.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lvProperty.Location = new System.Drawing.Point(6, 26);
			this.lvProperty.MultiSelect = false;
			this.lvProperty.Name = "lvProperty";
			this.lvProperty.Size = new System.Drawing.Size(662, 120);
			this.lvProperty.TabIndex = 3;
			this.lvProperty.UseCompatibleStateImageBehavior = false;
			this.lvProperty.View = System.Windows.Forms.View.Details;
			// 
			// col_Property
			// 
			this.col_Property.Text = "Property";
			this.col_Property.Width = 205;
			// 
			// col_Value
			// 
			this.col_Value.Text = "Value";
			this.col_Value.Width = 210;
			// 
			// txtElement
			// 
			this.txtElement.Location = new System.Drawing.Point(334, 37);
			this.txtElement.Name = "txtElement";
			this.txtElement.ReadOnly = true;
			this.txtElement.Size = new System.Drawing.Size(250, 23);
			this.txtElement.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tabElement);
			this.groupBox1.Controls.Add(this.dgvSelectedElement);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.btnSearch);
			this.groupBox1.Controls.Add(this.txtElement);
			this.groupBox1.Controls.Add(this.txtSearchValue);
			this.groupBox1.Controls.Add(this.cbxSearchType);
			this.groupBox1.Location = new System.Drawing.Point(8, 67);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(939, 492);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select element on the web page";
			//
			// tabElement
			//
			this.tabElement.Controls.Add(this.tabElementAll);
			this.tabElement.Controls.Add(this.tabElementInteractive);
			this.tabElement.Controls.Add(this.tabElementData);
			this.tabElement.Location = new System.Drawing.Point(6, 65);
			this.tabElement.Name = "tabElement";
			this.tabElement.SelectedIndex = 0;
			this.tabElement.Size = new System.Drawing.Size(761, 420);
			this.tabElement.TabIndex = 38;
			//
			// tabElementAll
			//
			this.tabElementAll.Controls.Add(this.lvElementAll);
			this.tabElementAll.Location = new System.Drawing.Point(4, 24);
			this.tabElementAll.Name = "tabElementAll";
			this.tabElementAll.Padding = new System.Windows.Forms.Padding(3);
			this.tabElementAll.Size = new System.Drawing.Size(753, 392);
			this.tabElementAll.TabIndex = 0;
			this.tabElementAll.Text = "All";
			this.tabElementAll.UseVisualStyleBackColor = true;
			//
			// tabElementInteractive
			//
			this.tabElementInteractive.Controls.Add(this.lvElementInteractive);
			this.tabElementInteractive.Location = new System.Drawing.Point(4, 24);
			this.tabElementInteractive.Name = "tabElementInteractive";
			this.tabElementInteractive.Padding = new System.Windows.Forms.Padding(3);
			this.tabElementInteractive.Size = new System.Drawing.Size(753, 392);
			this.tabElementInteractive.TabIndex = 1;
			this.tabElementInteractive.Text = "Input";
			this.tabElementInteractive.UseVisualStyleBackColor = true;
			//
			// tabElementData
			//
			this.tabElementData.Controls.Add(this.lvElementData);
			this.tabElementData.Location = new System.Drawing.Point(4, 24);
			this.tabElementData.Name = "tabElementData";
			this.tabElementData.Padding = new System.Windows.Forms.Padding(3);
			this.tabElementData.Size = new System.Drawing.Size(753, 392);
			this.tabElementData.TabIndex = 2;
			this.tabElementData.Text = "Data";
			this.tabElementData.UseVisualStyleBackColor = true;
			// 
			// lvElementAll
			// 
			this.lvElementAll.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Index_A,
            this.col_Category_A,
			this.col_ID_A,
			this.col_Name_A,
            this.col_Tag_A});
			this.lvElementAll.FullRowSelect = true;
			this.lvElementAll.GridLines = true;
			this.lvElementAll.HideSelection = false;
			this.lvElementAll.Location = new System.Drawing.Point(2, 1);
			this.lvElementAll.MultiSelect = false;
			this.lvElementAll.Name = "lvElementAll";
			this.lvElementAll.Size = new System.Drawing.Size(747, 387);
			this.lvElementAll.TabIndex = 6;
			this.lvElementAll.UseCompatibleStateImageBehavior = false;
			this.lvElementAll.View = System.Windows.Forms.View.Details;
			this.lvElementAll.SelectedIndexChanged += new System.EventHandler(this.LvAllElements_SelectedIndexChanged);
			// 
			// lvElementInteractive
			// 
			this.lvElementInteractive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Index_I,
            this.col_Category_I,
			this.col_ID_I,
			this.col_Name_I,
			this.col_Tag_I});
			this.lvElementInteractive.FullRowSelect = true;
			this.lvElementInteractive.GridLines = true;
			this.lvElementInteractive.HideSelection = false;
			this.lvElementInteractive.Location = new System.Drawing.Point(2, 1);
			this.lvElementInteractive.MultiSelect = false;
			this.lvElementInteractive.Name = "lvElementInteractive";
			this.lvElementInteractive.Size = new System.Drawing.Size(747, 387);
			this.lvElementInteractive.TabIndex = 7;
			this.lvElementInteractive.UseCompatibleStateImageBehavior = false;
			this.lvElementInteractive.View = System.Windows.Forms.View.Details;
			this.lvElementInteractive.SelectedIndexChanged += new System.EventHandler(this.LvAllElements_SelectedIndexChanged);
			// 
			// lvElementData
			// 
			this.lvElementData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Index_D,
            this.col_Category_D,
			this.col_ID_D,
			this.col_Name_D,
			this.col_Tag_D});
			this.lvElementData.FullRowSelect = true;
			this.lvElementData.GridLines = true;
			this.lvElementData.HideSelection = false;
			this.lvElementData.Location = new System.Drawing.Point(2, 1);
			this.lvElementData.MultiSelect = false;
			this.lvElementData.Name = "lvElementData";
			this.lvElementData.Size = new System.Drawing.Size(747, 387);
			this.lvElementData.TabIndex = 8;
			this.lvElementData.UseCompatibleStateImageBehavior = false;
			this.lvElementData.View = System.Windows.Forms.View.Details;
			this.lvElementData.SelectedIndexChanged += new System.EventHandler(this.LvAllElements_SelectedIndexChanged);
			//
			// dgvSelectedElement
			//
			this.dgvSelectedElement.AllowUserToAddRows = false;
			this.dgvSelectedElement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSelectedElement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.col_SearchType_DG,
				this.col_SearchValue_DG,
				this.col_Index_DG});
			this.dgvSelectedElement.Location = new System.Drawing.Point(590, 14);
			this.dgvSelectedElement.Name = "dgvSelectedElement";
			this.dgvSelectedElement.Size = new System.Drawing.Size(343, 48);
			this.dgvSelectedElement.TabIndex = 39;
			//
			// col_SearchType_DG
			//
			this.col_SearchType_DG.HeaderText = "SearchType";
			this.col_SearchType_DG.Name = "col_SearchType_DG";
			//
			// col_SearchValue_DG
			//
			this.col_SearchValue_DG.HeaderText = "SearchValue";
			this.col_SearchValue_DG.Name = "col_SearchValue_DG";
			//
			// col_Index_DG
			//
			this.col_Index_DG.HeaderText = "Index";
			this.col_Index_DG.Name = "col_Index_DG";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(334, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 15);
			this.label2.TabIndex = 5;
			this.label2.Text = "Element";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(258, 36);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(70, 23);
			this.btnSearch.TabIndex = 13;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			// 
			// txtSearchValue
			// 
			this.txtSearchValue.Location = new System.Drawing.Point(102, 37);
			this.txtSearchValue.Name = "txtSearchValue";
			this.txtSearchValue.Size = new System.Drawing.Size(150, 23);
			this.txtSearchValue.TabIndex = 12;
			// 
			// cbxSearchType
			// 
			this.cbxSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSearchType.FormattingEnabled = true;
			this.cbxSearchType.Items.AddRange(new object[] {
					"ID",
					"Tag",
					"Name"});
			this.cbxSearchType.Location = new System.Drawing.Point(6, 37);
			this.cbxSearchType.Name = "cbxSearchType";
			this.cbxSearchType.Size = new System.Drawing.Size(90, 23);
			this.cbxSearchType.TabIndex = 11;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox4);
			this.groupBox3.Controls.Add(this.lvProperty);
			this.groupBox3.Location = new System.Drawing.Point(953, 67);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(676, 492);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Action";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btnRemoveAction);
			this.groupBox4.Controls.Add(this.btnAddAction);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.lvActions);
			this.groupBox4.Controls.Add(this.tabAction);
			this.groupBox4.Location = new System.Drawing.Point(6, 150);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(662, 336);
			this.groupBox4.TabIndex = 7;
			this.groupBox4.TabStop = false;
			// 
			// btnRemoveAction
			// 
			this.btnRemoveAction.Location = new System.Drawing.Point(565, 46);
			this.btnRemoveAction.Name = "btnRemoveAction";
			this.btnRemoveAction.Size = new System.Drawing.Size(101, 25);
			this.btnRemoveAction.TabIndex = 13;
			this.btnRemoveAction.Text = "Remove Action";
			this.btnRemoveAction.UseVisualStyleBackColor = true;
			this.btnRemoveAction.Click += new System.EventHandler(this.BtnRemoveAction_Click);
			// 
			// btnAddAction
			// 
			this.btnAddAction.Location = new System.Drawing.Point(564, 167);
			this.btnAddAction.Name = "btnAddAction";
			this.btnAddAction.Size = new System.Drawing.Size(101, 25);
			this.btnAddAction.TabIndex = 12;
			this.btnAddAction.Text = "Add Action";
			this.btnAddAction.UseVisualStyleBackColor = true;
			this.btnAddAction.Click += new System.EventHandler(this.BtnAddAction_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 121);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 15);
			this.label3.TabIndex = 10;
			this.label3.Text = "Actions";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lvActions
			// 
			this.lvActions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_SearchType,
			this.col_SearchValue,
			this.col_Index,
			this.col_Action,
            this.col_ActionValue});
			this.lvActions.FullRowSelect = true;
			this.lvActions.HideSelection = false;
			this.lvActions.LineAfter = -1;
			this.lvActions.LineBefore = -1;
			this.lvActions.Location = new System.Drawing.Point(6, 142);
			this.lvActions.MultiSelect = false;
			this.lvActions.Name = "lvActions";
			this.lvActions.Size = new System.Drawing.Size(553, 186);
			this.lvActions.TabIndex = 10;
			this.lvActions.UseCompatibleStateImageBehavior = false;
			this.lvActions.View = System.Windows.Forms.View.Details;
			this.lvActions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LvActions_MouseDown);
			this.lvActions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LvActions_MouseMove);
			this.lvActions.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LvActions_MouseUp);
			// 
			// col_SearchType
			// 
			this.col_SearchType.Text = "Search Type";
			this.col_SearchType.Width = 101;
			// 
			// col_SearchValue
			// 
			this.col_SearchValue.Text = "Search Value";
			this.col_SearchValue.Width = 125;
			// 
			// col_Index
			// 
			this.col_Index.Text = "Index";
			this.col_Index.Width = 45;
			// 
			// col_Action
			// 
			this.col_Action.Text = "Action";
			this.col_Action.Width = 125;
			// 
			// col_ActionValue
			// 
			this.col_ActionValue.Text = "Action Value";
			this.col_ActionValue.Width = 185;
			// 
			// tabAction
			// 
			this.tabAction.Location = new System.Drawing.Point(6, 17);
			this.tabAction.Multiline = true;
			this.tabAction.Name = "tabAction";
			this.tabAction.SelectedIndex = 0;
			this.tabAction.Size = new System.Drawing.Size(550, 100);
			this.tabAction.TabIndex = 8;
			this.tabAction.Controls.Add(this.tabPage1);
			this.tabAction.Controls.Add(this.tabPage2);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.txtActionText);
			this.tabPage1.Controls.Add(this.cbxActionInteractive);
			this.tabPage1.Location = new System.Drawing.Point(4, 31);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(542, 65);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "INPUT CATEGORY";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// txtActionText
			// 
			this.txtActionText.Location = new System.Drawing.Point(229, 7);
			this.txtActionText.Name = "txtActionText";
			this.txtActionText.Size = new System.Drawing.Size(305, 23);
			this.txtActionText.TabIndex = 9;
			this.txtActionText.Visible = false;
			// 
			// cbxActionInteractive
			// 
			this.cbxActionInteractive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxActionInteractive.FormattingEnabled = true;
			this.cbxActionInteractive.Items.AddRange(new object[] {
			"Click",
			"Enter Value"});
			this.cbxActionInteractive.Location = new System.Drawing.Point(6, 7);
			this.cbxActionInteractive.Name = "cbxActionInteractive";
			this.cbxActionInteractive.Size = new System.Drawing.Size(217, 23);
			this.cbxActionInteractive.TabIndex = 8;
			this.cbxActionInteractive.SelectedIndexChanged += new System.EventHandler(this.CbxActionInteractive_SelectedIndexChanged);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.cbxActionData);
			this.tabPage2.Location = new System.Drawing.Point(4, 31);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(542, 65);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "DATA CATEGORY";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// cbxActionData
			// 
			this.cbxActionData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxActionData.FormattingEnabled = true;
			this.cbxActionData.Items.AddRange(new object[] {
			"Only Read",
			"Read To Sheet",
			"Read To Variable"});
			this.cbxActionData.Location = new System.Drawing.Point(6, 8);
			this.cbxActionData.Name = "cbxActionData";
			this.cbxActionData.Size = new System.Drawing.Size(217, 23);
			this.cbxActionData.TabIndex = 8;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus});
			this.statusStrip1.Location = new System.Drawing.Point(0, 665);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1636, 22);
			this.statusStrip1.TabIndex = 8;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tslStatus
			// 
			this.tslStatus.Name = "tslStatus";
			this.tslStatus.Size = new System.Drawing.Size(1621, 17);
			this.tslStatus.Spring = true;
			this.tslStatus.Text = "...";
			this.tslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(1380, 638);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(105, 24);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Location = new System.Drawing.Point(1237, 638);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(131, 24);
			this.btnCopy.TabIndex = 10;
			this.btnCopy.Text = "Copy To Clipboard";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(1128, 638);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(105, 24);
			this.btnInsert.TabIndex = 11;
			this.btnInsert.Text = "Insert";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.BtnInsert_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtCode);
			this.groupBox2.Location = new System.Drawing.Point(9, 569);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(1620, 63);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "IE Macro";
			// 
			// txtCode
			// 
			this.txtCode.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.txtCode.Location = new System.Drawing.Point(6, 21);
			this.txtCode.Multiline = true;
			this.txtCode.Name = "txtCode";
			this.txtCode.ReadOnly = true;
			this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCode.Size = new System.Drawing.Size(1605, 36);
			this.txtCode.TabIndex = 1;
			// 
			// chkMakeIEInvisible
			// 
			this.chkMakeIEInvisible.Location = new System.Drawing.Point(10, 638);
			this.chkMakeIEInvisible.Name = "chkMakeIEInvisible";
			this.chkMakeIEInvisible.Size = new System.Drawing.Size(169, 24);
			this.chkMakeIEInvisible.TabIndex = 13;
			this.chkMakeIEInvisible.Text = "Make IE Invisible";
			this.chkMakeIEInvisible.UseVisualStyleBackColor = true;
			this.chkMakeIEInvisible.CheckedChanged += new System.EventHandler(this.ChkMakeIEInvisible_CheckedChanged);
			// 
			// FrmIE
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1636, 687);
			this.Controls.Add(this.chkMakeIEInvisible);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnExtractElements);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.txtURL);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmIE";
			this.Text = "IE Macro";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmIE_FormClosing);
			this.Move += new System.EventHandler(this.FrmIE_Move);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabElement.ResumeLayout(false);
			this.tabElementAll.ResumeLayout(false);
			this.tabElementInteractive.ResumeLayout(false);
			this.tabElementData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSelectedElement)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tabAction.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion // InitializeComponent
		#endregion // FormDesigner
	}
}
