using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneTec.UserCtrl
{
	/// <summary>
	/// Shows in FrmMsgBoxBuilder what the user form that Connect.CreateUserFormForSelectBox adds
	/// will look like: its caption, the prompt label, the list and OK and Cancel.
	/// </summary>
	public partial class SelectBoxPreview : UserControl
	{
		public SelectBoxPreview()
		{
			InitializeComponent();

			// Init
			this.SetTitle("");
			this.SetPrompt("");
		}

		/// <summary>
		/// Empty texts show the defaults CreateUserFormForSelectBox writes.
		/// </summary>
		public void SetTitle(string title)
		{
			if (title == "")
				this.lblTitle.Text = "Select Item";
			else
				this.lblTitle.Text = title;
		}

		public void SetPrompt(string prompt)
		{
			if (prompt == "")
				this.lblPrompt.Text = "Prompt";
			else
				this.lblPrompt.Text = prompt;
		}

		/// <summary>
		/// Lists the items of source, leaving out those in exclude (which may be null).
		/// </summary>
		public void SetList(ComboBox source, List<string> exclude)
		{
			this.lstItem.Items.Clear();
			foreach (object item in source.Items)
			{
				if (exclude == null || !exclude.Contains(item.ToString()))
					this.lstItem.Items.Add(item);
			}
		}
	}
}
