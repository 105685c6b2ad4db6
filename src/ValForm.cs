/*
 * Shows the current measurements as read-only monospace text. The constructor first runs
 * MonFuncties.LocalProtocol so the per-lead fields it reads are current. It then formats a six-row
 * table and the interval and axis lines into one string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon
{
	/// <summary>
	/// The values of the loaded recording (the viewer's Actions menu): Q, R, S, ST and T per lead
	/// from MonFuncties.LocalProtocol, with the rate, the intervals and the axes.
	/// </summary>
	public class ValForm : Form
	{
		TextBox ValuesBox;

		public ValForm()
		{
			MonFuncties.LocalProtocol();
			Text = MonForm1.StrValues;
			Width = 520;
			Height = 400;
			BackColor = MonFuncties.kleur(MonForm1.FondColor);
			// Row n holds lead n's Q, R, S, ST and T, in the column order of the header below.
			int[,] v = {
				{ MonForm1.QQQQ1, MonForm1.RRRR1, MonForm1.SSSS1, MonForm1.SSST1, MonForm1.TTTT1 },
				{ MonForm1.QQQQ2, MonForm1.RRRR2, MonForm1.SSSS2, MonForm1.SSST2, MonForm1.TTTT2 },
				{ MonForm1.QQQQ3, MonForm1.RRRR3, MonForm1.SSSS3, MonForm1.SSST3, MonForm1.TTTT3 },
				{ MonForm1.QQQQ4, MonForm1.RRRR4, MonForm1.SSSS4, MonForm1.SSST4, MonForm1.TTTT4 },
				{ MonForm1.QQQQ5, MonForm1.RRRR5, MonForm1.SSSS5, MonForm1.SSST5, MonForm1.TTTT5 },
				{ MonForm1.QQQQ6, MonForm1.RRRR6, MonForm1.SSSS6, MonForm1.SSST6, MonForm1.TTTT6 } };
			string[] leads = { "I", "II", "III", "AVR", "AVL", "AVF" };
			string s = "Lead       Q      R      S  ST/10mm    T\r\n";
			for (int n = 0; n < 6; n++)
				s += string.Format("{0,-5}{1,7}{2,7}{3,7}{4,9}{5,7}\r\n", leads[n], v[n, 0], v[n, 1], v[n, 2], v[n, 3], v[n, 4]);
			s += "\r\nFreq " + MonForm1.Frequentie + "/min\r\n";
			// PQ is listed only when AIP[0] exceeds 10, as in the PDF header line.
			if (MonForm1.AIP[0] > 10)
				s += "PQ " + MonForm1.PQtime + " msec\r\n";
			s += "QRS " + MonForm1.QRStime + " msec\r\nQT " + MonForm1.QTtime + " msec\r\nQTc " + MonForm1.QTcTime.ToString("0") + " msec\r\n";
			s += "Axe P " + MonForm1.Paxis + "°  QRS " + MonForm1.QRSaxis + "°  T " + MonForm1.Taxis + "°\r\n";
			ValuesBox = new TextBox { Name = "ValuesBox", Multiline = true, ReadOnly = true, TabStop = false, Left = 10, Top = 10, Width = 480, Height = 290, Font = new Font(FontFamily.GenericMonospace, 10f), Text = s };
			Button QuitButton = new Button { Text = MonForm1.S70, Left = 405, Top = 310, Width = 85, BackColor = MonFuncties.kleur(MonForm1.IconColor) };
			QuitButton.Click += (o, e) => Close();
			Controls.AddRange(new Control[] { ValuesBox, QuitButton });
		}
	}
}
