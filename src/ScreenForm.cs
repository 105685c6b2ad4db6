/*
 * Lets the user change MonForm1's shared colour and thickness settings while previewing them. Each
 * button carries its index in Tag. Button_Click updates one setting and calls ZetKleuren, which
 * recolours the form and invalidates SignalPanel so that DrawSignal repaints the A14 test signal
 * with the new values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon
{
	/// <summary>
	/// Screen colours and thicknesses (SetupForm's Screen button), shown on the test signal that
	/// SetupForm puts in A14, drawn in six rows the way the record forms draw their leads.
	/// </summary>
	public class ScreenForm : Form
	{
		Panel SignalPanel;
		ColorDialog colorDialog1 = new ColorDialog();

		public ScreenForm(int splitterDist)
		{
			Text = MonForm1.S04;
			Width = 900;
			Height = 560;
			// The panel width follows the caller's splitter distance but is kept between 300 and
			// 640 pixels; the buttons are placed to its right.
			SignalPanel = new Panel { Left = 10, Top = 10, Width = Math.Max(300, Math.Min(splitterDist, 640)), Height = 500 };
			SignalPanel.Paint += (s, e) => DrawSignal(e.Graphics);
			Controls.Add(SignalPanel);
			// The order of these texts must match the switch in Button_Click, since the Tag index
			// k selects the case. The last entry, index 8, reaches the default case and closes the
			// form.
			string[] teksten = { MonForm1.S724, MonForm1.StrIconColor, MonForm1.S723, MonForm1.S722, MonForm1.StrIncrease, MonForm1.StrDecrease, MonForm1.StrIncreaseGrid, MonForm1.StrDecreaseGrid, "OK" };
			for (int k = 0; k < teksten.Length; k++)
			{
				Button b = new Button { Name = "Button" + k, Text = teksten[k], Tag = k, Left = SignalPanel.Right + 10, Top = 10 + k * 50, Width = 200, Height = 44 };
				b.Click += Button_Click;
				Controls.Add(b);
			}
			ZetKleuren();
		}

		void ZetKleuren()
		{
			BackColor = MonFuncties.kleur(MonForm1.FondColor);
			foreach (Control c in Controls)
				if (c is Button)
					c.BackColor = MonFuncties.kleur(MonForm1.IconColor);
			SignalPanel.Invalidate();
		}

		int KiesKleur(int kleur)
		{
			colorDialog1.Color = MonFuncties.kleur(kleur);
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				kleur = (colorDialog1.Color.R << 16) + (colorDialog1.Color.G << 8) + colorDialog1.Color.B;
			return kleur;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			switch ((int)((Button)sender).Tag)
			{
				case 0: MonForm1.FondColor = KiesKleur(MonForm1.FondColor); break;
				case 1: MonForm1.IconColor = KiesKleur(MonForm1.IconColor); break;
				case 2: MonForm1.SignalColor = KiesKleur(MonForm1.SignalColor); break;
				case 3: MonForm1.GridColor = KiesKleur(MonForm1.GridColor); break;
				// Thicknesses stay within 1..6, the same bounds the viewer's menu uses.
				case 4: MonForm1.SignalThickness = Math.Min(6, MonForm1.SignalThickness + 1); break;
				case 5: MonForm1.SignalThickness = Math.Max(1, MonForm1.SignalThickness - 1); break;
				case 6: MonForm1.GridThickness = Math.Min(6, MonForm1.GridThickness + 1); break;
				case 7: MonForm1.GridThickness = Math.Max(1, MonForm1.GridThickness - 1); break;
				default: Close(); return;
			}
			ZetKleuren();
		}

		/// <summary>
		/// Grid of 50 by 40 divisions, then the 300 test samples across the width in six rows at
		/// odd eighteenths of the height, scaled as the delayed strip of the record forms.
		/// </summary>
		void DrawSignal(Graphics g)
		{
			// GH is one eighteenth of the height, and rows sit at 3, 5, ..., 13 GH. With H = 500,
			// GH is 27 and the rows lie at 81 to 351 pixels.
			int W = SignalPanel.Width, H = SignalPanel.Height, GH = H / 18;
			g.Clear(MonFuncties.kleur(MonForm1.FondColor));
			using (Pen grid = new Pen(MonFuncties.kleur(MonForm1.GridColor), MonForm1.GridThickness))
			{
				for (int z = 1; z < 50; z++)
					g.DrawLine(grid, z * W / 50, 0, z * W / 50, H);
				for (int z = 1; z < 40; z++)
					g.DrawLine(grid, 0, z * H / 40, W, z * H / 40);
			}
			// The MeanBepalen value over all 300 samples is subtracted so each row is drawn around
			// its centre line. x advances W/300 per sample with integer division, and the vertical
			// offset is scaled by H/4 and then divided by GlobalDivider.
			int mean = MonFuncties.MeanBepalen(ref MonForm1.A14, 0, 300, 1);
			using (Pen signaal = new Pen(MonFuncties.kleur(MonForm1.SignalColor), MonForm1.SignalThickness))
				for (int rij = 0; rij < 6; rij++)
					for (int z = 1; z < 300; z++)
						g.DrawLine(signaal, (z - 1) * W / 300, (MonForm1.A14[z - 1] - mean) * (H / 4) / MonForm1.GlobalDivider + GH * (3 + 2 * rij),
							z * W / 300, (MonForm1.A14[z] - mean) * (H / 4) / MonForm1.GlobalDivider + GH * (3 + 2 * rij));
		}
	}
}
