using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Mon.Tests
{
	public class ReportTests
	{
		static readonly int[] Points = { 90, 114, 136, 164, 210, 258 };

		static string Run(string program, string arguments)
		{
			using (Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		/// <summary>Views a computed recording and runs one step in the viewer.</summary>
		static void InViewer(Action<ViewForm> step)
		{
			Ecg.Viewing(Ecg.Write(Path.Combine(Ecg.TempDir(), "rep.MON"), 2, 72, Points, "Peeters", "Eva", "01", "02", "1950", "D-77"), step);
		}

		/// <summary>The pixels of the form's preview panel, as it shows without input, that are not its background.</summary>
		static int Preview(Form f)
		{
			return Ecg.Pixels(Ecg.Get<Panel>(f, "panel1"), c => c.R + c.G + c.B < 700);
		}

		[Fact]
		public void EachPrintLayoutComesOutOfThePdfQueueAsALandscapePage()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
			string[] layouts = { "radioButton1", "radioButton3", "radioButton5" };
			// The bottom line of the 10 s and 30 s pages, and the title of the condensed one.
			string[] texts = { "User:", "User:", "Condens - 30 min / A4" };
			foreach (string layout in layouts)
			{
				string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
				InViewer(v =>
				{
					Ecg.During<PrintForm>(() => Ecg.Call(v, "PrintButton_Click", null, EventArgs.Empty),
						Ecg.Wait<PrintForm>(1),
						p =>
						{
							Assert.True(Preview(p) > 500, "print preview");
							Assert.Equal("PDF", Ecg.Get<ListBox>(p, "listBox1").SelectedItem);
							// The whole block is drift-filtered (centred on zero), as the 30 s layout prints it.
							Assert.InRange(MonForm1.A2[8000], -300, 300);
							Ecg.Get<RadioButton>(p, layout).Checked = true;
							Ecg.Call(p, "OkButton_Click", null, EventArgs.Empty);
							return true;
						});
				});
				string pdf = null;
				for (int i = 0; i < 60 && pdf == null; i++, Thread.Sleep(500))
					pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault() : null;
				Assert.NotNull(pdf);
				Thread.Sleep(1000);
				Assert.Matches("Page size: +84[12] x 595", Run("pdfinfo", pdf));
				string text = Run("pdftotext", pdf + " -");
				Assert.Contains("Peeters Eva", text);
				Assert.Contains("D-77", text);
				Assert.Contains(texts[Array.IndexOf(layouts, layout)], text);
			}
		}

		[Fact]
		public void ImageIsSavedInEachChosenFormat()
		{
			string[] buttons = { "RbPNG", "RbJPG", "RbBMP", "RbTIFF", "RbGIF" };
			string[] magic = { "89504E47", "FFD8FF", "424D", "49492A00", "47494638" };
			InViewer(v =>
			{
				Ecg.During<MonImageForm>(() => Ecg.Call(v, "ImageButton_Click", null, EventArgs.Empty),
					Ecg.Wait<MonImageForm>(1),
					m =>
					{
						Assert.True(Preview(m) > 500, "image preview");
						Ecg.Get<CheckBox>(m, "checkBoxLaunch").Checked = false;
						for (int k = 0; k < 5; k++)
						{
							Ecg.Get<RadioButton>(m, buttons[k]).Checked = true;
							Ecg.Call(m, "StartButton_Click", null, EventArgs.Empty);
							string file = Path.Combine(MonForm1.InstallationDir, Ecg.Get<TextBox>(m, "FileNameTextBox").Text);
							Assert.StartsWith(magic[k], BitConverter.ToString(File.ReadAllBytes(file), 0, 4).Replace("-", ""));
						}
						// The 30 s layout: lead I runs across the whole width.
						Ecg.Get<RadioButton>(m, "radioButton2").Checked = true;
						Ecg.Call(m, "StartButton_Click", null, EventArgs.Empty);
						using (Bitmap b = new Bitmap(Path.Combine(MonForm1.InstallationDir, Ecg.Get<TextBox>(m, "FileNameTextBox").Text)))
							Assert.Contains(Enumerable.Range(0, 200), y => b.GetPixel(2900, y).GetBrightness() < 0.3);
						// The condensed layout: the two blocks of the first minute fill the first row,
						// and the second row, whose level lies in 660..700, stays empty.
						Ecg.Get<RadioButton>(m, "radioButton3").Checked = true;
						Ecg.Call(m, "StartButton_Click", null, EventArgs.Empty);
						using (Bitmap b = new Bitmap(Path.Combine(MonForm1.InstallationDir, Ecg.Get<TextBox>(m, "FileNameTextBox").Text)))
						{
							Assert.Contains(Enumerable.Range(500, 200), y => b.GetPixel(2500, y).GetBrightness() < 0.3);
							Assert.DoesNotContain(Enumerable.Range(660, 40), y => b.GetPixel(1000, y).GetBrightness() < 0.3);
						}
						// The name pattern: patient and recording.
						Ecg.Get<ComboBox>(m, "comboBox3").SelectedIndex = 2;
						Ecg.Call(m, "QuitButton_Click", null, EventArgs.Empty);
						return true;
					});
				// Opened again, with GIF the format of the last image: the pattern stays.
				Ecg.During<MonImageForm>(() => Ecg.Call(v, "ImageButton_Click", null, EventArgs.Empty),
					m =>
					{
						Assert.Equal("Peeters_Eva_rep.gif", Ecg.Get<TextBox>(m, "FileNameTextBox").Text);
						Ecg.Call(m, "QuitButton_Click", null, EventArgs.Empty);
						return true;
					});
			});
		}

		[Fact]
		public void PdfReportHoldsTheTextsAndOnePage()
		{
			string file = null;
			InViewer(v =>
			{
				Ecg.During<PDFForm>(() => Ecg.Call(v, "PdfButton_Click", null, EventArgs.Empty),
					p =>
					{
						Ecg.Call(p, "StartButton_Click", null, EventArgs.Empty);
						file = Path.Combine(MonForm1.InstallationDir, Ecg.Get<TextBox>(p, "FileNameTextBox").Text);
						p.Controls.OfType<Button>().Single(b => b.Text == MonForm1.S70).PerformClick();
						return true;
					});
				// Quit hands the viewer back, usable.
				Assert.True(v.Enabled);
			});
			Assert.Contains("Pages:           1", Run("pdfinfo", file));
			string text = Run("pdftotext", file + " -");
			Assert.Contains("Peeters Eva", text);
			Assert.Contains("Freq 72/min", text);
			Assert.Contains("QRS 93", text);
		}
	}
}
