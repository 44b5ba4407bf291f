using System.Drawing;
using System.Windows.Forms;

namespace ValneTec.Forms
{
	/// <summary>
	/// Shows in FrmMsgBoxBuilder what the built MsgBox will look like: title, icon, prompt and the
	/// buttons of the chosen set, the default one outlined.
	/// </summary>
	public partial class MsgBoxPreview : UserControl
	{
		public MsgBoxPreview()
		{
			InitializeComponent();

			// Init
			this.SetTitle("");
			this.SetButtons("OKOnly", 1);
		}

		public void SetTitle(string title)
		{
			// MsgBox shows the application's name when no title is given.
			if (title == "")
				this.lblTitle.Text = "Microsoft Excel";
			else
				this.lblTitle.Text = title;
		}

		public void SetPrompt(string prompt)
		{
			this.lblPrompt.Text = prompt;
		}

		public void SetIcon(Bitmap icon)
		{
			this.picIcon.BackgroundImage = icon;
		}

		/// <summary>
		/// buttonSet is the name of a VBA button set without "vb", such as "YesNoCancel";
		/// defaultButton is the 1-based position of the default button in it.
		/// </summary>
		public void SetButtons(string buttonSet, int defaultButton)
		{
			string[] captions;
			switch (buttonSet)
			{
				case "OKCancel":
					captions = new string[] { "OK", "Cancel" };
					break;
				case "YesNo":
					captions = new string[] { "&Yes", "&No" };
					break;
				case "YesNoCancel":
					captions = new string[] { "&Yes", "&No", "Cancel" };
					break;
				case "AbortRetryIgnore":
					captions = new string[] { "&Abort", "&Retry", "&Ignore" };
					break;
				case "RetryCancel":
					captions = new string[] { "&Retry", "Cancel" };
					break;
				default:
					captions = new string[] { "OK" };
					break;
			}

			Button[] buttons = new Button[] { this.btn1, this.btn2, this.btn3 };
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].Visible = (i < captions.Length);
				if (i < captions.Length)
					buttons[i].Text = captions[i];
				buttons[i].FlatAppearance.BorderColor = (i == defaultButton - 1) ? Color.FromArgb(0, 120, 215) : Color.FromArgb(173, 173, 173);
				buttons[i].FlatAppearance.BorderSize = (i == defaultButton - 1) ? 2 : 1;
			}
		}
	}
}
