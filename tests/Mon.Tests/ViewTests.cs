using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Mon.Tests
{
	public class ViewTests
	{
		static readonly int[] Points = { 90, 114, 136, 164, 210, 258 };

		static string Items(ViewForm v)
		{
			return string.Join("|", Ecg.Get<ListBox>(v, "listBox1").Items.Cast<object>());
		}

		[Fact]
		public void ViewingShowsTheMeasurementsAndQuitSavesTheFileAndTheProtocol()
		{
			string file = Ecg.Write(Path.Combine(Ecg.TempDir(), "v.MON"), 3, 72, Points, "", "", "", "", "", "", "F");
			// A new user: the program's defaults, no settings file, and a default work folder
			// that does not exist yet.
			typeof(MonForm1).TypeInitializer.Invoke(null, null);
			Assert.Equal(MonForm1.WorkDir1, MonForm1.WorkDir);
			string dir = MonForm1.WorkDir = MonForm1.WorkDir1 = Path.Combine(Path.GetTempPath(), "montest-" + Guid.NewGuid().ToString("N"));
			MonForm1 main = Ecg.Main();
			Ecg.During<ViewForm>(() => main.View(file),
				Ecg.Wait<ViewForm>(2),
				v =>
				{
					// With no input after it opens, the lead panel shows the grid and the traces,
					// and the vector box its loop.
					Panel panel = Ecg.Get<SplitContainer>(v, "splitContainer1").Panel1;
					Assert.True(Ecg.Pixels(panel, c => c.R == 255 && c.G == 176) > 5000, "grid");
					Assert.True(Ecg.Pixels(panel, c => c.GetBrightness() < 0.3) > 500, "traces");
					Assert.True(Ecg.Pixels(Ecg.Get<Panel>(v, "VecPanel"), c => c.GetBrightness() < 0.3) > 50, "vector loop");
					Assert.Equal("FR 72", Ecg.Get<Label>(v, "FreqLabel").Text);
					Assert.Equal("QRS93", Ecg.Get<Label>(v, "QRSLabel").Text);
					Assert.Equal("PQ153", Ecg.Get<Label>(v, "PQLabel").Text);
					Assert.Equal("No abnormal Q,ST or T detected", Items(v));
					Ecg.Get<TextBox>(v, "TtextBox2").Text = "second note <ST> & T";
					Ecg.Call(v, "QuitButton_Click", null, EventArgs.Empty);
					return true;
				});
			main.Close();
			Assert.Contains("Freq 72", File.ReadAllText(Path.Combine(dir, "protocol.txt")));
			XElement xml = XElement.Load(Path.Combine(dir, "Protocol.xml"));
			Assert.Equal("93", xml.Element("PROTOCOL").Element("QRS").Value);
			Assert.Equal("second note <ST> & T", xml.Element("PROTOCOL").Element("LINE2").Value);
			// Empty patient boxes are stored as "_", the sex is kept; the notes go into the file.
			MonForm1.LoadMon(file, 0);
			Assert.Equal("_", MonForm1.PatientName);
			Assert.Equal("F", MonForm1.PatientSex);
			Assert.Equal("second note <ST> & T", MonForm1.SG10);
			Assert.Equal(Points, MonForm1.AIP);
		}

		[Fact]
		public void PreviousRecordingLiesInTheLanesOfEveryPartWithTheFilterOff()
		{
			string dir = Ecg.TempDir();
			string old = Ecg.Write(Path.Combine(dir, "old.MON"), 3, 60, Points);
			string file = Ecg.Write(Path.Combine(dir, "new.MON"), 3, 72, Points);
			MonForm1.MonFileName = old;
			MonForm1.GlobalFilter = MonForm1.GlobalDriftFilter = 0;
			try
			{
				Ecg.Viewing(file, v =>
				{
					Ecg.Call(v, "PreviousButton_Click", null, EventArgs.Empty);
					// 20-30 s: the overlay reads the last samples of the block.
					Ecg.Get<HScrollBar>(v, "hScrollBar1").Value = 8;
					Assert.Equal(1, Ecg.Get<int>(v, "Done"));
					// Each overlay lead is drawn about its own level, so it stays in its lane.
					Assert.InRange(Ecg.Get<int>(v, "meanPrev6"), MonForm1.B6.Min(), MonForm1.B6.Max());
				});
			}
			finally { MonForm1.GlobalFilter = MonForm1.GlobalDriftFilter = 1; }
		}

		[Fact]
		public void LongViewsShowTheScrolledBlockAndTheNext()
		{
			string dir = Ecg.TempDir();
			string file = Ecg.Write(Path.Combine(dir, "long.MON"), 2, 70, Points);
			string one = Ecg.Write(Path.Combine(dir, "one.MON"), 1, 72, Points);
			int[] right = null;
			MonForm1.GlobalFilter = MonForm1.GlobalDriftFilter = 0;
			try
			{
				// 60 s: the right half draws the second block.
				Ecg.Viewing(file, v =>
				{
					Ecg.Call(v, "SixtySecView", null, EventArgs.Empty);
					right = (int[])Ecg.Get<int[]>(v, "A2").Clone();
				});
				// 30 min from the start of a one-block recording: its block is on the first line. No
				// window of the program is active while the viewer is built.
				MonForm1 main = new MonForm1();
				Ecg.During<ViewForm>(() => main.View(one),
					v => Items(v) != "",
					v => { Ecg.Call(v, "ThirtyMinutsView", null, EventArgs.Empty); return true; },
					Ecg.Wait<ViewForm>(1),
					v =>
					{
						Panel panel = Ecg.Get<SplitContainer>(v, "splitContainer1").Panel1;
						Rectangle r;
						int dark = 0;
						using (Bitmap b = Ecg.Shot(panel, out r))
							for (int x = r.Width / 8; x < r.Width / 2; x += 2)
								for (int y = 0; y < r.Height / 10; y++)
									if (b.GetPixel(x, y).GetBrightness() < 0.3) dark++;
						Assert.True(dark > 100, dark + " trace pixels on the first line");
						Ecg.Call(v, "CancelButton_Click", null, EventArgs.Empty);
						return true;
					});
				main.Close();
			}
			finally { MonForm1.GlobalFilter = MonForm1.GlobalDriftFilter = 1; }
			MonForm1.LoadMon(file, 1);
			Assert.Equal(MonForm1.A2, right);
		}

		[Fact]
		public void VectocardiogramDrawsTheQRSLoopOnOpeningWithTheGainItShows()
		{
			string file = Ecg.Write(Path.Combine(Ecg.TempDir(), "vec.MON"), 1, 72, Points);
			// The gain an earlier window was closed with.
			VectoForm.Versterking = 8;
			MonForm1 main = Ecg.Main();
			Ecg.During<ViewForm>(() => main.View(file),
				v => Items(v) != "",
				v => { Ecg.Call(v, "Vector", null, EventArgs.Empty); return true; },
				Ecg.Wait<ViewForm>(2),
				v =>
				{
					VectoForm f = Application.OpenForms.OfType<VectoForm>().Single();
					try
					{
						Assert.Equal("3", Ecg.Get<Label>(f, "label1").Text);
						Assert.Equal(3, VectoForm.Versterking);
						// The red QRS loop is on the screen, on the side of the QRS axis.
						Panel panel = Ecg.Get<Panel>(f, "panel1");
						Rectangle p = panel.RectangleToScreen(panel.ClientRectangle), r;
						double n = 0, sx = 0, sy = 0;
						using (Bitmap b = Ecg.Shot(panel, out r))
						{
							for (int x = 0; x < r.Width; x += 2)
								for (int y = 0; y < r.Height; y += 2)
								{
									Color c = b.GetPixel(x, y);
									if (c.R > 200 && c.G < 80 && c.B < 80) { n++; sx += r.X + x - p.X - p.Width / 2; sy += r.Y + y - p.Y - p.Height / 2; }
								}
						}
						Assert.True(n > 50, n + " red pixels");
						Assert.InRange(Math.Atan2(sy, sx) * 57, MonForm1.QRSaxis - 25, MonForm1.QRSaxis + 25);
					}
					finally { f.Close(); }
					Ecg.Call(v, "CancelButton_Click", null, EventArgs.Empty);
					return true;
				});
			main.Close();
		}

		[Fact]
		public void BackgroundColourRedrawsTheTracesOnTheNewColour()
		{
			string file = Ecg.Write(Path.Combine(Ecg.TempDir(), "bg.MON"), 1, 72, Points);
			int fond = MonForm1.FondColor;
			MonForm1 main = Ecg.Main();
			DateTime chosen = DateTime.MaxValue;
			bool valuesActive = false;
			int tracesAfterValues = 0;
			try
			{
				Ecg.During<Form>(() => main.View(file),
					v => v is ViewForm && Items((ViewForm)v) != "",
					// The menu item waits in the colour dialog, so its click is posted.
					v => { v.BeginInvoke(new Action(() => Ecg.Call(v, "BackColorButton_Click", null, EventArgs.Empty))); return true; },
					d =>
					{
						if (d is ViewForm || d is MonForm1) return false;
						ViewForm v = Application.OpenForms.OfType<ViewForm>().Single();
						Ecg.Get<ColorDialog>(v, "colorDialog1").Color = Color.FromArgb(255, 255, 128);
						d.Controls.OfType<Button>().Concat(d.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>())).First(b => b.Text == "OK").PerformClick();
						chosen = DateTime.Now;
						return true;
					},
					v => v is ViewForm && DateTime.Now - chosen > TimeSpan.FromSeconds(1),
					v =>
					{
						// The lead panel shows the new colour, and the traces on it above the scale line.
						Panel panel = Ecg.Get<SplitContainer>(v, "splitContainer1").Panel1;
						Rectangle r;
						int fondPixels = 0, dark = 0;
						using (Bitmap b = Ecg.Shot(panel, out r))
						{
							for (int x = 0; x < r.Width; x += 2)
								for (int y = 0; y < r.Height; y += 2)
								{
									Color c = b.GetPixel(x, y);
									if (c.R == 255 && c.G == 255 && c.B == 128) fondPixels++;
									if (c.R < 80 && c.G < 80 && c.B < 80 && y < r.Height * 3 / 4) dark++;
								}
						}
						Assert.True(fondPixels > r.Width * r.Height / 8, fondPixels + " pixels of the new colour");
						Assert.True(dark > 200, dark + " trace pixels");
						v.BeginInvoke(new Action(() => Ecg.Call(v, "Vals", null, EventArgs.Empty)));
						return true;
					},
					Ecg.Wait<Form>(1),
					v =>
					{
						ValForm f = Application.OpenForms.OfType<ValForm>().SingleOrDefault();
						if (f == null) return false;
						valuesActive = Form.ActiveForm == f;
						f.Close();
						// Close is refused while the modal viewer is the active window.
						f.Hide();
						return true;
					},
					Ecg.Wait<Form>(1),
					v =>
					{
						if (!(v is ViewForm)) return false;
						// Once Values has closed, the lead panel shows the traces again.
						tracesAfterValues = Ecg.Pixels(Ecg.Get<SplitContainer>(v, "splitContainer1").Panel1, c => c.R < 80 && c.G < 80 && c.B < 80);
						Ecg.Call(v, "CancelButton_Click", null, EventArgs.Empty);
						return true;
					});
			}
			finally { MonForm1.FondColor = fond; }
			main.Close();
			// After a colour choice, Values still opens in front of the viewer and keeps the focus.
			Assert.True(valuesActive, "Values is the active window");
			// A blank panel still shows about 200 dark pixels of the scale and its labels.
			Assert.True(tracesAfterValues > 1000, tracesAfterValues + " dark pixels after Values");
		}

		[Fact]
		public void FindingsFlagSTDepressionAndCopyIntoTheNotes()
		{
			string file = Ecg.WriteSt(Path.Combine(Ecg.TempDir(), "st.MON"), 1, 72, -0.2, Points);
			Ecg.Viewing(file, v =>
			{
				Assert.Contains(MonForm1.S714 + " I neg", Items(v));
				Assert.Contains(MonForm1.S714 + " II neg", Items(v));
				Ecg.Get<ListBox>(v, "listBox1").SelectedIndex = 1;
				Ecg.Call(v, "ArrowLabel_Click", null, EventArgs.Empty);
				Assert.Equal(Ecg.Get<ListBox>(v, "listBox1").Items[1], Ecg.Get<TextBox>(v, "TtextBox1").Text);
			});
		}

		[Fact]
		public void ExtractionWritesABlockThatLoadMonReadsBack()
		{
			string dir = Ecg.TempDir();
			string file = Ecg.Write(Path.Combine(dir, "x.MON"), 3, 72, Points, "Smit", "Jan");
			Ecg.Viewing(file, v =>
			{
				Ecg.Get<HScrollBar>(v, "hScrollBar1").Value = 13;
				// Named after the date and time, also where the date is written with dots.
				System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				try { Ecg.Call(v, "Extraction", null, EventArgs.Empty); }
				finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
			});
			string extract = Directory.GetFiles(dir, "*.MON").Single(f => f != file);
			Assert.Matches(@"/\d{4}_\d\d_\d\d_\d\d_\d\d_\d\d\.MON$", extract);
			Assert.Equal(1, MonForm1.LoadMon(file, 1));
			int[] block = (int[])MonForm1.A2.Clone();
			Assert.Equal(1, MonForm1.LoadMon(extract, 0));
			Assert.Equal(block, MonForm1.A2);
			Assert.Equal("Smit", MonForm1.PatientName);
			Assert.Equal(Points, MonForm1.AIP);
		}

		[Fact]
		public void ReferencePointsMovedInRefFormAreKeptInTheFile()
		{
			string file = Ecg.Write(Path.Combine(Ecg.TempDir(), "r.MON"), 1, 72, Points);
			Ecg.Viewing(file, v =>
			{
				Ecg.During<RefForm>(() => Ecg.Call(v, "RefButton_Click", null, EventArgs.Empty),
					r =>
					{
						// QRS end moved to sample 194; the panel shows 450 samples from sample 1.
						Panel beat = Ecg.Get<Panel>(r, "BeatPanel");
						Ecg.Call(r, "BeatPanel_MouseDown", beat, new MouseEventArgs(MouseButtons.Left, 1, ((194 - 1) * beat.Width + 449) / 450, 10, 0));
						Ecg.Call(r, "OkButton_Click", null, EventArgs.Empty);
						return true;
					});
				Assert.Equal("QRS193", Ecg.Get<Label>(v, "QRSLabel").Text);
				// OK hands the viewer back, usable.
				Assert.True(v.Enabled);
			});
			MonForm1.LoadMon(file, 0);
			Assert.Equal(new[] { 90, 114, 136, 194, 210, 258 }, MonForm1.AIP);
		}

		[Fact]
		public void ValuesShowTheLocalProtocolOfTheLoadedRecording()
		{
			string file = Ecg.Write(Path.Combine(Ecg.TempDir(), "val.MON"), 1, 72, Points);
			Ecg.Viewing(file, v =>
			{
				Ecg.During<ValForm>(() => Ecg.Call(v, "Vals", null, EventArgs.Empty),
					f =>
					{
						MonFuncties.LocalProtocol();
						string text = Ecg.Get<TextBox>(f, "ValuesBox").Text;
						Assert.Contains(string.Format("{0,-5}{1,7}{2,7}{3,7}{4,9}{5,7}", "II", MonForm1.QQQQ2, MonForm1.RRRR2, MonForm1.SSSS2, MonForm1.SSST2, MonForm1.TTTT2), text);
						Assert.Contains("QRS 93 msec", text);
						f.Close();
						return true;
					});
			});
		}
	}
}
