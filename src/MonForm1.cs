using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Mon
{
	/// <summary>
	/// The main window and the program's start. Its static fields carry the settings, the texts,
	/// the loaded recording and the measurements that every other form reads.
	/// </summary>
	public class MonForm1 : Form
	{
		// Settings and display defaults; the views are scaled so that 187 counts make 10 mm.
		public static int TAAL = 3, Interfacing = 1, WorkDirIndex = 0, PrinterKeuze = 0, PDFIndex = 0, ImgType = 0;
		public static int GlobalDivider = 1000, GlobalVerticalDivider = 16, GlobalFilter = 1, GlobalDriftFilter = 1, Gelijkmaker = 90, FREQSENS = 50;
		public static int FondColor = 0xFFFFFF, IconColor = 0xE0E0E0, GridColor = 0xFFB0B0, SignalColor = 0x000000, SignalColor1 = 0x0000FF, SignalColor2 = 0xFF0000;
		public static int SignalThickness = 1, GridThickness = 1, GridEen = 1, GridVijf = 1, GridTien = 1;
		public static int ImageGridColor = unchecked((int)0xFFFF9090), ImageSignalColor = unchecked((int)0xFF000000), ImageGridStyle = 1, ImageGridThickness = 1, ImageSignalThickness = 2;
		public static int PrintGridColor = 0xFF9090, PrintSignalColor = 0x000000, PrintGridStyle = 1, PrintGridThickness = 1, PrintSignalThickness = 2;
		public static int SplitterDist, SplitterDistRec, BatTensionMessage = 1, ShowRefPoints = 0;
		public static int GlobalLocation, GlobalViewPosition, LeadSelector, ExtractionDone, Recorded;
		// Hint limits: Q in % of R, ST in tenths of a millimetre, T in % of R.
		public static int Q_sens1 = 25, Q_sens2 = 25, Q_sens3 = 25, Q_sens5 = 25, Q_sens6 = 25;
		public static int ST_neg1 = 10, ST_neg2 = 10, ST_neg3 = 10, ST_neg4 = 10, ST_neg5 = 10, ST_neg6 = 10;
		public static int ST_pos1 = 20, ST_pos2 = 20, ST_pos3 = 20, ST_pos4 = 20, ST_pos5 = 20, ST_pos6 = 20;
		public static int T_neg1 = -10, T_neg2 = -10, T_neg3 = -10, T_neg4 = -10, T_neg5 = -10, T_neg6 = -10;
		public static int T_pos1 = 80, T_pos2 = 80, T_pos3 = 80, T_pos4 = 80, T_pos5 = 80, T_pos6 = 80;
		// Measurements.
		public static int Frequentie, PQtime, QRStime, QTtime;
		public static double Paxis, QRSaxis, Taxis, QTcTime;
		public static bool AutoRefDone;
		public static int QQQQ1, QQQQ2, QQQQ3, QQQQ4, QQQQ5, QQQQ6, RRRR1, RRRR2, RRRR3, RRRR4, RRRR5, RRRR6;
		public static int SSSS1, SSSS2, SSSS3, SSSS4, SSSS5, SSSS6, SSST1, SSST2, SSST3, SSST4, SSST5, SSST6;
		public static int TTTT1, TTTT2, TTTT3, TTTT4, TTTT5, TTTT6;
		// The loaded block (A), the previous recording's block (B) and the reference points.
		public static int[] A1 = new int[9000], A2 = new int[9000], A3 = new int[9000], A4 = new int[9000], A5 = new int[9000], A6 = new int[9000], A7 = new int[9000], A14 = new int[9000];
		public static int[] B1 = new int[9000], B2 = new int[9000], B3 = new int[9000], B4 = new int[9000], B5 = new int[9000], B6 = new int[9000], B14 = new int[9000];
		public static int[] AIP = new int[6], AfleidingGetal = new int[32], XA = new int[32], YA = new int[32], ZA = new int[32];
		// Files, patient and notes.
		public static string InstallationDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
		public static string WorkDir1 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EcgF12");
		public static string WorkDir = WorkDir1, MonFileName = "", OldMonFileName = "", User = "", CMPRT = "COM1", GlobalAttribuutString = "";
		public static string WorkDir2 = "", WorkDir3 = "", WorkDir4 = "", WorkDir5 = "", WorkDir6 = "", WorkDir7 = "", WorkDir8 = "", WorkDir9 = "", WorkDir10 = "", WorkDir11 = "", WorkDir12 = "";
		public static string PatientName = "", PatientFirstName = "", PatientBirthDate = "", PatientBirthDay = "", PatientBirthMonth = "", PatientBirthYear = "", PatientDossier = "", PatientSex = "";
		public static string SG9 = "", SG10 = "", SG11 = "", SG12 = "", SG13 = "", SG14 = "", SG15 = "";
		// Texts: the S fields come from the resource Mon.MonResource, the Str fields from MonLanguage.
		public static string S01 = "", S02 = "", S03 = "", S04 = "", S30 = "", S50 = "", S70 = "", S120 = "", S140 = "", S150 = "", S160 = "", S171 = "", S180 = "";
		public static string S407 = "", S411 = "", S560 = "", S570 = "", S580 = "", S590 = "", S600 = "";
		public static string S713 = "", S714 = "", S715 = "", S716 = "", S721 = "", S722 = "", S723 = "", S724 = "", S725 = "", S726 = "", S727 = "", S728 = "", S729 = "", S730 = "", S731 = "", S733 = "", S735 = "", S736 = "";
		public static string S750 = "", S755 = "", S820 = "", S830 = "", S840 = "", S841 = "", S842 = "", S850 = "", S865 = "", S880 = "", S882 = "", S886 = "", S887 = "", S890 = "";
		public static string StrLaunch = "Launch", StrImage = "Image", StrIncrease = "Increase signal thickness", StrDecrease = "Decrease signal thickness";
		public static string StrIncreaseGrid = "Increase grid thickness", StrDecreaseGrid = "Decrease grid thickness", StrLaunchFileViewer = "Launch file viewer";
		public static string StrNoFilter = "Filter off", StrFilter1 = "Filter 0.05 - 100 Hertz -3dB", StrFilter2 = "Filter 0.16 - 100 Hertz -3dB", StrFilter3 = "Filter 0.16 - 40 Hertz -3dB";
		public static string StrIconColor = "Icon color", StrLeads = "Leads", StrActions = "More", StrValues = "Values", StrView = "View", StrMinuts = "minuts", StrTest = "Test";
		public static string StrDoSetup = "Please, do the setup of this program to select comportnumber and other settings";

		/// <summary>
		/// The settings file beside the program, and the fields it keeps: everything Setup and its
		/// dialogs set.
		/// </summary>
		public static string SettingsFile = Path.Combine(InstallationDir, "Mon.ini");
		static readonly string[] Settings = {
			"TAAL", "Interfacing", "CMPRT", "WorkDir", "WorkDirIndex", "WorkDir1", "WorkDir2", "WorkDir3", "WorkDir4", "WorkDir5", "WorkDir6",
			"WorkDir7", "WorkDir8", "WorkDir9", "WorkDir10", "WorkDir11", "WorkDir12", "User",
			"FondColor", "IconColor", "SignalColor", "GridColor", "SignalThickness", "GridThickness",
			"Q_sens1", "Q_sens2", "Q_sens3", "Q_sens5", "Q_sens6", "ST_neg1", "ST_neg2", "ST_neg3", "ST_neg4", "ST_neg5", "ST_neg6",
			"ST_pos1", "ST_pos2", "ST_pos3", "ST_pos4", "ST_pos5", "ST_pos6", "T_neg1", "T_neg2", "T_neg3", "T_neg4", "T_neg5", "T_neg6",
			"T_pos1", "T_pos2", "T_pos3", "T_pos4", "T_pos5", "T_pos6" };

		Button RecordButton, SimButton, ViewButton, SetupButton, QuitButton;
		Label InfoLabel;

		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MonForm1());
		}

		public MonForm1()
		{
			bool ingesteld = LoadSettings();
			if (!ingesteld)
				Directory.CreateDirectory(WorkDir);
			LoadResources();
			MonLanguage.Translate();
			if (SplitterDist == 0)
				SplitterDist = Screen.PrimaryScreen.WorkingArea.Width * 3 / 4;
			if (SplitterDistRec == 0)
				SplitterDistRec = Screen.PrimaryScreen.WorkingArea.Width / 2;

			WindowState = FormWindowState.Maximized;
			RecordButton = Knop(10, RecordButton_Click);
			SimButton = Knop(115, SimButton_Click);
			ViewButton = Knop(220, ViewButton_Click);
			SetupButton = Knop(325, SetupButton_Click);
			QuitButton = Knop(430, (s, e) => Close());
			InfoLabel = new Label { Left = 10, Top = 90, Width = 520, Height = 100 };
			Controls.Add(InfoLabel);
			ZetTeksten();
			if (!ingesteld)
				InfoLabel.Text = StrDoSetup;
		}

		Button Knop(int x, EventHandler klik)
		{
			Button b = new Button { Left = x, Top = 10, Width = 100, Height = 60 };
			b.Click += klik;
			Controls.Add(b);
			return b;
		}

		void ZetTeksten()
		{
			BackColor = MonFuncties.kleur(FondColor);
			foreach (Control c in Controls)
				if (c is Button)
					c.BackColor = MonFuncties.kleur(IconColor);
			Text = "Mon - " + S600;
			RecordButton.Text = StrLaunch + " " + S600;
			SimButton.Text = S600 + " (sim)";
			ViewButton.Text = StrLaunchFileViewer;
			SetupButton.Text = "Setup";
			QuitButton.Text = S70;
			InfoLabel.Text = WorkDir + "\n" + MonFileName;
		}

		/// <summary>
		/// Reads block <paramref name="block"/> (40000 bytes each) into A1, A2 and A14 and derives
		/// A3..A6; from block 0 it reads the reference points, the patient fields, the notes and
		/// the user. B1..B6 and B14 come the same way from OldMonFileName's block when that file
		/// exists. Returns 1 when the block was read, 0 when the file has no such block.
		/// </summary>
		public static int LoadMon(string file, long block)
		{
			byte[] data = LeesBlok(file, block);
			if (data == null)
				return 0;
			Leads(data, A1, A2, A3, A4, A5, A6, A14);
			byte[] kop = block == 0 ? data : LeesBlok(file, 0);
			for (int i = 0; i < 6; i++)
				AIP[i] = BitConverter.ToInt32(kop, 36600 + 4 * i);
			PatientName = Tekst(kop, 36700, 50);
			PatientFirstName = Tekst(kop, 36750, 50);
			PatientBirthDay = Tekst(kop, 36800, 10);
			PatientBirthMonth = Tekst(kop, 36810, 10);
			PatientBirthYear = Tekst(kop, 36820, 20);
			PatientBirthDate = PatientBirthDay + "/" + PatientBirthMonth + "/" + PatientBirthYear;
			PatientDossier = Tekst(kop, 36840, 50);
			PatientSex = Tekst(kop, 36890, 5);
			SG15 = Tekst(kop, 36920, 80);
			SG9 = Tekst(kop, 37000, 80);
			SG10 = Tekst(kop, 37080, 80);
			SG11 = Tekst(kop, 37160, 80);
			SG12 = Tekst(kop, 37240, 80);
			SG13 = Tekst(kop, 37320, 80);
			SG14 = Tekst(kop, 37400, 80);
			byte[] oud = File.Exists(OldMonFileName) ? LeesBlok(OldMonFileName, block) : null;
			if (oud != null)
				Leads(oud, B1, B2, B3, B4, B5, B6, B14);
			return 1;
		}

		static byte[] LeesBlok(string file, long block)
		{
			using (FileStream f = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				if (f.Length < block * 40000 + 38000)
					return null;
				byte[] data = new byte[38000];
				f.Position = block * 40000;
				f.Read(data, 0, data.Length);
				return data;
			}
		}

		static void Leads(byte[] data, int[] I, int[] II, int[] III, int[] aVR, int[] aVL, int[] aVF, int[] test)
		{
			for (int z = 0; z < 9000; z++)
			{
				I[z] = BitConverter.ToUInt16(data, 2 * z);
				II[z] = BitConverter.ToUInt16(data, 18000 + 2 * z);
				III[z] = II[z] + 4096 - I[z];
				aVR[z] = (4096 - I[z] + (4096 - II[z])) / 2;
				aVL[z] = (4096 + 2 * I[z] - II[z]) / 2;
				aVF[z] = (4096 + 2 * II[z] - I[z]) / 2;
			}
			for (int z = 0; z < 300; z++)
				test[z] = BitConverter.ToUInt16(data, 36000 + 2 * z);
		}

		/// <summary>
		/// A text field ends at its first padding byte (10) or zero.
		/// </summary>
		static string Tekst(byte[] data, int pos, int len)
		{
			int n = 0;
			while (n < len && data[pos + n] != 10 && data[pos + n] != 0)
				n++;
			return Encoding.UTF8.GetString(data, pos, n).Trim();
		}

		/// <summary>
		/// Every S field from Mon.MonResource, key "String" + (TAAL * 1000 + n).
		/// </summary>
		public static void LoadResources()
		{
			ResourceManager rm = new ResourceManager("Mon.MonResource", typeof(MonForm1).Assembly);
			foreach (FieldInfo veld in typeof(MonForm1).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				int n;
				if (veld.Name[0] != 'S' || !int.TryParse(veld.Name.Substring(1), out n))
					continue;
				string s = rm.GetString("String" + (TAAL * 1000 + n));
				if (s != null)
					veld.SetValue(null, s);
			}
		}

		/// <summary>
		/// Reads the settings file; false when there is none.
		/// </summary>
		public static bool LoadSettings()
		{
			if (!File.Exists(SettingsFile))
				return false;
			foreach (string regel in File.ReadAllLines(SettingsFile))
			{
				int i = regel.IndexOf('=');
				FieldInfo veld = i > 0 && Array.IndexOf(Settings, regel.Substring(0, i)) >= 0 ? typeof(MonForm1).GetField(regel.Substring(0, i)) : null;
				if (veld != null)
					veld.SetValue(null, veld.FieldType == typeof(int) ? (object)int.Parse(regel.Substring(i + 1)) : regel.Substring(i + 1));
			}
			return true;
		}

		public static void SaveSettings()
		{
			StringBuilder sb = new StringBuilder();
			foreach (string naam in Settings)
				sb.Append(naam).Append('=').Append(typeof(MonForm1).GetField(naam).GetValue(null)).Append('\n');
			File.WriteAllText(SettingsFile, sb.ToString());
		}

		/// <summary>
		/// A new recording in the work folder, named after the date and time.
		/// </summary>
		void RecordButton_Click(object sender, EventArgs e)
		{
			Directory.CreateDirectory(WorkDir);
			MonFileName = Path.Combine(WorkDir, DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".MON");
			Recorded = 0;
			// A port that cannot be opened makes RecordForm's constructor report it and close the
			// record form: it is not shown.
			RecordForm f = new RecordForm(SplitterDistRec);
			if (f.serialPort1.IsOpen)
				f.ShowDialog(this);
			ZetTeksten();
			if (Recorded == 1 && File.Exists(MonFileName) && MessageBox.Show(StrLaunchFileViewer + " ?", S600, MessageBoxButtons.YesNo) == DialogResult.Yes)
				View(MonFileName);
		}

		void SimButton_Click(object sender, EventArgs e)
		{
			string file = KiesBestand();
			if (file == null)
				return;
			MonFileName = file;
			LoadMon(file, 0);
			new MonSimRecordForm(SplitterDistRec).ShowDialog(this);
			ZetTeksten();
		}

		void ViewButton_Click(object sender, EventArgs e)
		{
			string file = KiesBestand();
			if (file != null)
				View(file);
		}

		string KiesBestand()
		{
			using (OpenFileDialog d = new OpenFileDialog { InitialDirectory = WorkDir, Filter = "MON (*.MON)|*.MON;*.mon" })
				return d.ShowDialog(this) == DialogResult.OK ? d.FileName : null;
		}

		/// <summary>
		/// Opens a recording in the viewer; the recording viewed before becomes the previous one
		/// (the overlay of the Previous button).
		/// </summary>
		public void View(string file)
		{
			if (MonFileName != file && MonFileName != "")
				OldMonFileName = MonFileName;
			MonFileName = file;
			LoadMon(file, 0);
			new ViewForm(SplitterDist).ShowDialog(this);
			ZetTeksten();
		}

		void SetupButton_Click(object sender, EventArgs e)
		{
			new SetupForm().ShowDialog(this);
			LoadResources();
			MonLanguage.Translate();
			ZetTeksten();
		}
	}
}
