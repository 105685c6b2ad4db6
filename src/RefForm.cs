using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Mon
{
	/// <summary>
	/// Reference points (the viewer's Ref button): shows one beat of lead II with the six AIP
	/// points (P, QRS and T onset and end). Choose a point, click on the trace to move it; OK
	/// writes the points into the recording at offset 36600 and closes, Cancel closes.
	/// </summary>
	public class RefForm : Form
	{
		static readonly string[] Namen = { "P on", "P end", "QRS on", "QRS end", "T on", "T end" };
		Panel BeatPanel;
		ComboBox PointComboBox;
		int Begin;
		const int Span = 450;

		public RefForm()
		{
			if (!MonForm1.AutoRefDone)
				MonFuncties.AutomaticRefPoints();
			Text = "Ref";
			Width = 960;
			Height = 560;
			BackColor = MonFuncties.kleur(MonForm1.FondColor);
			Begin = Math.Max(1, Math.Min(MonForm1.AIP[2] - 150, 3000 - Span));
			BeatPanel = new Panel { Left = 10, Top = 50, Width = 920, Height = 460, BackColor = Color.White };
			BeatPanel.Paint += (s, e) => DrawBeat(e.Graphics);
			BeatPanel.MouseDown += BeatPanel_MouseDown;
			PointComboBox = new ComboBox { Name = "PointComboBox", Left = 10, Top = 10, Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
			PointComboBox.Items.AddRange(Namen);
			PointComboBox.SelectedIndex = 3;
			Button OkButton = new Button { Name = "OkButton", Text = "OK", Left = 740, Top = 8, Width = 90, BackColor = MonFuncties.kleur(MonForm1.IconColor) };
			Button CancelButton = new Button { Text = MonForm1.S850, Left = 840, Top = 8, Width = 90, BackColor = OkButton.BackColor };
			OkButton.Click += OkButton_Click;
			CancelButton.Click += (s, e) => Close();
			Controls.AddRange(new Control[] { PointComboBox, OkButton, CancelButton, BeatPanel });
		}

		int X(int sample) { return (sample - Begin) * BeatPanel.Width / Span; }
		int Y(int sample) { return BeatPanel.Height / 2 + (MonForm1.A2[sample] - MonForm1.A2[Begin]) * BeatPanel.Height / 1000; }

		void DrawBeat(Graphics g)
		{
			using (Pen signaal = new Pen(MonFuncties.kleur(MonForm1.SignalColor), 2))
				for (int i = Begin + 1; i < Begin + Span; i++)
					g.DrawLine(signaal, X(i - 1), Y(i - 1), X(i), Y(i));
			using (Font font = new Font("Arial", 8f))
				for (int k = 0; k < 6; k++)
				{
					int p = MonForm1.AIP[k];
					if (p <= Begin || p >= Begin + Span || (k < 2 && MonForm1.AIP[0] <= 10))
						continue;
					Pen pen = k == PointComboBox.SelectedIndex ? Pens.Red : Pens.Blue;
					g.DrawLine(pen, X(p), Y(p) - 40, X(p), Y(p) + 40);
					g.DrawString(Namen[k], font, Brushes.Blue, X(p) + 2, Y(p) - 55 + 12 * (k % 2));
				}
		}

		private void BeatPanel_MouseDown(object sender, MouseEventArgs e)
		{
			MonForm1.AIP[PointComboBox.SelectedIndex] = Begin + e.X * Span / BeatPanel.Width;
			BeatPanel.Invalidate();
		}

		/// <summary>
		/// Six int32 at offset 36600 of MonFileName, the layout RecordForm.Savings writes.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			using (BinaryWriter f = new BinaryWriter(new FileStream(MonForm1.MonFileName, FileMode.Open)))
			{
				f.BaseStream.Position = 36600;
				for (int i = 0; i < 6; i++)
					f.Write(MonForm1.AIP[i]);
			}
			Close();
		}
	}
}
