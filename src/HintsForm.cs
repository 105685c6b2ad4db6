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
		NumericUpDown[,] Values = new NumericUpDown[6, 5];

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
					Values[n, k] = new NumericUpDown { Name = Limits[k] + (n + 1), Left = 60 + k * 85, Top = 38 + n * 28, Width = 75, Minimum = -1000, Maximum = 1000 };
					Values[n, k].Value = (int)Veld(n, k).GetValue(null);
					Controls.Add(Values[n, k]);
				}
			}
			Button OkButton = new Button { Name = "OkButton", Text = "OK", Left = 310, Top = 215, Width = 85, BackColor = MonFuncties.kleur(MonForm1.IconColor) };
			Button CancelButton = new Button { Text = MonForm1.S850, Left = 405, Top = 215, Width = 85, BackColor = OkButton.BackColor };
			OkButton.Click += OkButton_Click;
			CancelButton.Click += (s, e) => Close();
			Controls.AddRange(new Control[] { OkButton, CancelButton });
		}

		static FieldInfo Veld(int lead, int limit)
		{
			return typeof(MonForm1).GetField(Limits[limit] + (lead + 1));
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			for (int n = 0; n < 6; n++)
				for (int k = 0; k < 5; k++)
					Veld(n, k).SetValue(null, (int)Values[n, k].Value);
			Close();
		}
	}
}
