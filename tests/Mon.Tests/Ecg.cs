using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Mon;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Mon.Tests
{
	/// <summary>
	/// A computed ECG in the .MON layout, and helpers to drive the forms as a user would.
	/// Waves are Gaussian: P at -160 ms (sd 20), Q -25 (8), R 0 (10), S +25 (8), T +280 ms (40)
	/// around each R peak; 187 counts make 1 mV and a falling count is a positive deflection.
	/// </summary>
	static class Ecg
	{
		public static double[] LeadI = { 0.10, -0.05, 0.90, -0.15, 0.20 }, LeadII = { 0.15, -0.05, 1.20, -0.25, 0.35 };

		static double Wave(double t, double c, double s) { return Math.Exp(-(t - c) * (t - c) / (2 * s * s)); }

		/// <summary>Millivolts at t seconds from the R peak; st is added between 50 and 200 ms.</summary>
		public static double Beat(double t, double[] a, double st)
		{
			return a[0] * Wave(t, -0.16, 0.02) + a[1] * Wave(t, -0.025, 0.008) + a[2] * Wave(t, 0, 0.01)
				+ a[3] * Wave(t, 0.025, 0.008) + a[4] * Wave(t, 0.28, 0.04) + (t > 0.05 && t < 0.2 ? st * Math.Min(1, Math.Min(t - 0.05, 0.2 - t) / 0.02) : 0);
		}

		/// <summary>Samples of one lead; the first R peak comes 0.5 s in.</summary>
		public static int[] Lead(int n, double rate, double[] a, double st = 0, int start = 0)
		{
			double rr = 60.0 / rate;
			int[] A = new int[n];
			for (int i = 0; i < n; i++)
			{
				double t = (start + i) / 300.0 - 0.5;
				t -= Math.Round(t / rr) * rr;
				A[i] = (int)Math.Round(2048 - 187 * Beat(t, a, st));
			}
			return A;
		}

		/// <summary>Loads a computed ECG into MonForm1 as LoadMon would.</summary>
		public static void Load(double rate, double[] I, double[] II, double st = 0)
		{
			Array.Copy(Lead(9000, rate, I, st), MonForm1.A1, 9000);
			Array.Copy(Lead(9000, rate, II, st), MonForm1.A2, 9000);
			for (int z = 0; z < 9000; z++)
			{
				MonForm1.A3[z] = MonForm1.A2[z] + 4096 - MonForm1.A1[z];
				MonForm1.A4[z] = (4096 - MonForm1.A1[z] + (4096 - MonForm1.A2[z])) / 2;
				MonForm1.A5[z] = (4096 + 2 * MonForm1.A1[z] - MonForm1.A2[z]) / 2;
				MonForm1.A6[z] = (4096 + 2 * MonForm1.A2[z] - MonForm1.A1[z]) / 2;
			}
		}

		/// <summary>A recording of some 30 s blocks in the layout RecordForm.Savings writes.</summary>
		public static string Write(string file, int blocks, double rate, int[] aip, params string[] header)
		{
			return WriteSt(file, blocks, rate, 0, aip, header);
		}

		public static string WriteSt(string file, int blocks, double rate, double st, int[] aip, params string[] header)
		{
			using (BinaryWriter f = new BinaryWriter(File.Create(file)))
				for (int b = 0; b < blocks; b++)
				{
					long start = f.BaseStream.Position;
					foreach (int v in Lead(9000, rate, LeadI, st, b * 9000)) f.Write((ushort)v);
					foreach (int v in Lead(9000, rate, LeadII, st, b * 9000)) f.Write((ushort)v);
					for (int z = 0; z < 300; z++) f.Write((ushort)(z % 150 < 75 ? 60 : 250));
					if (b == 0)
					{
						foreach (int p in aip) f.Write(p);
						int[] at = { 36700, 36750, 36800, 36810, 36820, 36840, 36890, 36920, 37000 };
						for (int k = 0; k < header.Length; k++)
						{
							while (f.BaseStream.Position < at[k]) f.Write((byte)10);
							f.Write(Encoding.UTF8.GetBytes(header[k]));
						}
					}
					while (f.BaseStream.Position < start + 40000) f.Write((byte)10);
				}
			return file;
		}

		public static string TempDir()
		{
			string d = Path.Combine(Path.GetTempPath(), "montest-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(d);
			MonForm1.WorkDir = d;
			return d;
		}

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Runs a form-opening call that waits (ShowDialog or a DoEvents loop) and meanwhile, from
		/// timer ticks inside that wait, hands the newest visible form of type T to each step in
		/// turn; a step returns false to be asked again at the next tick.
		/// </summary>
		public static void During<T>(Action open, params Func<T, bool>[] steps) where T : Form
		{
			int k = 0;
			Exception fout = null;
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				T form = null;
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible) form = (T)f;
				if (form == null || k >= steps.Length) return;
				timer.Stop();
				try { if (steps[k](form)) k++; } catch (Exception ex) { fout = fout ?? ex; k = steps.Length; form.Hide(); }
				timer.Start();
			};
			timer.Start();
			open();
			timer.Stop();
			if (fout != null) throw new Exception("step failed", fout);
			Assert.Equal(steps.Length, k);
		}

		/// <summary>A step for During that holds the next ones until seconds have passed since it was first asked.</summary>
		public static Func<T, bool> Wait<T>(double seconds)
		{
			DateTime first = DateTime.MaxValue;
			return f =>
			{
				if (first == DateTime.MaxValue) first = DateTime.Now;
				return DateTime.Now - first > TimeSpan.FromSeconds(seconds);
			};
		}

		/// <summary>The main window as the program starts it, with its own settings file.</summary>
		public static MonForm1 Main()
		{
			// libgdiplus is not thread-safe: GDI+ objects left to the finalizer go first.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			string work = MonForm1.WorkDir;
			MonForm1.SettingsFile = Path.Combine(TempDir(), "Mon.ini");
			MonForm1.WorkDir = work;
			MonForm1 main = new MonForm1();
			main.Show();
			DateTime t = DateTime.Now;
			while (Form.ActiveForm == null && DateTime.Now - t < TimeSpan.FromSeconds(5))
				Application.DoEvents();
			return main;
		}

		/// <summary>
		/// Views a recording from a new main window: once the findings are listed, look runs on the
		/// viewer, and Cancel closes it.
		/// </summary>
		public static void Viewing(string file, Action<ViewForm> look)
		{
			MonForm1 main = Main();
			During<ViewForm>(() => main.View(file),
				v => Get<ListBox>(v, "listBox1").Items.Count > 0,
				v => { look(v); Call(v, "CancelButton_Click", null, EventArgs.Empty); return true; });
			main.Close();
		}

		/// <summary>What the screen shows of a control, clipped to the screen; r is where that lies.</summary>
		public static Bitmap Shot(Control c, out Rectangle r)
		{
			r = Rectangle.Intersect(c.RectangleToScreen(c.ClientRectangle), Screen.PrimaryScreen.Bounds);
			Bitmap b = new Bitmap(r.Width, r.Height);
			using (Graphics g = Graphics.FromImage(b))
				g.CopyFromScreen(r.Location, Point.Empty, r.Size);
			return b;
		}

		/// <summary>How many of every other pixel of a control, as the screen shows it, are of a kind.</summary>
		public static int Pixels(Control c, Func<Color, bool> kind)
		{
			Rectangle r;
			int n = 0;
			using (Bitmap b = Shot(c, out r))
				for (int x = 0; x < r.Width; x += 2)
					for (int y = 0; y < r.Height; y += 2)
						if (kind(b.GetPixel(x, y))) n++;
			return n;
		}

		/// <summary>The repository folder (it holds stubs/).</summary>
		public static string Root()
		{
			string d = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(d, "stubs")))
				d = Path.GetDirectoryName(d.TrimEnd('/'));
			return d;
		}
	}
}
