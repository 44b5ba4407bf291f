/*
 * Refreshes the localized text of every tab and control, keeps the form alive by hiding it on
 * close, and produces short VBA snippets for the array, collection and dictionary buttons.
 * Hovering a snippet button runs GenerateSpecialCode, which builds strSpecialCode from the
 * button's Name, the trimmed txtName and the dimension combo, and shows it in txtSpecialCode. A
 * click or the context menu's Insert sets bInsert and hands off to connect with the current pane.
 * Copy puts strSpecialCode on the clipboard. Insert and Copy both act on the text left by the most
 * recent hover, so a hover must come first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using PelneLia.Interop.VBAExtensibility;
using Newtonsoft.Json.Linq;
using Microsoft.Win32;
using ValneTec.Utils;

namespace ValneTec.Forms
{
    public partial class FrmArrayBuilder : Form
    {
        #region Form Methods

        /// <summary>
        /// Lets the form switch language without being rebuilt: a fresh ComponentResourceManager
        /// reads the resources for the current UI culture and pushes text, layout and other
        /// localized properties onto each listed control again. Only controls named here are
        /// refreshed, so a new localized control must also be added here.
        /// </summary>
        public void ReApplyResources()
        {
            // The manager is created per call and bound to this form type, so it resolves the
            // FrmArrayBuilder resource set for whatever culture is current at call time.
            var FrmArrayBuilderResources = new System.ComponentModel.ComponentResourceManager(typeof(FrmArrayBuilder));

            //
            // ResourceManager
            //

            FrmArrayBuilderResources.ApplyResources(this.tabCtrl, "tabCtrl");

            //Tab Array
            FrmArrayBuilderResources.ApplyResources(this.tabArray, "tabArray");
            FrmArrayBuilderResources.ApplyResources(this.groupBox1, "groupBox1");

            FrmArrayBuilderResources.ApplyResources(this.btnArray_SetValue, "btnArray_SetValue");
            FrmArrayBuilderResources.ApplyResources(this.btnArray_IncreaseSize, "btnArray_IncreaseSize");
            FrmArrayBuilderResources.ApplyResources(this.btnArray_ToString, "btnArray_ToString");
            FrmArrayBuilderResources.ApplyResources(this.btnArray_Erase, "btnArray_Erase");
            FrmArrayBuilderResources.ApplyResources(this.btnArray_ReadAllItems, "btnArray_ReadAllItems");

            //cbxValueType
            this.cbxValueType.Items.Clear();
            // The items are cleared first because AddRange appends, and a second language refresh
            // would otherwise double the list. The order of the twelve resource keys fixes the
            // order of the entries.
            this.cbxValueType.Items.AddRange(new object[] {
            FrmArrayBuilderResources.GetString("cbxValueType.Items"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items1"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items2"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items3"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items4"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items5"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items6"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items7"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items8"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items9"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items10"),
            FrmArrayBuilderResources.GetString("cbxValueType.Items11")});
            FrmArrayBuilderResources.ApplyResources(this.cbxValueType, "cbxValueType");
            FrmArrayBuilderResources.ApplyResources(this.lblValueType, "lblValueType");
            FrmArrayBuilderResources.ApplyResources(this.gbxDimensionSize, "gbxDimensionSize");
            FrmArrayBuilderResources.ApplyResources(this.lblUB2, "lblUB2");

            //cbxDimension
            this.cbxDimension.Items.Clear();
            // GenerateSpecialCode tests only the first character of this combo's text for "1".
            // Each localized entry for the one-dimensional choice must therefore start with "1"
            // and the other must not. Otherwise array loops and SetValue come out in the wrong
            // shape.
            this.cbxDimension.Items.AddRange(new object[] { 
            FrmArrayBuilderResources.GetString("cbxDimension.Items"),
            FrmArrayBuilderResources.GetString("cbxDimension.Items1")});
            FrmArrayBuilderResources.ApplyResources(this.cbxDimension, "cbxDimension");

            FrmArrayBuilderResources.ApplyResources(this.txtUB2, "txtUB2");
            FrmArrayBuilderResources.ApplyResources(this.txtLB1, "txtLB1");
            FrmArrayBuilderResources.ApplyResources(this.lblLB1, "lblLB1");
            FrmArrayBuilderResources.ApplyResources(this.lblLB2, "lblLB2");
            FrmArrayBuilderResources.ApplyResources(this.txtUB1, "txtUB1");
            FrmArrayBuilderResources.ApplyResources(this.lblUB1, "lblUB1");
            FrmArrayBuilderResources.ApplyResources(this.txtLB2, "txtLB2");

            FrmArrayBuilderResources.ApplyResources(this.gbxDecType, "gbxDecType");
            FrmArrayBuilderResources.ApplyResources(this.rbStatic, "rbStatic");
            FrmArrayBuilderResources.ApplyResources(this.rbDynamic, "rbDynamic");

            //Tab Collection
            FrmArrayBuilderResources.ApplyResources(this.tabCollection, "tabCollection");
            FrmArrayBuilderResources.ApplyResources(this.groupBox6, "groupBox6");
            FrmArrayBuilderResources.ApplyResources(this.btnCollection_RemoveItem, "btnCollection_RemoveItem");
            FrmArrayBuilderResources.ApplyResources(this.btnCollection_RemoveAllItems, "btnCollection_RemoveAllItems");
            FrmArrayBuilderResources.ApplyResources(this.btnCollection_AccessAllItems, "btnCollection_AccessAllItems");
            FrmArrayBuilderResources.ApplyResources(this.btnColleciton_GetNumberOfItems, "btnColleciton_GetNumberOfItems");
            FrmArrayBuilderResources.ApplyResources(this.btnCollection_AccessItem, "btnCollection_AccessItem");
            FrmArrayBuilderResources.ApplyResources(this.btnColleciton_AddAfter, "btnColleciton_AddAfter");
            FrmArrayBuilderResources.ApplyResources(this.btnCollection_AddBefore, "btnCollection_AddBefore");
            FrmArrayBuilderResources.ApplyResources(this.btnCollection_AddItem, "btnCollection_AddItem");
            FrmArrayBuilderResources.ApplyResources(this.gbxColType, "gbxColType");
            FrmArrayBuilderResources.ApplyResources(this.rbColNotRuntime, "rbColNotRuntime");

            //Tab Dictionary
            FrmArrayBuilderResources.ApplyResources(this.tabDictionary, "tabDictionary");
            FrmArrayBuilderResources.ApplyResources(this.pictureBox1, "pictureBox1");
            FrmArrayBuilderResources.ApplyResources(this.label1, "label1");
            FrmArrayBuilderResources.ApplyResources(this.groupBox4, "groupBox4");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_GetNumberOfItems, "btnDictionary_GetNumberOfItems");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_MakeKeyCaseInsensitive, "btnDictionary_MakeKeyCaseInsensitive");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_MakeKeyCaseSensitive, "btnDictionary_MakeKeyCaseSensitive");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_GoThruAllItems, "btnDictionary_GoThruAllItems");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_RemoveAllItems, "btnDictionary_RemoveAllItems");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_RemoveItem, "btnDictionary_RemoveItem");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_CheckIfKeyExists, "btnDictionary_CheckIfKeyExists");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_GetValueUsingKey, "btnDictionary_GetValueUsingKey");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_ChangeValueAtKey, "btnDictionary_ChangeValueAtKey");
            FrmArrayBuilderResources.ApplyResources(this.btnDictionary_AddItem, "btnDictionary_AddItem");
            FrmArrayBuilderResources.ApplyResources(this.gbxDicType, "gbxDicType");
            FrmArrayBuilderResources.ApplyResources(this.rbEarlyBind, "rbEarlyBind");

            //
            // Generated Code
            //
            FrmArrayBuilderResources.ApplyResources(this.rbDoNotPopulate, "rbDoNotPopulate");
            FrmArrayBuilderResources.ApplyResources(this.rbReadHardcode, "rbReadHardcode");
            FrmArrayBuilderResources.ApplyResources(this.rbRead, "rbRead");
            FrmArrayBuilderResources.ApplyResources(this.txtCode, "txtCode");
            FrmArrayBuilderResources.ApplyResources(this.label3, "label3");
            FrmArrayBuilderResources.ApplyResources(this.btnClose, "btnClose");
            FrmArrayBuilderResources.ApplyResources(this.btnCopy, "btnCopy");
            FrmArrayBuilderResources.ApplyResources(this.btnInsert, "btnInsert");
            FrmArrayBuilderResources.ApplyResources(this.lblName, "lblName");
            FrmArrayBuilderResources.ApplyResources(this.txtName, "txtName");
            FrmArrayBuilderResources.ApplyResources(this.txtRange, "txtRange");
            FrmArrayBuilderResources.ApplyResources(this.groupBox3, "groupBox3");
            FrmArrayBuilderResources.ApplyResources(this.btnRangeReset, "btnRangeReset");

            //
            // SpecialCode
            //
            FrmArrayBuilderResources.ApplyResources(this.txtSpecialCode, "txtSpecialCode");

            // 
            // cmsSpecialButton
            // 
            FrmArrayBuilderResources.ApplyResources(this.cmsSpecialButton, "cmsSpecialButton");
            FrmArrayBuilderResources.ApplyResources(this.tsmiInsert, "tsmiInsert");
            FrmArrayBuilderResources.ApplyResources(this.tsmiCopy, "tsmiCopy");

            //Range
            FrmArrayBuilderResources.ApplyResources(this.gbxRange, "gbxRange");

            //Form & Language
            FrmArrayBuilderResources.ApplyResources(this, "$this");
        }

        /// <summary>
        /// Sets bForceClose before Close so that FrmArrayBuilder_FormClosing lets the close go
        /// through instead of turning it into a hide. The order matters: calling Close first would
        /// only hide the form.
        /// </summary>
        public void ForceClose()
        {
            bForceClose = true;
            Close();
        }

        /// <summary>
        /// Keeps a single form instance alive between uses, so the entered name, type and dimension
        /// settings survive. Every user close becomes a hide unless ForceClose raised the flag.
        /// </summary>
        private void FrmArrayBuilder_FormClosing(Object sender, FormClosingEventArgs e)
        {
            if (!bForceClose)
            {
                // Closing is set to hide the form, not dispose it (kill program).
                this.Hide();
                // Cancelling is what stops the close. Hide alone would still let the form close
                // after the handler returns.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hands insertion to connect together with the current pane and does nothing when connect
        /// is null. Callers set bInsert to true beforehand.
        /// </summary>
        private void InsertSpecialCode()
        {
            if (connect != null)
                connect.InsertSpecialCodeFromArrayBuilder(pane);
        }

        //Event:
        private void BtnSpecialCode_Click(object sender, EventArgs e)
        {
            // bInsert is set before the call so that it is already true while connect handles the
            // insertion. The context menu handler follows the same order.
            this.bInsert = true;
            InsertSpecialCode();
        }

        //Right-Click Menu: Insert
        private void TsmiInsert_Click(object sender, EventArgs e)
        {
            this.bInsert = true;
            InsertSpecialCode();
        }

        //Right-Click Menu: Copy
        private void TsmiCopy_Click(object sender, EventArgs e)
        {
            // Copies whatever the last hover over a snippet button generated. Nothing is
            // regenerated here, so the clipboard receives the text of the most recent hover.
            Clipboard.SetText(this.strSpecialCode);
        }

        /// <summary>
        /// Rebuilds the snippet on every hover, so it always reflects the current txtName, value
        /// type and dimension. The text box is made visible only after its text is set.
        /// </summary>
        private void BtnSpecialCode_MouseHover(object sender, EventArgs e)
        {
            // The cast requires the handler to be wired only to Button controls. Any other sender
            // throws InvalidCastException here, and GenerateSpecialCode repeats the same cast.
            var btn = (Button)sender;

            //Show Underlying Code
            GenerateSpecialCode(sender);
            txtSpecialCode.Text = strSpecialCode;
            txtSpecialCode.Visible = true;
        }

        /// <summary>
        /// Returns false at once when the context menu is hidden. Otherwise it tests whether the
        /// cursor lies over the menu.
        /// </summary>
        private Boolean IsContainMouseInMenuStrip(Object sender)
        {
            if (cmsSpecialButton.Visible == false)
                return false;

            // The menu's own bounds are in client coordinates, while Control.MousePosition is in
            // screen coordinates. The rectangle from (0,0) to the menu's size is converted to
            // screen space before the Contains test.
            Rectangle screenRectangle = cmsSpecialButton.RectangleToScreen(new Rectangle(0, 0, cmsSpecialButton.Width, cmsSpecialButton.Height));
            Point ptMouse = Control.MousePosition;
            if (screenRectangle.Contains(ptMouse))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Leaving a snippet button hides both the context menu and the preview box, so neither
        /// stays on screen after the pointer moves away.
        /// </summary>
        private void BtnSpecialCode_MouseLeave(object sender, EventArgs e)
        {
            this.cmsSpecialButton.Hide();
            txtSpecialCode.Visible = false;
        }

        /// <summary>
        /// Mirrors the button's MouseLeave: leaving the menu clears the menu and the preview
        /// together.
        /// </summary>
        private void CmsSpecialButton_MouseLeave(object sender, EventArgs e)
        {
            this.cmsSpecialButton.Hide();
            txtSpecialCode.Visible = false;
        }

        /// <summary>
        /// Chooses the snippet by the sender's Name, not its caption, so each case label must equal
        /// the designer Name exactly, spelling included. A button with no matching case leaves
        /// strSpecialCode as it was from the previous hover.
        /// </summary>
        private void GenerateSpecialCode(Object sender)
        {
            var btn = (Button)sender;
            string strName = btn.Name;
            // Trims the variable name and removes inner spaces so it can be used as a VBA
            // identifier. For example, " my arr " becomes "myarr".
            string strArray = this.txtName.Text.Trim().Replace(" ", "");
            string strValueType = this.cbxValueType.Text.Trim();
            // iLevel is the indent passed to StringUtils.AddCode. Nested lines pass "iLevel =
            // iLevel + 4", which assigns and passes the new value at once, and the closing line
            // subtracts 4 again to return to the outer level.
            int iLevel = 0;
            switch (strName)
            {
                //Array:
                case "btnArray_ReadAllItems":
                    this.strSpecialCode = "";
                    // Substring(0, 1) needs the dimension text to be non-empty, or it throws
                    // ArgumentOutOfRangeException. A value beginning with "1" selects the single
                    // loop.
                    if (this.cbxDimension.Text.Trim().Substring(0, 1) == "1")
                    {
                        this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("For i = LBound({0}) To UBound({1})", strArray, strArray), iLevel);
                        this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, "Next i", iLevel);
                    }
                    else
                    {
                        // With strArray "arr", the two-dimensional branch produces "For i =
                        // LBound(arr, 1) To UBound(arr, 1)" at level 0, "For j = LBound(arr, 2) To
                        // UBound(arr, 2)" at level 4, "Next j" at level 4 and "Next i" back at
                        // level 0. The explicit dimension arguments pick the row and column
                        // bounds.
                        this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("For i = LBound({0}, 1) To UBound({1}, 1)", strArray, strArray), iLevel);
                        this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("For j = LBound({0}, 2) To UBound({1}, 2)", strArray, strArray), iLevel = iLevel + 4);
                        this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, "Next j", iLevel);
                        this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, "Next i", iLevel = iLevel - 4);
                    }
                    break;
                case "btnArray_ToString":
                    // The Dim line ends with its own newline, and the Join line is then added
                    // through AddCode with level 4. The generated code joins the items with ":" as
                    // the separator.
                    this.strSpecialCode = "Dim sName As String" + Environment.NewLine;
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("sName = Join({0}, \":\")", strArray), 4);
                    break;
                case "btnArray_IncreaseSize":
                    // The upper bound 0 To 100 is fixed. Preserve keeps existing values when the
                    // array is resized.
                    this.strSpecialCode = String.Format("ReDim Preserve {0}(0 To 100)", strArray);
                    break;
                case "btnArray_SetValue":
                    // The dimension test decides the index list: "arr(1) = 22" for one dimension,
                    // "arr(1, 1) = 22" for two.
                    this.strSpecialCode = String.Format("{0}(1{1}) = 22", strArray, this.cbxDimension.Text.Trim().Substring(0, 1) == "1" ? "" : ", 1");
                    break;
                case "btnArray_Erase":
                    this.strSpecialCode = String.Format("Erase {0}", strArray);
                    break;

                //Collection:
                case "btnCollection_AddItem":
                    this.strSpecialCode = String.Format("{0}.Add \"Value\"", strArray);
                    break;
                case "btnCollection_AddBefore":
                    this.strSpecialCode = String.Format("{0}.Add \"Value\", Before:=1", strArray);
                    break;
                case "btnColleciton_AddAfter":
                    this.strSpecialCode = String.Format("{0}.Add \"Value\", After:=1", strArray);
                    break;
                case "btnCollection_AccessItem":
                    // The generated line carries a VBA apostrophe comment showing a second index,
                    // so only "arr(1)" is code.
                    this.strSpecialCode = String.Format("{0}(1) 'Or {1}(2)", strArray, strArray);
                    break;
                case "btnColleciton_GetNumberOfItems":
                    this.strSpecialCode = String.Format("{0}.Count", strArray);
                    break;
                case "btnCollection_AccessAllItems":
                    this.strSpecialCode = "Dim item As Variant" + Environment.NewLine;
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("For Each item In {0}", strArray), iLevel);
                    // The loop body is indented by 4 inside For Each, and "Next item" returns to
                    // level 0.
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, "Debug.Print item", iLevel = iLevel + 4);
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, "Next item", iLevel = iLevel - 4);
                    break;
                case "btnCollection_RemoveItem":
                    this.strSpecialCode = String.Format("{0}.Remove(1)", strArray);
                    break;
                case "btnCollection_RemoveAllItems":
                    // The collection is emptied by assigning a new Collection to the variable
                    // rather than removing items one by one.
                    this.strSpecialCode = String.Format("Set {0} = New Collection", strArray);
                    break;

                //Dictionary:
                case "btnDictionary_AddItem":
                    this.strSpecialCode = String.Format("{0}.Add \"Key\", \"Value\"", strArray);
                    break;
                case "btnDictionary_ChangeValueAtKey":
                    this.strSpecialCode = String.Format("{0}(\"Key\") = \"Value\"", strArray);
                    break;
                case "btnDictionary_GetValueUsingKey":
                    this.strSpecialCode = "Dim value As Variant" + Environment.NewLine;
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("value = {0}(\"Key\")", strArray), 4);
                    break;
                case "btnDictionary_CheckIfKeyExists":
                    // The If line is terminated with a newline here because the closing "End If"
                    // is appended afterwards through AddCode at level 4.
                    this.strSpecialCode = String.Format("If {0}.Exists(\"Key\") Then", strArray) + Environment.NewLine;
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, "End If", 4);
                    break;
                case "btnDictionary_RemoveItem":
                    this.strSpecialCode = String.Format("{0}.Remove(\"Key\")", strArray);
                    break;
                case "btnDictionary_RemoveAllItems":
                    this.strSpecialCode = String.Format("{0}.RemoveAll", strArray);
                    break;
                case "btnDictionary_GoThruAllItems":
                    this.strSpecialCode = "Dim key As Variant" + Environment.NewLine;
                    // Iterates the dictionary's Keys and prints each key with its value looked up
                    // by that key. The body is at level 4 and "Next key" returns to level 0.
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("For Each key in {0}.Keys", strArray), iLevel);
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, String.Format("Debug.Print key, {0}(key)", strArray), iLevel = iLevel + 4);
                    this.strSpecialCode = StringUtils.AddCode(this.strSpecialCode, "Next key", iLevel = iLevel - 4);
                    break;
                case "btnDictionary_GetNumberOfItems":
                    this.strSpecialCode = String.Format("{0}.Count", strArray);
                    break;
                case "btnDictionary_MakeKeyCaseSensitive":
                    // vbBinaryCompare makes key matching case-sensitive. The insensitive case
                    // below uses vbTextCompare instead.
                    this.strSpecialCode = String.Format("{0}.CompareMode = vbBinaryCompare", strArray);
                    break;
                case "btnDictionary_MakeKeyCaseInsensitive":
                    this.strSpecialCode = String.Format("{0}.CompareMode = vbTextCompare", strArray);
                    break;
            }
        }

        private void FrmArrayBuilder_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The form's help button opens the array builder help link through Helper.
            Helper.GotoURL(Helper.Link_Help_ArrayBuilder);
        }

        private void FrmArrayBuilder_Move(object sender, EventArgs e)
        {
            // Saves the position on every Move event so the form reopens where it was left. The
            // null-conditional skips saving when no connect is attached.
            connect?.SaveFormLocation(this);
        }

        #endregion

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit dispose, not when called
            // from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }

}
