using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon
{
	/// <summary>
	/// Asks for a work folder (SetupForm's + button). OK puts it into the first empty slot of
	/// WorkDir1..12 and points WorkDirIndex at that slot (0 for WorkDir1). OK and Cancel close
	/// the form.
	/// </summary>
	public class DialogForm : Form
	{
		TextBox DirTextBox;

		public DialogForm()
		{
			Text = MonForm1.S820;
			Width = 460;
			Height = 130;
			BackColor = MonFuncties.kleur(MonForm1.FondColor);
			DirTextBox = new TextBox { Name = "DirTextBox", Left = 10, Top = 10, Width = 420 };
			Button OkButton = new Button { Name = "OkButton", Text = "OK", Left = 250, Top = 45, Width = 85, BackColor = MonFuncties.kleur(MonForm1.IconColor) };
			Button CancelButton = new Button { Text = MonForm1.S850, Left = 345, Top = 45, Width = 85, BackColor = OkButton.BackColor };
			OkButton.Click += OkButton_Click;
			CancelButton.Click += (s, e) => Close();
			Controls.AddRange(new Control[] { DirTextBox, OkButton, CancelButton });
			AcceptButton = OkButton;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string dir = DirTextBox.Text.Trim();
			for (int k = 1; k <= 12 && dir.Length > 1; k++)
			{
				System.Reflection.FieldInfo slot = typeof(MonForm1).GetField("WorkDir" + k);
				if ((string)slot.GetValue(null) == "")
				{
					slot.SetValue(null, dir);
					MonForm1.WorkDirIndex = k - 1;
					break;
				}
			}
			Close();
		}
	}
}
