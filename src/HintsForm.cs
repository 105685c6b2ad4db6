using System;
using System.Reflection;
using System.Windows.Forms;

namespace Mon
{
	/// <summary>
	/// The limits of the viewer's findings for each lead: Q in % of R, ST below and above the
	/// baseline in tenths of a millimetre, T below and above in % of R.
	/// </summary>
	public class HintsForm : Form
	{
		static readonly string[] Limits = { "Q_sens", "ST_neg", "ST_pos", "T_neg", "T_pos" };
		static readonly string[] Leads = { "I", "II", "III", "AVR", "AVL", "AVF" };

		public HintsForm()
		{
			Text = MonForm1.S02;
			Width = 520;
			Height = 300;
			BackColor = MonFuncties.kleur(MonForm1.FondColor);
			for (int k = 0; k < 5; k++)
				Controls.Add(new Label { Text = Limits[k], Left = 60 + k * 85, Top = 10, Width = 80 });
			for (int n = 0; n < 6; n++)
			{
				Controls.Add(new Label { Text = Leads[n], Left = 10, Top = 40 + n * 28, Width = 45 });
				for (int k = 0; k < 5; k++)
				{
					// AVR has no Q limit.
					FieldInfo veld = typeof(MonForm1).GetField(Limits[k] + (n + 1));
					if (veld != null)
						Controls.Add(new NumericUpDown { Name = veld.Name, Tag = veld, Left = 60 + k * 85, Top = 38 + n * 28, Width = 75, Minimum = -1000, Maximum = 1000, Value = (int)veld.GetValue(null) });
				}
			}
			Button OkButton = new Button { Name = "OkButton", Text = "OK", Left = 310, Top = 215, Width = 85, BackColor = MonFuncties.kleur(MonForm1.IconColor) };
			Button CancelButton = new Button { Text = MonForm1.S850, Left = 405, Top = 215, Width = 85, BackColor = OkButton.BackColor };
			OkButton.Click += OkButton_Click;
			CancelButton.Click += (s, e) => Close();
			Controls.AddRange(new Control[] { OkButton, CancelButton });
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			foreach (Control c in Controls)
				if (c is NumericUpDown)
					((FieldInfo)c.Tag).SetValue(null, (int)((NumericUpDown)c).Value);
			Close();
		}
	}
}
