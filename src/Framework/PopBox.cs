/*
 * A fixed dialog with one centred message label. ShowDialog turns a MessageBoxButtons choice into
 * a row of right-aligned buttons, moves the window to the caller's point and runs it modally,
 * returning the result of the button tapped. DialogButton makes the large buttons that the other
 * dialogs reuse.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zendedor.Framework
{
	/// <summary>
	/// A confirmation box for the touch screen, placed at a given point, with large buttons.
	/// </summary>
	public class PopBox : Form
	{
		private Label LblMessage;

		public PopBox()
		{
			this.LblMessage = new Label();
			this.LblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.LblMessage.Location = new Point(10, 10);
			this.LblMessage.Size = new Size(330, 110);
			this.LblMessage.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(this.LblMessage);
			this.ClientSize = new Size(350, 190);
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
		}

		/// <summary>Asks with Yes and No.</summary>
		public DialogResult ShowDialog(string message, Point location)
		{
			return ShowDialog(message, location, MessageBoxButtons.YesNo);
		}

		public DialogResult ShowDialog(string message, Point location, MessageBoxButtons buttons)
		{
			DialogResult[] results;
			// YesNo, and any value not listed here, falls to the default Yes and No pair.
			switch (buttons)
			{
				case MessageBoxButtons.OK: results = new[] { DialogResult.OK }; break;
				case MessageBoxButtons.OKCancel: results = new[] { DialogResult.OK, DialogResult.Cancel }; break;
				case MessageBoxButtons.AbortRetryIgnore: results = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
				case MessageBoxButtons.YesNoCancel: results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
				case MessageBoxButtons.RetryCancel: results = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
				default: results = new[] { DialogResult.Yes, DialogResult.No }; break;
			}
			for (int i = 0; i < results.Length; i++)
				this.Controls.Add(DialogButton(results[i], results[i].ToString(), new Point(this.ClientSize.Width - (results.Length - i) * 110, 130)));
			this.LblMessage.Text = message;
			this.Location = location;
			// The base Form.ShowDialog blocks until a button sets DialogResult, and returns that
			// value.
			return ShowDialog();
		}

		/// <summary>A large button that closes its dialog with the given result.</summary>
		internal static Button DialogButton(DialogResult result, string text, Point location)
		{
			Button button = new Button();
			// The name carries the result, for example "BtnOK".
			button.Name = "Btn" + result;
			button.Text = text;
			// On a modal form, a click on this button sets the form's DialogResult and closes it.
			button.DialogResult = result;
			button.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			button.Location = location;
			button.Size = new Size(100, 50);
			return button;
		}
	}
}
