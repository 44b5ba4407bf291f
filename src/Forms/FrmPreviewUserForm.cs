using ValneTec.UserCtrl;
using ValneTec.Utils;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.Forms
{
    public partial class FrmPreviewUserForm : Form
    {
        private Connect connect = null;
        /// <summary>
        /// Back and border colors are set by ResetProperties and read on every repaint of pnlMain.
        /// </summary>
        private Color clrBackColor = SystemColors.ButtonFace;
        private Color clrBorderColor = SystemColors.ButtonFace;
        private String fontName = "Calibri";
        private int fontSize = 10;
        /// <summary>
        /// Workbook passed to StringUtils when ComboBox and ListBox items are built from an initial
        /// value.
        /// </summary>
        private Workbook workbook = null;

        public FrmPreviewUserForm()
        {
            InitializeComponent();
        }

        public void Init(Connect connect, Workbook workbook)
        {
            this.connect = connect;
            this.workbook = workbook;
        }

        /// <summary>
        /// Maps a VBA control type name to a new preview control; returns null when the name
        /// matches none of the nine types.
        /// </summary>
        private Control CreateNewControl(String type)
        {
            Control ctrl = null;
            if (type == VBACtrlNames.Label)
            {
                ctrl = new CsLabel();
            }
            else if (type == VBACtrlNames.TextBox)
            {
                ctrl = new CsTextBox();
            }
            else if (type == VBACtrlNames.ComboBox)
            {
                ctrl = new CsComboBox();
            }
            else if (type == VBACtrlNames.ListBox)
            {
                ctrl = new CsListBox();
            }
            else if (type == VBACtrlNames.CheckBox)
            {
                ctrl = new CsCheckBox();
            }
            else if (type == VBACtrlNames.OptionButton)
            {
                ctrl = new CsOptionButton();
            }
            else if (type == VBACtrlNames.ToggleButton)
            {
                ctrl = new CsToggleButton();
            }
            else if (type == VBACtrlNames.CommandButton)
            {
                ctrl = new CsCommandButton();
            }
            else if (type == VBACtrlNames.Image)
            {
                ctrl = new CsImage();
            }

            return ctrl;
        }

        /// <summary>
        /// Scales the position and size from points to pixels by rate, then hands the property set
        /// to the concrete control. For example, with rate 1.333 a left of 30 points becomes 40
        /// pixels.
        /// </summary>
        private void SetPropertiesOfControl(Control ctrl, PropertiesOfControl properties, double rate = 1)
        {
            // A ComboBox gets 4 extra pixels of width and keeps its current height.
            if (properties.type == VBACtrlNames.ComboBox)
            {
                ctrl.Left = (int)(properties.left * rate);
                ctrl.Top = (int)(properties.top * rate);
                ctrl.Width = (int)(properties.width * rate) + 4;
            }
            else
            {
                ctrl.Left = (int)(properties.left * rate);
                ctrl.Top = (int)(properties.top * rate);
                ctrl.Width = (int)(properties.width * rate);
                ctrl.Height = (int)(properties.height * rate);
            }

            // Each cast throws InvalidCastException unless the control was created for the same
            // type as properties.type, so a control's type has to change through UpdateControl
            // before its properties do.
            if (properties.type == VBACtrlNames.Label)
            {
                CsLabel label = (CsLabel)ctrl;
                label.UpdateProperties(properties);
            }
            else if (properties.type == VBACtrlNames.TextBox)
            {
                CsTextBox textBox = (CsTextBox)ctrl;
                textBox.UpdateProperties(properties);
            }
            else if (properties.type == VBACtrlNames.ComboBox)
            {
                CsComboBox comboBox = (CsComboBox)ctrl;
                // Items come from the initial value, resolved against the stored workbook.
                List<String> items = StringUtils.GetListFromInitialValue(properties.initialvalue, this.workbook);
                comboBox.UpdateProperties(properties, items);
            }
            else if (properties.type == VBACtrlNames.ListBox)
            {
                CsListBox comboBox = (CsListBox)ctrl;
                List<String> items = StringUtils.GetListFromInitialValue(properties.initialvalue, this.workbook);
                comboBox.UpdateProperties(properties, items);
            }
            else if (properties.type == VBACtrlNames.CheckBox)
            {
                CsCheckBox checkBox = (CsCheckBox)ctrl;
                checkBox.UpdateProperties(properties);
            }
            else if (properties.type == VBACtrlNames.OptionButton)
            {
                CsOptionButton radioButton = (CsOptionButton)ctrl;
                radioButton.UpdateProperties(properties);
            }
            else if (properties.type == VBACtrlNames.Image)
            {
                CsImage image = (CsImage)ctrl;
                image.UpdateProperties(properties);
            }
            else if (properties.type == VBACtrlNames.CommandButton)
            {
                CsCommandButton commandButton = (CsCommandButton)ctrl;
                commandButton.UpdateProperties(properties);
            }
            else if (properties.type == VBACtrlNames.ToggleButton)
            {
                CsToggleButton toggleButton = (CsToggleButton)ctrl;
                toggleButton.UpdateProperties(properties);
            }
        }

        /// <summary>
        /// Adds one item per cell of a sheet-qualified range to a list control's Items through a
        /// dynamic call. Nothing is added when there is no workbook or the address is not a range
        /// string.
        /// </summary>
        private void SetRangeToListControl(Control ctrl, String strRangeAddress)
        {
            dynamic axControl = ctrl;
            if (this.workbook == null) return;

            if (StringUtils.IsExcelRangeString(strRangeAddress) == true)
            {
                String strSheetName = StringUtils.ExtractSheetNameFromRangeAddress(strRangeAddress);
                String str = StringUtils.ExtractRangeStringFromRangeAddress(strRangeAddress);
                // The active sheet is the fallback when no sheet has the extracted name; the first
                // exact name match replaces it.
                Worksheet worksheet = this.workbook.ActiveSheet;
                if (worksheet == null) return;

                foreach (Worksheet sheet in this.workbook.Worksheets)
                {
                    if (sheet.Name == strSheetName)
                    {
                        worksheet = sheet;
                        break;
                    }
                }
                Range range = worksheet.get_Range(str);

                foreach (Range cell in range)
                {
                    // Empty cells become empty strings, so the item count always equals the cell
                    // count.
                    string strValue = cell.Value == null ? "" : Convert.ToString(cell.Value);
                    axControl.Items.Add(strValue);
                }
            }
        }

        /// <summary>
        /// Rebuilds the panel from scratch. It only creates and tags the controls; placement and
        /// styling wait for ResetProperties. lstPropertiesOfOkCancel must hold at least two
        /// entries, Ok first and Cancel second.
        /// </summary>
        public void CreateControls(List<PropertiesOfControl> lstPropertiesOfControl, List<PropertiesOfControl> lstPropertiesOfOkCancel)
        {
            Control ctrl = null;
            pnlMain.Controls.Clear();

            int index = 0;
            foreach (PropertiesOfControl properties in lstPropertiesOfControl)
            {
                ctrl = CreateNewControl(properties.type);
                pnlMain.Controls.Add(ctrl);
                ctrl.Name = properties.name;

                // The tag equals the position in lstPropertiesOfControl, which ResetProperties
                // relies on to pair each property set with its control.
                ctrl.Tag = index++;
            }

            PropertiesOfControl propertiesOfOk = lstPropertiesOfOkCancel[0];
            PropertiesOfControl propertiesOfCancel = lstPropertiesOfOkCancel[1];

            ColorsOfControl defaultColors = ControlDefaultColors.GetDefaultColors(VBACtrlNames.CommandButton);

            //create ok button
            ctrl = new CsCommandButton();
            pnlMain.Controls.Add(ctrl);

            // The caption is written into the caller's property object, so the fixed text also
            // shows up in that list.
            propertiesOfOk.caption = "Ok";
            ctrl.Name = propertiesOfOk.name;
            // Negative tags mark the fixed buttons, so ClearControls keeps them and DeleteControl
            // never renumbers them.
            ctrl.Tag = -1;

            //create cancel button
            ctrl = new CsCommandButton();
            pnlMain.Controls.Add(ctrl);

            propertiesOfCancel.caption = "Cancel";
            ctrl.Name = propertiesOfCancel.name;
            ctrl.Tag = -2;
        }

        /// <summary>
        /// Applies titles, colors, font and size to controls already tagged by CreateControls or
        /// the edit methods. Each index 0..n-1 must have a control of the matching type, or
        /// GetControlByTag returns null and the next line throws.
        /// </summary>
        public void ResetProperties(String formName, String formTitle, List<PropertiesOfControl> lstPropertiesOfControl, List<PropertiesOfControl> lstPropertiesOfOkCancel, Color foreColor, Color backColor, Color borderColor, String fontName, int fontSize, int nWidth, int nHeight, Boolean bAllControl = false)
        {
            // Only an empty title falls back to the form name; a null title is kept.
            if (formTitle == "") formTitle = formName;
            lblFormName.Text = formTitle;
            this.fontName = fontName;
            this.fontSize = fontSize;

            int innerWidth = pnlMain.Width - pnlMain.Margin.Left - pnlMain.Margin.Right;
            int innerHeight = pnlMain.Height - pnlMain.Margin.Top - pnlMain.Margin.Bottom;
            int width = nWidth;
            int height = nHeight;

            int nLeftBorder = 0;
            int nRightBorder = 0;
            int nBtnPanelHeight = 0;

            clrBackColor = backColor;
            clrBorderColor = borderColor;
            // Invalidating makes the next paint use the new back and border colors.
            this.pnlMain.Invalidate();

            // nWidth and nHeight are in points. If this returns 0.75, a width of 300 points
            // becomes 400 pixels before the margins are added.
            double m_dblPointsPerPixel = API.GetPointsPerPixel();
            this.Width = (int)((double)nWidth / m_dblPointsPerPixel) + pnlMain.Margin.Left + pnlMain.Margin.Right + nLeftBorder + nRightBorder;
            // The height adds the table panel's top offset, which holds the title bar, and the
            // bottom margin.
            this.Height = (int)((double)nHeight / m_dblPointsPerPixel) + this.tblPanel.Location.Y + pnlMain.Margin.Bottom + nBtnPanelHeight + nBtnPanelHeight;

            int user_width = pnlMain.Width;
            int user_height = pnlMain.Height + pnlTitle.Height;

            double rate = 1 / m_dblPointsPerPixel;

            int index = 0;
            Control ctrl = null;
            foreach (PropertiesOfControl properties in lstPropertiesOfControl)
            {
                ctrl = GetControlByTag(index);
                ctrl.Name = properties.name;
                // The form's font overrides whatever font each property set carried, and the
                // change stays in the caller's objects.
                properties.fontname = fontName;
                properties.fontsize = fontSize;
                SetPropertiesOfControl(ctrl, properties, rate);
                // Only the numbered controls are invalidated on request; Ok and Cancel are not.
                if (bAllControl == true) ctrl.Invalidate();

                index++;
            }

            PropertiesOfControl propertiesOfOk = lstPropertiesOfOkCancel[0];
            PropertiesOfControl propertiesOfCancel = lstPropertiesOfOkCancel[1];

            ColorsOfControl defaultColors = ControlDefaultColors.GetDefaultColors(VBACtrlNames.CommandButton);
            //define and update ok button
            ctrl = GetControlByTag(-1);

            // Ok and Cancel are found by their fixed tags and keep their fixed captions.
            propertiesOfOk.caption = "Ok";
            ctrl.Name = propertiesOfOk.name;
            SetPropertiesOfControl(ctrl, propertiesOfOk, rate);

            //define and update cancel button
            ctrl = GetControlByTag(-2);

            propertiesOfCancel.caption = "Cancel";
            ctrl.Name = propertiesOfCancel.name;
            SetPropertiesOfControl(ctrl, propertiesOfCancel, rate);
        }

        /// <summary>
        /// Paints the back color and then the tiled background image on top, so transparent parts
        /// of the texture show the chosen color.
        /// </summary>
        private void PnlMain_Paint(object sender, PaintEventArgs e)
        {
            int nWidth = pnlMain.Width;
            int nHeight = pnlMain.Height;

            Bitmap tmp1 = new Bitmap(nWidth, nHeight);
            Image image = Properties.Resources.userform_background;
            TextureBrush tb1 = new TextureBrush(image);
            using (Graphics g = Graphics.FromImage(tmp1))
            {
                // The texture brush tiles the image across the whole display rectangle of a
                // panel-sized bitmap.
                g.FillRectangle(tb1, pnlMain.DisplayRectangle);
            }

            // draw background
            Bitmap tmp2 = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(tmp2))
            {
                using (SolidBrush brush = new SolidBrush(clrBackColor))
                {
                    g.FillRectangle(brush, 0, 0, nWidth, nHeight);
                }
            }

            // SourceOver blends the second image over the first instead of replacing it.
            e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            e.Graphics.DrawImage(tmp2, 0, 0);
            e.Graphics.DrawImage(tmp1, 0, 0);
            tmp1.Dispose();
            tmp2.Dispose();
            tb1.Dispose();
            // The brush, bitmaps and resource image are disposed once drawing is done.
            image.Dispose();

            // The border goes last so the images never cover it.
            ControlPaint.DrawBorder(e.Graphics,
                                    this.pnlMain.DisplayRectangle,
                                    this.clrBorderColor,
                                    ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Scans the panel linearly and returns the first control whose tag converts to nIndex, or
        /// null if none does. A null Tag converts to 0.
        /// </summary>
        public Control GetControlByTag(int nIndex)
        {
            foreach (Control i in this.pnlMain.Controls)
            {
                int nIndex1 = Convert.ToInt32(i.Tag);
                if (nIndex1 == nIndex) {
                    return i;
                }
            }

            return null;
        }

        public void ClearControls()
        {
            // Walks backwards so removing an item does not shift the entries still to be visited.
            for (int i = pnlMain.Controls.Count - 1; i >= 0; --i)
            {
                Control ctrl = pnlMain.Controls[i];
                int nIndex = Convert.ToInt32(ctrl.Tag);
                // Only numbered user controls are removed; Ok (-1) and Cancel (-2) stay.
                if (nIndex >= 0)
                {
                    pnlMain.Controls.Remove(ctrl);
                }
            }
        }

        /// <summary>
        /// Removes a control without renumbering the others; DeleteControl adds the renumbering.
        /// </summary>
        public void RemoveControl(int nIndex)
        {
            Control ctrl = GetControlByTag(nIndex);
            this.pnlMain.Controls.Remove(ctrl);
        }

        /// <summary>
        /// Removes a control and closes the gap in the tags. For example, deleting tag 1 from tags
        /// 0,1,2,3 leaves tags 0,1,2, matching a list with that entry removed.
        /// </summary>
        public void DeleteControl(int nIndex)
        {
            RemoveControl(nIndex);

            foreach (Control ctrl in pnlMain.Controls)
            {
                int _nIndex = Convert.ToInt32(ctrl.Tag);
                if (_nIndex > nIndex)
                {
                    ctrl.Tag = _nIndex - 1;
                }
            }
        }

        /// <summary>
        /// Appends a control with the next free index, leaving placement to ResetProperties.
        /// </summary>
        public void AddControl(String type)
        {
            Control ctrl = null;
            ctrl = CreateNewControl(type);
            this.pnlMain.Controls.Add(ctrl);
            // With n user controls plus Ok and Cancel, the count after adding is n + 3, so the tag
            // is n. For example, 2 controls and 2 buttons make 5 after adding, giving tag 2.
            ctrl.Tag = pnlMain.Controls.Count - 3;
        }

        /// <summary>
        /// Swaps the control at nIndex for a new one only when the type differs; otherwise the new
        /// instance is dropped and the existing control stays.
        /// </summary>
        public void UpdateControl(int nIndex, String type)
        {
            Control ctrl = GetControlByTag(nIndex);
            Control tmpCtrl = CreateNewControl(type);
            if (ctrl.GetType() != tmpCtrl.GetType())
            {
                RemoveControl(nIndex);
                // The new control sits at the end of the collection but keeps the old tag, so tag
                // lookups still find it.
                this.pnlMain.Controls.Add(tmpCtrl);
                tmpCtrl.Tag = nIndex;
            }
        }
    }
}
