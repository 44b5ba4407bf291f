/*
 * Lets the user reorder the procedures of a block of code text and hands back the rearranged text.
 * SetCode stores the text, and ShowDlg splits it into a header and one entry per procedure, lists
 * the entries and opens the dialog modally. Rows are reordered by dragging, by the move buttons or
 * by sorting a column. OK rebuilds the text as the header followed by each entry's code in row
 * order, Cancel empties it, and GetCode reads the result afterwards. The mouse handlers, the
 * buttons and MoveItems share the list selection, the lstSelectedIndex/minIndex/maxIndex fields
 * and the list view's drop markers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ValneTec.Utils;

namespace ValneTec.Forms {
    public partial class FrmSortCode : Form {

		class ListViewItemComparer : IComparer {
			private readonly int col;
			private readonly SortOrder order;
			public ListViewItemComparer() {
				col = 0;
				order = SortOrder.Ascending;
			}
			public ListViewItemComparer(int column, SortOrder order) {
				col = column;
				this.order = order;
			}
			/// <summary>
			/// Compares the text of column col with the culture-sensitive String.Compare and
			/// negates the result for descending order, so both items need at least col+1 subitems.
			/// </summary>
			public int Compare(object x, object y) {
				int returnVal = -1;
				returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text,
										   ((ListViewItem)y).SubItems[col].Text);
				if (order == SortOrder.Descending)
					returnVal *= -1;
				return returnVal;
			}
		}

		/// <summary>
		/// Positions in each stored element array; the first four also match the list view's column
		/// order, while colCode exists only in the array.
		/// </summary>
		const int colName = 0;
		const int colKind = 1;
		const int colAccess = 2;
		const int colDeclaration = 3;
		const int colCode = 4;
		private string strCode;
		/// <summary>
		/// One string[5] per procedure holding name, kind, access, declaration and the procedure's
		/// full code text.
		/// </summary>
		private List<string[]> lstCodeElement = new List<string[]>();
		/// <summary>
		/// Each handler rebuilds these three from the current selection before using them; minIndex
		/// starts at the item count and maxIndex at -1, so with nothing selected neither moves.
		/// </summary>
		private List<int> lstSelectedIndex = new List<int>();
		/// <summary>
		/// Set only when MouseMove has drawn a drop marker; MouseUp moves items only when it is
		/// true.
		/// </summary>
		private bool bItemMove = false;
		private int minIndex = -1;
		private int maxIndex = -1;
		private int sortColumn = -1;
		private SortOrder sortOrder = SortOrder.None;
		/// <summary>
		/// Every line before the first procedure start, which BtnOK_Click writes back first and
		/// unchanged.
		/// </summary>
		private string strHead = "";

		public FrmSortCode() {
            InitializeComponent();
        }

		public void SetCode(string value) {
			strCode = value;
		}

		public string GetCode() {
			return strCode;
		}

		private void ExtractCodeElements() {
			lstCodeElement.Clear();
			string[] lines = StringUtils.GetLines(strCode);
			string line;
			bool bHead = true;
			string[] element = null;
			strHead = "";
			for (int i = 0; i < lines.Length; i++) {
				if (element == null) {
					element = new string[5];
				}
				line = lines[i];
				// Lines are trimmed for parsing only; the stored code keeps its indentation.
				line = line.Trim();
				string restLine;
				// A new procedure start closes the element being built, except for the first one,
				// which ends the header instead.
				if (StringUtils.IsProcedureStart(line, out restLine)) {
					if (bHead == true) {
						bHead = false;
					} else {
						if (element != null) {
							lstCodeElement.Add(element);
						}
					}
					element = new string[5];
					// The leading space lets a keyword at the very start match, e.g. "Private Sub
					// Foo(x)" becomes " private sub foo(x)", giving access Private, kind Sub and
					// name "Foo", the text after " sub " up to the first "(".
					string restLine2 = " " + line;
					string restLine2Lower = restLine2.ToLower();
					element[colAccess] = restLine2Lower.IndexOf(" private ") == -1 ? "Public" : "Private";
					element[colDeclaration] = line;
					int p;
					// Keywords are tried in the order function, sub, property, enum, type, and
					// only the first match sets the kind and name.
					if (!(restLine2Lower.IndexOf(" function ") == -1)) {
						element[colKind] = "Function";
						p = restLine2Lower.IndexOf(" function ");
						restLine2 = restLine2.Substring(p + " function ".Length);
						p = restLine2.IndexOf("(");
						if (p == -1) {
							element[colName] = restLine2;
						} else {
							element[colName] = restLine2.Substring(0, p);
						}
					} else if (!(restLine2Lower.IndexOf(" sub ") == -1)) {
						element[colKind] = "Sub";
						p = restLine2Lower.IndexOf(" sub ");
						restLine2 = restLine2.Substring(p + " sub ".Length);
						p = restLine2.IndexOf("(");
						if (p == -1) {
							element[colName] = restLine2;
						} else {
							element[colName] = restLine2.Substring(0, p);
						}
					} else if (!(restLine2Lower.IndexOf(" property ") == -1)) {
						element[colKind] = "Property";
						p = restLine2Lower.IndexOf(" property ");
						restLine2 = restLine2.Substring(p + " property ".Length);
						p = restLine2.IndexOf("(");
						if (p == -1) {
							element[colName] = restLine2;
						} else {
							element[colName] = restLine2.Substring(0, p);
						}
					} else if (!(restLine2Lower.IndexOf(" enum ") == -1)) {
						element[colKind] = "Enum";
						p = restLine2Lower.IndexOf(" enum ");
						restLine2 = restLine2.Substring(p + " enum ".Length);
						p = restLine2.IndexOf("(");
						if (p == -1) {
							element[colName] = restLine2;
						} else {
							element[colName] = restLine2.Substring(0, p);
						}
					} else if (!(restLine2Lower.IndexOf(" type ") == -1)) {
						element[colKind] = "Type";
						p = restLine2Lower.IndexOf(" type ");
						restLine2 = restLine2.Substring(p + " type ".Length);
						p = restLine2.IndexOf("(");
						if (p == -1) {
							element[colName] = restLine2;
						} else {
							element[colName] = restLine2.Substring(0, p);
						}
					}
				}
				// The start line itself lands in the new element's code because bHead is already
				// false here; appending to a null string in C# just yields the appended text.
				if (bHead) {
					strHead += lines[i] + Environment.NewLine;
				} else {
					element[colCode] += lines[i] + Environment.NewLine;
				}
				// The last element has no following start line to close it, so it is added after
				// the final line.
				if (i == lines.Length - 1) {
					lstCodeElement.Add(element);
				}
			}
		}
		/// <summary>
		/// Parses strCode again on every call and fills the four visible columns from each element.
		/// </summary>
		public void ShowDlg() {
			ExtractCodeElements();
			lvCodeElement.Items.Clear();
			for (int i=0; i < lstCodeElement.Count; i++) {
				string[] element = lstCodeElement[i];
				string[] item = new string[4];
				int m = 0;
				while (m < 4) {
					item[m] = element[m]; m++;
				}
				ListViewItem li = lvCodeElement.Items.Add(item[0]);
				li.SubItems.Add(item[1]);
				li.SubItems.Add(item[2]);
				li.SubItems.Add(item[3]);
			}
			ShowDialog();
		}

		private void LvCodeElement_MouseDown(object sender, MouseEventArgs e) {
			lstSelectedIndex.Clear();
			RefreshSelectedItems(true);
		}

		/// <summary>
		/// Draws an insertion line above or below the row under the pointer while the left button
		/// is held.
		/// </summary>
		private void LvCodeElement_MouseMove(object sender, MouseEventArgs e) {
			bItemMove = false;
			if (e.Button != MouseButtons.Left)
				return;
			if (lvCodeElement.SelectedItems == null)
				return;
			Cursor = Cursors.Hand;
			// Clamps Y to the last row's bottom so dragging below the list still targets the last
			// row.
			int top = System.Math.Min(e.Y, lvCodeElement.Items[lvCodeElement.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
			ListViewItem item = lvCodeElement.GetItemAt(0, top);
			if (item == null)
				return;

			Rectangle bounds = item.GetBounds(ItemBoundsPortion.Entire);
			// Upper half of a row marks insertion before it, lower half after it.
			if (e.Y < bounds.Top + bounds.Height / 2) {
				lvCodeElement.LineBefore = item.Index;
				lvCodeElement.LineAfter = -1;
			} else {
				lvCodeElement.LineBefore = -1;
				lvCodeElement.LineAfter = item.Index;
			}
			lvCodeElement.Invalidate();
			bItemMove = true;
		}

		/// <summary>
		/// Repaints the highlight, then, after a drag, moves the selected rows to the marked gap
		/// and clears the markers.
		/// </summary>
		private void LvCodeElement_MouseUp(object sender, MouseEventArgs e) {
			RefreshSelectedItems();
			if (!bItemMove)
				return;
			if (lvCodeElement.SelectedItems == null)
				return;
			lstSelectedIndex.Clear();
			minIndex = lvCodeElement.Items.Count;
			maxIndex = -1;
			foreach (ListViewItem item in lvCodeElement.SelectedItems) {
				lstSelectedIndex.Add(item.Index);
				minIndex = System.Math.Min(minIndex, item.Index);
				maxIndex = System.Math.Max(maxIndex, item.Index);
			}
			if (lstSelectedIndex.Count == 0)
				return;
			try {
				int top = System.Math.Min(e.Y, lvCodeElement.Items[lvCodeElement.Items.Count - 1].GetBounds(ItemBoundsPortion.Entire).Bottom - 1);
				ListViewItem item = lvCodeElement.GetItemAt(0, top);
				if (item == null) {
					return;
				}
				Rectangle bounds = item.GetBounds(ItemBoundsPortion.Entire);
				int itemIndex = item.Index;
				// A drop in the lower half targets the next index, since MoveItems takes the
				// insertion position counted before any removal.
				if (e.Y < bounds.Top + bounds.Height / 2) {
				} else {
					itemIndex++;
				}
				MoveItems(itemIndex);
				lvCodeElement.LineAfter = lvCodeElement.LineBefore = -1;
				lvCodeElement.Invalidate();
			} finally {
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Inserts the selected rows as a block at newIndex, which counts positions before removal;
		/// a target between minIndex and maxIndex leaves the order unchanged.
		/// </summary>
		private void MoveItems(int newIndex) {
			lstSelectedIndex.Clear();
			minIndex = lvCodeElement.Items.Count;
			maxIndex = -1;
			foreach (ListViewItem item in lvCodeElement.SelectedItems) {
				lstSelectedIndex.Add(item.Index);
				minIndex = System.Math.Min(minIndex, item.Index);
				maxIndex = System.Math.Max(maxIndex, item.Index);
			}
			if (lstSelectedIndex.Count == 0)
				return;
			int i;
			int wkIndex;
			ListViewItem wkItem;
			// Removing from ascending indices above the target keeps later indices valid, e.g.
			// rows {3,5} to 1: row 3 goes to 1, row 5 is still at 5 and goes to 2.
			if (newIndex < minIndex) {
				i = 0;
				while (i < lstSelectedIndex.Count) {
					wkIndex = lstSelectedIndex[i];
					wkItem = lvCodeElement.Items[wkIndex];
					lvCodeElement.Items.Remove(wkItem);
					lvCodeElement.Items.Insert(newIndex++, wkItem);
					i++;
				}
			} else if (newIndex > maxIndex) {
				// Each removal before the target shifts it down by one, so filling starts one
				// lower and goes backwards, e.g. rows {1,3} to 6 end at 4 and 5, just before the
				// old row 6.
				newIndex--;
				i = lstSelectedIndex.Count - 1;
				while (i >= 0) {
					wkIndex = lstSelectedIndex[i];
					wkItem = lvCodeElement.Items[wkIndex];
					lvCodeElement.Items.Remove(wkItem);
					lvCodeElement.Items.Insert(newIndex--, wkItem);
					i--;
				}
			}
		}

		/// <summary>
		/// Paints the selection in blue with white text and the other rows in white; bForce paints
		/// every row as unselected.
		/// </summary>
		private void RefreshSelectedItems(bool bForce = false) {
			foreach (ListViewItem item in lvCodeElement.Items) {
				if (!bForce && item.Selected) {
					item.BackColor = Color.FromArgb(0, 120, 215);
					item.ForeColor = Color.White;
				} else {
					item.BackColor = Color.White;
					item.ForeColor = Color.Black;
				}
			}
		}

        /// <summary>
        /// Targets the gap above the row before the first selected row, so the block moves up by
        /// one.
        /// </summary>
        private void BtnMoveUp_Click(object sender, EventArgs e) {
			lstSelectedIndex.Clear();
			minIndex = lvCodeElement.Items.Count;
			maxIndex = -1;
			foreach (ListViewItem item in lvCodeElement.SelectedItems) {
				lstSelectedIndex.Add(item.Index);
				minIndex = System.Math.Min(minIndex, item.Index);
				maxIndex = System.Math.Max(maxIndex, item.Index);
			}
			if (minIndex > 0)
				MoveItems(minIndex - 1);
			RefreshSelectedItems();
		}

		private void BtnMoveDown_Click(object sender, EventArgs e) {
			lstSelectedIndex.Clear();
			minIndex = lvCodeElement.Items.Count;
			maxIndex = -1;
			foreach (ListViewItem item in lvCodeElement.SelectedItems) {
				lstSelectedIndex.Add(item.Index);
				minIndex = System.Math.Min(minIndex, item.Index);
				maxIndex = System.Math.Max(maxIndex, item.Index);
			}
			// MoveItems(maxIndex + 2) places the block after the next row, e.g. row 2 of 5 gives
			// target 4, decremented to 3, swapping rows 2 and 3.
			if (maxIndex < lvCodeElement.Items.Count - 1)
				MoveItems(maxIndex + 2);
			RefreshSelectedItems();
		}

        /// <summary>
        /// Clicking the same column toggles the order; a new column always starts ascending.
        /// </summary>
        private void LvCodeElement_ColumnClick(object sender, ColumnClickEventArgs e) {
			if (e.Column != sortColumn) {
				sortColumn = e.Column;
				sortOrder = SortOrder.Ascending;
			} else {
				if (sortOrder == SortOrder.Ascending)
					sortOrder = SortOrder.Descending;
				else
					sortOrder = SortOrder.Ascending;
			}
			this.lvCodeElement.ListViewItemSorter = new ListViewItemComparer(e.Column, sortOrder);
			lvCodeElement.Sort();
			// Removing the sorter after one Sort leaves no sorter attached while rows are later
			// reordered by hand.
			this.lvCodeElement.ListViewItemSorter = null;
		}
		
		/// <summary>
		/// For each row in its current order, appends the code of every stored element whose four
		/// visible fields all equal that row's.
		/// </summary>
		private void BtnOK_Click(object sender, EventArgs e) {
			strCode = strHead;
			foreach (ListViewItem item in lvCodeElement.Items) {
				string strName = item.SubItems[colName].Text;
				string strKind = item.SubItems[colKind].Text;
				string strAccess = item.SubItems[colAccess].Text;
				string strDeclaration = item.SubItems[colDeclaration].Text;
				foreach (string[] elements in lstCodeElement) {
					if (elements[colName] == strName && elements[colKind] == strKind && elements[colAccess] == strAccess
						&& elements[colDeclaration] == strDeclaration) {
						strCode += elements[colCode];
					}
				}
			}
			Close();
		}
		
		/// <summary>
		/// An empty result lets the code reading GetCode tell a cancel from an OK.
		/// </summary>
		private void BtnCancel_Click(object sender, EventArgs e) {
			strCode = "";
			Close();
		}

		private void FrmSortCode_HelpButtonClicked(object sender, CancelEventArgs e) {
			Helper.GotoURL(Helper.Link_Help_MiscUtility);
		}
	}
}
