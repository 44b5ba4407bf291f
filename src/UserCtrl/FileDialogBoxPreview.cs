/*
 * Mock-up of a file dialog that shows one of three footers (open file, pick folder, save) under a
 * title bar and browser area, with labels filled by the setters. SetDialogBoxType should run
 * before SetButtonName, since the button text goes to the footer the stored type selects. The
 * constructor starts in SaveAs mode.
 */
using System.Windows.Forms;
using ValneTec.Utils;
using ValneTec.Properties;
using System.IO;

namespace ValneTec.UserCtrl
{
	public partial class FileDialogBoxPreview : UserControl
	{
		Enum_FileDialogBox_Type _type = Enum_FileDialogBox_Type.FilePicker;
		string _buttonName = "Open";
		string _folder = "";
		string _file = "";

		public FileDialogBoxPreview()
		{
			InitializeComponent();

			// Init
			this.SetDialogBoxType(Enum_FileDialogBox_Type.SaveAs);
		}

		public void SetTitle(string title)
		{
			if (title == "")
				this.lblTitle.Text = "Browse";
			else
				this.lblTitle.Text = title;
		}

		public void SetDialogBoxType(Enum_FileDialogBox_Type type)
		{
			this._type = type;
			this.Visible = false;
			
			// Value 0 and OpenFiles share the file footer with its filter label. The browser takes
			// the height left from 213 after the title and footer: a 30-high title and 50-high
			// footer give 133.
			if ((int)_type == 0 || _type == Enum_FileDialogBox_Type.OpenFiles)
			{
				this.pnlFolder.Visible = false;
				this.pnlSave.Visible = false;
				this.pnlFile.Visible = true;
				this.pnlBrowser.Height = 213 - this.pnlTitle.Height - this.pnlFile.Height;
			}
			else if(_type == Enum_FileDialogBox_Type.FolderPicker)
			{
				this.pnlFile.Visible = false;
				this.pnlSave.Visible = false;
				this.pnlFolder.Visible = true;
				this.pnlBrowser.Height = 213 - this.pnlTitle.Height - this.pnlFolder.Height;
			}
			else if (_type == Enum_FileDialogBox_Type.SaveAs)
			{
				this.pnlFile.Visible = false;
				this.pnlFolder.Visible = false;
				this.pnlSave.Visible = true;
				this.pnlBrowser.Height = 213 - this.pnlTitle.Height - this.pnlSave.Height;
			}
			this.Visible = true;
		}

		public void SetButtonName(string buttonname)
		{
			this._buttonName = buttonname;
			// Both file-opening types always show &Open and ignore the passed name; the & marks
			// the mnemonic letter.
			if (_type == Enum_FileDialogBox_Type.OpenFiles || _type == Enum_FileDialogBox_Type.FilePicker)
			{
				this.lblOk1.Text = "&Open";
			}
			else if (_type == Enum_FileDialogBox_Type.FolderPicker)
			{
				if (buttonname == "")
					this.lblOk2.Text = "&Open";
				else
					this.lblOk2.Text = buttonname;
			}
			else if(_type == Enum_FileDialogBox_Type.SaveAs)
			{
				if (buttonname =="")
					this.lblOk3.Text = "&Save";
				else
					this.lblOk3.Text = buttonname;
			}
		}

		public void SetFolderName(string folder)
		{
			this._folder = folder;
			// Only the last path segment is shown, in both the folder footer and the title:
			// C:\Data\Reports shows Reports, and a path ending in a separator shows an empty
			// string.
			this.lblFolder.Text = this.lblPath.Text = Path.GetFileName(_folder);
		}

		public void SetFileName(string file)
		{
			this._file = file;
			this.lblFile1.Text = this._file;
			this.lblFile2.Text = this._file;
		}

		public void SetFilters(ListBox lst)
		{
			// Only the first item's text is shown; an empty list falls back to All Files (*.*).
			if (lst.Items.Count > 0)
			{
				string filter = lst.Items[0].ToString();
				this.lblFilter.Text = filter;
			}
			else
			{
				lblFilter.Text = "All Files (*.*)";
			}
		}

		public void SetIcon(Connect.ApplicationType type)
		{
			// Types not matched here keep the current icon, which starts as the Excel image.
			if (type == Connect.ApplicationType.Excel)
			{
				this.picIcon.BackgroundImage = Resources.excel;
			}
			else if (type == Connect.ApplicationType.Access)
			{
				this.picIcon.BackgroundImage = Resources.access;
			}
			else if (type == Connect.ApplicationType.Outlook)
			{
				this.picIcon.BackgroundImage = Resources.outlook;
			}
			else if (type == Connect.ApplicationType.PowerPoint)
			{
				this.picIcon.BackgroundImage = Resources.powerpoint;
			}
			else if (type == Connect.ApplicationType.Visio)
			{
				this.picIcon.BackgroundImage = Resources.visio;
			}
			else if (type == Connect.ApplicationType.Word)
			{
				this.picIcon.BackgroundImage = Resources.word;
			}
		}

	}
}
