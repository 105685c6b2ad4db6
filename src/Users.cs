/*
 * Edits MonForm1.User. OK, or Enter through AcceptButton, stores the trimmed text and closes;
 * Cancel closes without storing anything.
 */
using System;
using System.Windows.Forms;

namespace Mon
{
	/// <summary>
	/// The user name (SetupForm's User(s) button) that every recording carries and the viewer
	/// shows.
	/// </summary>
	public class Users : Form
	{
		TextBox UserTextBox;

		public Users()
		{
			Text = MonForm1.S180;
			Width = 360;
			Height = 130;
			BackColor = MonFuncties.kleur(MonForm1.FondColor);
			UserTextBox = new TextBox { Name = "UserTextBox", Left = 10, Top = 10, Width = 320, Text = MonForm1.User };
			Button OkButton = new Button { Name = "OkButton", Text = "OK", Left = 150, Top = 45, Width = 85, BackColor = MonFuncties.kleur(MonForm1.IconColor) };
			Button CancelButton = new Button { Text = MonForm1.S850, Left = 245, Top = 45, Width = 85, BackColor = OkButton.BackColor };
			OkButton.Click += OkButton_Click;
			CancelButton.Click += (s, e) => Close();
			Controls.AddRange(new Control[] { UserTextBox, OkButton, CancelButton });
			AcceptButton = OkButton;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// Trimmed, so an entry of only spaces stores an empty user name.
			MonForm1.User = UserTextBox.Text.Trim();
			Close();
		}
	}
}
