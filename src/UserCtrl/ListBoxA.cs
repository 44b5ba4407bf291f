/*
 * List box that paints its own items: highlight or window background by selection state, then the
 * item text in black inset 4 pixels; nothing is drawn while the list is empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ValneTec.UserCtrl
{
	public class ListBoxA : ListBox
	{
		public ListBoxA()
		{
			this.DrawMode = DrawMode.OwnerDrawVariable;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (this.Items.Count > 0)
			{
				if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				else
					e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);

				e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, Brushes.Black, (float)(e.Bounds.Left + 4), (float)(e.Bounds.Top + 4));

				base.OnDrawItem(e);
			}
		}
	}
}
