/*
 * Builds a fixed dialog with three captioned text boxes (a read-only group, a user name and a
 * masked password) and OK and Cancel buttons that close it with their result. The group box is
 * read-only, so only code fills it. All three boxes are public, so the caller can read them after
 * the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zendedor.Framework
{
	/// <summary>
	/// Asks for the name and password of a new user of the group shown in TxtUserGroup.
	/// </summary>
	public class NewUser : Form
	{
		public TextBox TxtUserGroup;
		public TextBox TxtUserName;
		public TextBox TxtUserPass;

		public NewUser()
		{
			this.TxtUserGroup = AddField("Group", 10);
			this.TxtUserGroup.ReadOnly = true;
			this.TxtUserName = AddField("User name", 50);
			this.TxtUserPass = AddField("Password", 90);
			this.TxtUserPass.PasswordChar = '*';
			// OK spans x 240 to 340 and Cancel spans x 350 to 450, both inside the 460-pixel
			// client width.
			this.Controls.Add(PopBox.DialogButton(DialogResult.OK, "OK", new Point(240, 140)));
			this.Controls.Add(PopBox.DialogButton(DialogResult.Cancel, "Cancel", new Point(350, 140)));
			this.ClientSize = new Size(460, 200);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			// Takes the close box off the title bar, so OK and Cancel are left to set the result.
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Location = new Point(282, 100);
			this.Text = "New user";
		}

		/// <summary>
		/// Puts a caption at x 10 and its box at x 140 on the row starting at top. The label sits 4
		/// pixels lower so that its text lines up with the 30-pixel box. The rows at 10, 50 and 90
		/// leave 10 pixels between boxes.
		/// </summary>
		private TextBox AddField(string caption, int top)
		{
			Label label = new Label();
			label.Text = caption;
			label.Location = new Point(10, top + 4);
			label.Size = new Size(120, 25);
			TextBox box = new TextBox();
			box.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			box.Location = new Point(140, top);
			box.Size = new Size(300, 30);
			this.Controls.Add(label);
			this.Controls.Add(box);
			return box;
		}
	}
}
