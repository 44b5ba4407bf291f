using System.Windows.Forms;

namespace ValneTec.Forms
{
	/// <summary>
	/// Shows in FrmMsgBoxBuilder what the built InputBox will look like: title, prompt, OK and
	/// Cancel, and the entry box holding the default value.
	/// </summary>
	public partial class InputBoxPreview : UserControl
	{
		public InputBoxPreview()
		{
			InitializeComponent();

			// Init
			this.SetTitle("");
		}

		public void SetTitle(string title)
		{
			// InputBox shows the application's name when no title is given.
			if (title == "")
				this.lblTitle.Text = "Microsoft Excel";
			else
				this.lblTitle.Text = title;
		}

		public void SetPrompt(string prompt)
		{
			this.lblPrompt.Text = prompt;
		}

		public void SetDefaultValue(string value)
		{
			this.txtValue.Text = value;
		}
	}
}
