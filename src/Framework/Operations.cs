/*
 * Shows the operation names cached by the current AzmanPrincipal as a checked list, with OK and
 * Cancel buttons that close the dialog with their result. The list is public, so the caller can
 * read the checked items.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Zendedor.Framework
{
	/// <summary>
	/// Lists every operation of the permission store to be checked.
	/// </summary>
	public class Operations : Form
	{
		public CheckedListBox CheckedListBox;

		public Operations()
		{
			this.CheckedListBox = new CheckedListBox();
			// A single tap toggles an item's box, instead of one tap to select it and another to
			// check it.
			this.CheckedListBox.CheckOnClick = true;
			this.CheckedListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.CheckedListBox.Location = new Point(10, 10);
			this.CheckedListBox.Size = new Size(300, 180);
			// Needs Thread.CurrentPrincipal to be an AzmanPrincipal, as Program.Main sets it; any
			// other principal makes this cast throw. The items are CachedOps as it stands when the
			// form is built.
			this.CheckedListBox.Items.AddRange(((AzmanPrincipal)Thread.CurrentPrincipal).CachedOps);
			this.Controls.Add(this.CheckedListBox);
			this.Controls.Add(PopBox.DialogButton(DialogResult.OK, "OK", new Point(320, 10)));
			this.Controls.Add(PopBox.DialogButton(DialogResult.Cancel, "Cancel", new Point(320, 70)));
			this.ClientSize = new Size(430, 200);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Location = new Point(297, 100);
			this.Text = "Operations";
		}
	}
}
