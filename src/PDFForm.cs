/*
 * Builds a one-page PDF of the loaded strip from MonForm1's shared state. The constructor lays out
 * the controls and then sets the combo's index, which fires SetPdfName to fill the file-name box
 * and store the choice back in MonForm1.PDFIndex. StartButton_Click reads the patient fields, the
 * measurements and the six lead arrays. It draws them with PDFDocument and saves the file to
 * InstallationDir under whatever name the box then holds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dbAutoTrack.PDFWriter;

namespace Mon
{
	/// <summary>
	/// PDF report of the loaded strip (the viewer's PDF button), in the manner of MonImageForm:
	/// the file name follows PDFIndex (recording name, patient name, or both) and Start writes it
	/// in InstallationDir; Quit closes the form.
	/// </summary>
	public class PDFForm : Form
	{
		ComboBox NameComboBox;
		TextBox FileNameTextBox;
		Label ReadyLabel;

		public PDFForm()
		{
			Text = "   PDF";
			Width = 520;
			Height = 200;
			BackColor = MonFuncties.kleur(MonForm1.FondColor);
			Color ic = MonFuncties.kleur(MonForm1.IconColor);
			NameComboBox = new ComboBox { Left = 10, Top = 10, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
			NameComboBox.Items.AddRange(new object[] { MonForm1.S840, MonForm1.S841, MonForm1.S842 });
			NameComboBox.SelectedIndexChanged += SetPdfName;
			FileNameTextBox = new TextBox { Name = "FileNameTextBox", Left = 10, Top = 45, Width = 480 };
			Button StartButton = new Button { Name = "StartButton", Text = MonForm1.S721, Left = 310, Top = 80, Width = 85, BackColor = ic };
			Button QuitButton = new Button { Text = MonForm1.S70, Left = 405, Top = 80, Width = 85, BackColor = ic };
			ReadyLabel = new Label { Left = 10, Top = 120, Width = 480, Height = 30 };
			StartButton.Click += StartButton_Click;
			QuitButton.Click += (s, e) => Close();
			Controls.AddRange(new Control[] { NameComboBox, FileNameTextBox, StartButton, QuitButton, ReadyLabel });
			// Clamped to 0..2 so a stored PDFIndex outside the three items cannot throw. Setting
			// the index fires SetPdfName, so this line must come after the handler is attached and
			// the text box exists.
			NameComboBox.SelectedIndex = Math.Max(0, Math.Min(2, MonForm1.PDFIndex));
		}

		private void SetPdfName(object sender, EventArgs e)
		{
			string S = Path.GetFileNameWithoutExtension(MonForm1.MonFileName);
			string S1 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim();
			// Index 0 is the recording's file name, 1 is name_firstname, and 2 joins both with
			// every slash made an underscore. For a recording r.MON and patient A, B, choice 2
			// gives A_B_r.pdf.
			string[] namen = { S, S1, (S1 + "_" + S).Replace("/", "_") };
			MonForm1.PDFIndex = NameComboBox.SelectedIndex;
			FileNameTextBox.Text = namen[MonForm1.PDFIndex] + ".pdf";
		}

		/// <summary>
		/// One A4 landscape page: patient line and measurements, the six leads of the loaded 10 s
		/// at 25 mm/s and 10 mm/mV on a 5 mm grid, then the notes and the user.
		/// </summary>
		private void StartButton_Click(object sender, EventArgs e)
		{
			// PDF points per millimetre at 72 points to the inch, so 5 * mm is one grid square.
			const double mm = 72 / 25.4;
			PDFDocument doc = new PDFDocument(MonForm1.PatientName + " " + MonForm1.PatientFirstName);
			PDFPage page = doc.AddPage(true);
			double links = 20 * mm, boven = 30 * mm, rij = 20 * mm;
			page.DrawText(MonForm1.PatientName + " " + MonForm1.PatientFirstName + "  " + MonForm1.PatientBirthDate + "  " + MonForm1.PatientDossier, links, 8 * mm, 11);
			string s = "Freq " + MonForm1.Frequentie + "/min   Axe";
			// The P axis and PQ are printed only when AIP[0] exceeds 10; the tests show that a
			// trace without P leaves it at 10 or less.
			if (MonForm1.AIP[0] > 10)
				s += " P " + MonForm1.Paxis + "°";
			s += " QRS " + MonForm1.QRSaxis + "°  T " + MonForm1.Taxis + "°   ";
			if (MonForm1.AIP[0] > 10)
				s += "PQ " + MonForm1.PQtime + "  ";
			s += "QRS " + MonForm1.QRStime + "  QT " + MonForm1.QTtime + "  QTc " + MonForm1.QTcTime.ToString("0") + " msec";
			page.DrawText(s, links, 15 * mm, 10);
			for (int k = 0; k <= 50; k++)
				page.DrawLine(0xFFB0B0, k % 5 == 0 ? 0.8 : 0.3, links + k * 5 * mm, boven, links + k * 5 * mm, boven + 6 * rij);
			for (int k = 0; k <= 24; k++)
				page.DrawLine(0xFFB0B0, k % 5 == 0 ? 0.8 : 0.3, links, boven + k * 5 * mm, links + 250 * mm, boven + k * 5 * mm);
			int[][] leads = { MonForm1.A1, MonForm1.A2, MonForm1.A3, MonForm1.A4, MonForm1.A5, MonForm1.A6 };
			string[] namen = { "I", "II", "III", "AVR", "AVL", "AVF" };
			for (int n = 0; n < 6; n++)
			{
				int[] A = leads[n];
				int mean = MonFuncties.MeanBepalen(ref A, 50, 2950, 2);
				double[] x = new double[3000], y = new double[3000];
				for (int i = 0; i < 3000; i++)
				{
					// 3000 samples over 250 mm, so sample 1500 lands 125 mm right of the margin.
					// Each row is centred at boven + rij*(n + 0.5), and a sample 187 units away
					// from the MeanBepalen value lies 10 mm from that centre.
					x[i] = links + i * 250 * mm / 3000;
					y[i] = boven + rij * (n + 0.5) + (A[i] - mean) * 10 * mm / 187;
				}
				page.DrawLines(0x000000, 0.6, x, y);
				page.DrawText(namen[n], links + 2, boven + rij * n + 2, 9);
			}
			string[] notes = { MonForm1.SG9, MonForm1.SG10, MonForm1.SG11, MonForm1.SG12, MonForm1.SG13, MonForm1.SG14, MonForm1.S750 + " " + MonForm1.SG15 };
			for (int k = 0; k < notes.Length; k++)
				page.DrawText(notes[k], links, boven + 6 * rij + (3 + 4.5 * k) * mm, 9);
			string FN = Path.Combine(MonForm1.InstallationDir, FileNameTextBox.Text);
			doc.Save(FN);
			ReadyLabel.Text = "File: " + FN + " is ready.";
		}
	}
}
