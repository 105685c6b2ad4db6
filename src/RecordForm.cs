/*
 * Runs a live acquisition window: a serial byte stream is parsed into pairs of 12-bit samples
 * stored in MonForm1.A1 and MonForm1.A2, drawn as a sweeping trace in the left split panel and,
 * every 3000 samples, redrawn filtered in the right panel, then saved in 9000-sample blocks. The
 * whole read loop runs inside RecordForm_Shown on the UI thread and keeps the window responsive
 * only through Application.DoEvents, so button handlers run inside that loop and steer it through
 * static fields such as Einde, StopAllowed, RecGain, Presentation and localGelijkmaker. A preview
 * pass of 301 samples ends by computing the Mean baselines that WisEnTeken subtracts; once
 * StartButton sets Einde to 9000, each pass ends in Savings, which appends to
 * MonForm1.MonFileName. QuitButton_Click stops the loop and drains and closes the port before the
 * form closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Mon
{
	public partial class RecordForm : Form
	{
		/// <summary>
		/// Raw gdi32 calls used to draw on a device context taken with Graphics.GetHdc. Each pen
		/// made with CreatePen is selected, used, swapped back for the old object and only then
		/// deleted, since GDI does not free an object that is still selected into a device context.
		/// Colors are passed as int COLORREF values.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreatePen(PenStyles enPenStyle, int nWidth, int crColor);
		[DllImport("gdi32.dll")]
		private static extern IntPtr CreateSolidBrush(BrushStyles enBrushStyle, int crColor);
		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);
		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);
		[DllImport("gdi32.dll")]
		private static extern bool Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);
		[DllImport("gdi32.dll")]
		public static extern int SetTextColor(IntPtr hDC, int crColor);
		[DllImport("gdi32.dll")]
		public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);
        [DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        [DllImport("gdi32.dll", EntryPoint = "MoveToEx")]
		static extern IntPtr MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);
		[DllImport("gdi32.dll", EntryPoint = "LineTo")]
		static extern bool LineTo(IntPtr hdc, int x, int y);

		/// <summary>
		/// Pen colors as int values for CreatePen: signal, background and grid. The constructor
		/// replaces all three from MonForm1's color settings, so these starting numbers hold only
		/// before it runs.
		/// </summary>
		int kleursignaal = 16711680;
        int kleurachter = 1069547520;
		int kleurgrid = 16711680;
		/// <summary>
		/// GeneralX is the index into MonForm1.A1 and MonForm1.A2 where the next sample goes; it
		/// runs from 0 up to Einde and is capped at 9000. These fields are static, so their values
		/// are shared by every RecordForm and carry over from one opening of the form to the next
		/// unless a method resets them.
		/// </summary>
		public static int GeneralX = 0;
		public static int DrawX = 0;
		/// <summary>
		/// Set by QuitButton_Click; the read loop in RecordForm_Shown tests it after each
		/// Application.DoEvents call and leaves when it is true. RecordForm_Shown clears it on
		/// entry.
		/// </summary>
		public static bool StopAllowed = false;
		/// <summary>
		/// End points of the previous and current segment for each of the seven live traces drawn
		/// by WisEnTeken. They persist between calls, so each call's first segment starts where the
		/// previous call stopped.
		/// </summary>
		public static Point OldPoint1;
		public static Point NewPoint1;
		public static Point OldPoint2;
		public static Point NewPoint2;
		public static Point OldPoint3;
		public static Point NewPoint3;
		public static Point OldPoint4;
		public static Point NewPoint4;
		public static Point OldPoint5;
		public static Point NewPoint5;
		public static Point OldPoint6;
		public static Point NewPoint6;
		public static Point OldPoint14;
		public static Point NewPoint14;
		public static Point DelOldPoint1;
		public static Point DelNewPoint1;
		public static Point DelOldPoint2;
		public static Point DelNewPoint2;
		public static Point DelOldPoint3;
		public static Point DelNewPoint3;
		public static Point DelOldPoint4;
		public static Point DelNewPoint4;
		public static Point DelOldPoint5;
		public static Point DelNewPoint5;
		public static Point DelOldPoint6;
		public static Point DelNewPoint6;
		public static Point DelOldPoint14;
		public static Point DelNewPoint14;
		/// <summary>
		/// Baselines subtracted from the live traces in WisEnTeken, one per row; they are the
		/// averages computed at the end of each 301-sample preview pass and stay fixed while
		/// recording.
		/// </summary>
		public static int Mean1 = 0;
		public static int Mean2 = 0;
		public static int Mean3 = 0;
		public static int Mean4 = 0;
		public static int Mean5 = 0;
		public static int Mean6 = 0;
		public static int Mean14 = 0;
		/// <summary>
		/// Baselines for the filtered traces in the right panel, recomputed by
		/// WisEnTekenZonderDrift on each 3000-sample redraw.
		/// </summary>
		public static int dMean1 = 0;
		public static int dMean2 = 0;
		public static int dMean3 = 0;
		public static int dMean4 = 0;
		public static int dMean5 = 0;
		public static int dMean6 = 0;
		public static int dMean14 = 0;
		/// <summary>
		/// Counts samples read since the window was shown; NewTimeLabel shows Teller / 300 followed
		/// by sec, so 900 samples display 3 sec.
		/// </summary>
		public static int Teller = 0;
		/// <summary>
		/// Length of one pass of the read loop: 301 while previewing and 9000 after
		/// StartButton_Click. At the end of a pass, 301 leads to computing the Mean fields and 9000
		/// leads to Savings; QuitButton_Click and CloseSerialPort put it back to 301.
		/// </summary>
		public static int Einde = 301;
		public static int LeadChoice = 0;
		public static bool Monitoring = false;
		public static bool FirstTime = false;
		/// <summary>
		/// Work buffers for the right-panel redraw, each holding the 3000 samples of the last
		/// completed third of a recording block after filtering.
		/// </summary>
		public static int[] DelayedA1 = new int[3000];
		public static int[] DelayedA2 = new int[3000];
		public static int[] DelayedA3 = new int[3000];
		public static int[] DelayedA4 = new int[3000];
		public static int[] DelayedA5 = new int[3000];
		public static int[] DelayedA6 = new int[3000];
		public static int[] DelayedA14 = new int[3000];
		/// <summary>
		/// Passed to MonFuncties.StressFilter as its second argument. The TCbutton handlers set it
		/// to 90 times the chosen time constant in seconds: 0.2 sec gives 18 and 3.2 sec gives 288.
		/// </summary>
		public static int localGelijkmaker = 192;
		public static int Memory1 = 0;
		public static int Memory2 = 0;
		public static int Memory3 = 0;
		public static int Memory4 = 0;
		public static int Memory5 = 0;
		public static int Memory6 = 0;
		/// <summary>
		/// Set true by every time-constant handler except the 3.2 sec ones, which set it false.
		/// </summary>
		public static bool DelayedMode = false;
		public static int DelayedDistance = 600;
		/// <summary>
		/// Divisor applied to the live traces in WisEnTeken, so larger values draw smaller swings.
		/// GainScrollBar1_ValueChanged sets it to the scroll value plus one, in the range 1 to 10.
		/// </summary>
		public static int RecGain = 4;
		public static bool FirstPassDelay = false;
		/// <summary>
		/// Picks the number of vertical grid lines in DrawGrid; the PosButton handlers set it from
		/// 1 to 5 together with the splitter position.
		/// </summary>
		public static int Presentation = 3;
		/// <summary>
		/// After CheckForSpikes clamps a sample it sets this to 0; the read loop increments it
		/// after each sample and runs the check only while it is above 1. Worked: a clamp sets 0,
		/// the increment gives 1, the next sample skips the check, the increment gives 2, and the
		/// sample after that is checked again.
		/// </summary>
		public static int SpikeResetPossible = 2;
		/// <summary>
		/// Chooses between the two read loops in RecordForm_Shown and the two open paths in the
		/// constructor; both read from serialPort1.
		/// </summary>
		public static bool TcpDataCollection = false;
		/// <summary>
		/// val1_1 and val2_1 hold the two values decoded from a frame, and val1_2 and val2_2 those
		/// from the second frame read when FrameMarker is 58.
		/// </summary>
		public static int val1_1 = 2048;
		public static int val1_2 = 2048;
		public static int val2_1 = 2048;
		public static int val2_2 = 2048;
		public static int val7_1 = 2048;
		public static int val7_2 = 2048;
		public static int val8_1 = 2048;
		public static int val8_2 = 2048;
		public static int val9_1 = 2048;
		public static int val9_2 = 2048;
		public static int val10_1 = 2048;
		public static int val10_2 = 2048;
		public static int val11_1 = 2048;
		public static int val11_2 = 2048;
		public static int val12_1 = 2048;
		public static int val12_2 = 2048;
		public static int ToDoOnce = 0;
		public static int Count58 = 0;
		public static int Count111 = 0;
		/// <summary>
		/// Frames seen since the battery label was last updated; a new reading is shown only once
		/// this exceeds 590. Starting at 580 lets the first reading appear after 11 frames.
		/// </summary>
		public static int Counter = 580;

		public Color tempcolor;
		NetworkStream clientStream;
		BinaryReader reader;
		BinaryWriter writer;
		Thread clientThread;

		/// <summary>
		/// Builds the window around a left-panel width distRec: applies colors and localized texts
		/// from MonForm1, opens serialPort1, then sizes the split container to the screen's working
		/// area and places labels and boxes from the resulting panel sizes. If opening the port
		/// throws, the exception text is shown and Close is called while still inside the
		/// constructor.
		/// </summary>
		public RecordForm(int distRec)
		{
			InitializeComponent();

			kleurachter = MonFuncties.intkleur(MonForm1.FondColor);
			kleursignaal = MonFuncties.intkleur(MonForm1.SignalColor);
			kleurgrid = MonFuncties.intkleur(MonForm1.GridColor);

			tempcolor = MonFuncties.kleur(MonForm1.FondColor);
            BackColor = tempcolor;
            splitContainer1.Panel1.BackColor = tempcolor;
			splitContainer1.Panel2.BackColor = tempcolor;

			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			StartButton.BackColor = tempcolor;
			QuitButton.BackColor = tempcolor;
			PauseCheckBox.BackColor = tempcolor;

			Text = MonForm1.S600;
			StartButton.Text = MonForm1.S590;

			TCgroupBox.Left = distRec + 40;
			TCgroupBox.Text = MonForm1.S880 + " 0.4 sec";
			// Starts with the same 0.4 sec title and factor 36 that TCbutton2_Click applies.
			localGelijkmaker = 36;
			toolTip1.SetToolTip(TCgroupBox, MonForm1.S880);
			toolTip1.SetToolTip(QuitButton, MonForm1.S70);
			QuitButton.Text = MonForm1.S70;

            if (!TcpDataCollection)
            {
				// In this branch the port name comes from MonForm1.CMPRT and DTR and 115200 baud
				// are set again before opening; the other branch opens the port with the settings
				// made in InitializeComponent.
				serialPort1.PortName = MonForm1.CMPRT;
				serialPort1.DtrEnable = true;
				serialPort1.BaudRate = 115200;
				try 
				{
					serialPort1.Open(); 
				} 
				catch (Exception exc) 
				{
					MessageBox.Show(exc.ToString());
					Close();
				}
			}
			else {
				try 
				{
					serialPort1.Open();
				} 
				catch (Exception exc) 
				{
					MessageBox.Show(exc.ToString());
					Close();
				}
			}

			splitContainer1.Left = 1;
            splitContainer1.Top = 55;
			splitContainer1.SplitterWidth = 8;
			// The container spans the working area's width and leaves room below for StatusLabel
			// and QuitButton plus 20 pixels; the splitter then sits at distRec, which sets
			// Panel1's width.
			splitContainer1.Width = Screen.PrimaryScreen.WorkingArea.Width;
			splitContainer1.Height = Screen.PrimaryScreen.WorkingArea.Height - (StatusLabel.Height + QuitButton.Height + 20);
			splitContainer1.SplitterDistance = distRec;

			// groupBox1 is centered on the form and the gain bar sits 10 pixels to its left;
			// QuitButton, BatLabel and TCgroupBox are then laid out leftward from the right edge
			// of the working area.
			groupBox1.Left = (Width / 2) - (groupBox1.Width / 2);
			GainScrollBar1.Left = groupBox1.Left - 10 - GainScrollBar1.Width;

			QuitButton.Left = Screen.PrimaryScreen.WorkingArea.Width - (QuitButton.Width + 20);
			BatLabel.Left = QuitButton.Left - (BatLabel.Width + 40);
			TCgroupBox.Left = QuitButton.Left - (TCgroupBox.Width + BatLabel.Width + 60);

			label3.Left = 10;
			label4.Left = 10;
			label5.Left = 10;

			LoadTextBox.Left = 10 + label3.Width;
			RRSTextBox.Left = 10 + label3.Width;
			RRDTextBox.Left = 10 + label3.Width;

			// The three hidden rows sit 8, 7 and 6 label heights above the bottom of Panel2, each
			// text box aligned with its label. Worked: with Panel2 600 high and label3 20 high,
			// the rows land at 440, 460 and 480.
			label3.Top = splitContainer1.Panel2.Height - (label3.Height * 8);
			label4.Top = splitContainer1.Panel2.Height - (label3.Height * 7);
			label5.Top = splitContainer1.Panel2.Height - (label3.Height * 6);
			LoadTextBox.Top = splitContainer1.Panel2.Height - (label3.Height * 8);
			RRSTextBox.Top = splitContainer1.Panel2.Height - (label3.Height * 7);
			RRDTextBox.Top = splitContainer1.Panel2.Height - (label3.Height * 6);

			// FreqLabel goes 100 pixels left of Panel2's right edge, in form coordinates by adding
			// the splitter distance, and two fifteenths of the panel height down; NewTimeLabel
			// shares its left edge near the panel bottom.
			FreqLabel.Left = splitContainer1.SplitterDistance + splitContainer1.Panel2.Width - 100;
			FreqLabel.Top = splitContainer1.Panel2.Height - ((splitContainer1.Panel2.Height * 13) / 15);

			NewTimeLabel.Left = FreqLabel.Left;
			NewTimeLabel.Top = splitContainer1.Panel2.Height - (splitContainer1.Panel2.Height / 18);

			StatusLabel.Top = splitContainer1.Top + splitContainer1.Height - StatusLabel.Height;
			StatusLabel.Left = splitContainer1.SplitterDistance + 20;
			StatusLabel.Text = "V:2 div/mv  H:  div/sec";

			// Row labels go at odd multiples of one sixteenth of Panel1's height. Worked: a
			// 640-pixel panel gives h 40 and labels at 40, 120, 200, 280, 360 and 440.
			int w = 20;
			int h = splitContainer1.Panel1.Height / 16;

			label6.Left = w;
			label6.Top = h;
			label7.Left = w;
			label7.Top = h * 3;
			label8.Left = w;
			label8.Top = h * 5;
			label9.Left = w;
			label9.Top = h * 7;
			label10.Left = w;
			label10.Top = h * 9;
			label11.Left = w;
			label11.Top = h * 11;

			// BatLabel is shown only when MonForm1.BatTensionMessage is 1, the same condition
			// under which the read loop decodes battery bytes.
			if (MonForm1.BatTensionMessage == 1)
				BatLabel.Visible = true;
		}

		/// <summary>
		/// Returns whichever of val1 and val2 is closer to previousval, a tie going to val1.
		/// Worked: previousval 2000, val1 2010 and val2 1995 give distances 10 and 5, so 1995 is
		/// returned.
		/// </summary>
		private int BestMatch(int previousval, int val1, int val2)
		{
			if (Math.Abs(val1 - previousval) <= Math.Abs(val2 - previousval))
				return val1;
			else
				return val2;
		}

		/// <summary>
		/// Runs the whole acquisition and does not return until StopAllowed is set: an outer loop
		/// repeats passes, each pass reads samples until GeneralX reaches Einde, and between
		/// samples it pumps window messages with Application.DoEvents so the buttons can act. The
		/// Graphics for Panel1 is created once here and handed to WisEnTeken for every draw.
		/// </summary>
		private void RecordForm_Shown(object sender, EventArgs e)
		{
            float BattVoltage;
            int Battery;
            byte b;
            int Firstbyte, SecondByte, ThirdByte;

			int Z, I;
			// MinBuffered is the byte count that must be waiting before a sample is read; a byte
			// equal to FrameMarker begins a frame, and FrameMarker followed by BatteryMarker
			// begins a battery message instead.
			var MinBuffered = 104;
            var BatteryMarker = 114;
            var FrameMarker = 111;
			Teller = 0;
			StopAllowed = false;

			OldPoint1.X = 0;
			OldPoint1.Y = 100;
            NewPoint1.X = 0;
			NewPoint1.Y = splitContainer1.Panel1.Height * 3 / 4;

			// Spins ten million empty iterations before the panel Graphics is taken; the delay is
			// CPU time, so its length depends on the machine.
			for (Z = 0; Z < 10000000; Z++)
            {}

			Graphics g = splitContainer1.Panel1.CreateGraphics();
            
            if (!TcpDataCollection)
            {
                if (serialPort1.IsOpen)
                {
                    // An infinite read timeout makes each ReadByte below block until a byte
                    // arrives; the frame scan does not call DoEvents, so the window does not
                    // respond while it waits there.
                    serialPort1.ReadTimeout = -1;
                }

                while (true) 
                {
					// Each pass starts writing at index 0, overwriting the previous pass's
					// samples.
					GeneralX = 0;
					DrawX = 0;

					while (GeneralX < Einde) 
					{ 
						Application.DoEvents(); 

						// StopAllowed is tested right after DoEvents because QuitButton_Click can
						// run inside that call.
						if (StopAllowed)
						{
							g.Dispose(); 
							break;
						}
							
						while (true) 
						{ 
							if (StopAllowed) 
							{
								g.Dispose(); 
								break;
							}

							try
							{
                                // Waits until at least MinBuffered (104) bytes are buffered before a
                                // sample is read. An exception from the port ends the wait and
                                // reading goes on.
                                if (serialPort1.BytesToRead < MinBuffered)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(1);
                                    continue;
                                }

                                if (ToDoOnce == 0)
                                {
		                            for (Z = 0; Z< 50; Z++)
		                            {
			                            I = serialPort1.ReadByte();
                                        if (I == FrameMarker)
			                                Count111++;
			                            if (I == 58)
			                            Count58++;
                                    }
                                    LoadTextBox.Text = Convert.ToString(Count58) + "  " + Convert.ToString(Count111);
					                // The probe ends once at least 6 marker bytes are counted and
					                // either 58 appeared more than twice as often as 111, or 58 at
					                // least 4 times, or 111 fewer than twice. Worked: Count58 1
					                // and Count111 5 meet none of these, so probing goes on and
					                // the counts keep growing.
					                if (Count111 + Count58 >= 6)
					                {
						                if (Count58 > Count111 * 2 || Count58 >= 4 || Count111 < 2)
						                {
							                ToDoOnce = 1;
						                }
					                }
                                }
							}
							catch
							{ }
							break;
						}

						if (StopAllowed)
							break;

						Teller++;
						if (Teller % 300 == 0) {
							NewTimeLabel.Text = Convert.ToString(Teller / 300) + " sec";
						}

						// With Pause checked, the index steps back one here and forward one at the
						// end of the sample, so each new sample overwrites the same slot and the
						// trace stands still; at index 0 there is nothing to step back.
						if (PauseCheckBox.Checked && GeneralX > 0)
							GeneralX--;

						// Scans for the start of a frame: a FrameMarker byte followed by any
						// byte other than BatteryMarker. That second byte stays in Firstbyte as
						// the first of the three sample bytes. A FrameMarker byte followed by
						// BatteryMarker instead carries one battery byte, and the scan goes on.
						// When BatTensionMessage is not 1, that battery byte is left in the stream
						// and is only passed over by the scan.
						while (true)
                        {
                            b = (byte)serialPort1.ReadByte();
                            if (b == FrameMarker)
                            {
                                Firstbyte = serialPort1.ReadByte();
                                if (Firstbyte != BatteryMarker)
                                {
                                    break;
                                }
                                else
                                {
                                    if (MonForm1.BatTensionMessage == 1)
                                    {
                                        Battery = serialPort1.ReadByte();
                                        // Readings above 186 are replaced by 162 and below 94 by
                                        // 128. The voltage uses integer division before the float
                                        // division: Battery 150 gives 150000 / 186 = 806, then
                                        // 8.06 V.
                                        if (Battery > 186)
                                            Battery = 162;
                                        if (Battery < 94)
                                            Battery = 128;
                                        BattVoltage = Battery * 1000 / 186;
                                        BattVoltage = (BattVoltage / 100);
                                        // Readings from 94 to 128 are shown in red and from 129 to
                                        // 181 in black; either update waits until Counter exceeds
                                        // 590 and then restarts it, so the label changes at most
                                        // once every 591 frames.
                                        if (Battery <= 128 && Battery >= 94 && Counter > 590)
                                        {
                                            BatLabel.ForeColor = Color.Red;
                                            BatLabel.Text = (BattVoltage.ToString()) + " V";
                                            Counter = 0;
                                        }
                                        else if (Battery > 128)
                                        {
                                            if (Battery < 182)
                                            {
                                                if (Counter > 590)
                                                {
                                                    BatLabel.ForeColor = Color.Black;
                                                    BatLabel.Text = (BattVoltage.ToString()) + " V";
                                                    Counter = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        Counter++;

						SecondByte = serialPort1.ReadByte();
						ThirdByte = serialPort1.ReadByte();


						// Three bytes carry two 12-bit values: the first byte and the high nibble
						// of the second form one, the low nibble of the second and the third byte
						// the other. Worked: 0x80, 0x12, 0x34 give 128 * 16 + 1 = 2049 and 2 * 256
						// + 52 = 564.
						val1_1 = Firstbyte * 16 + (SecondByte >> 4);
						val2_1 = ((SecondByte & 0x0F) * 256) + ThirdByte;

						// The nine bytes after the sample bytes are read and discarded, so each
						// frame takes the marker plus twelve bytes.
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						// The first frame's values are stored at once; the block below may replace
						// them.
						MonForm1.A1[GeneralX] = val1_1;
						MonForm1.A2[GeneralX] = val2_1;

						// When FrameMarker is 58, past index 5 a second frame of the same layout
						// is read right after the first, and for each channel the value nearer the
						// previous stored sample is kept; a tie keeps the first frame's value.
						if (FrameMarker == 58 && GeneralX > 5)
						{
							Firstbyte = serialPort1.ReadByte();
							SecondByte = serialPort1.ReadByte();
							ThirdByte = serialPort1.ReadByte();

							val1_2 = (Firstbyte * 16 + (SecondByte >> 4));
							val2_2 = (((SecondByte & 0x0F) * 256) + ThirdByte);

							serialPort1.ReadByte();
							serialPort1.ReadByte();
							serialPort1.ReadByte();
							serialPort1.ReadByte();
							serialPort1.ReadByte();
							serialPort1.ReadByte();
							serialPort1.ReadByte();
							serialPort1.ReadByte();
							serialPort1.ReadByte();

                            if (GeneralX > 1)
                            {
                                if (Math.Abs(MonForm1.A1[GeneralX - 1] - val1_2) < Math.Abs(MonForm1.A1[GeneralX - 1] - val1_1))
                                    MonForm1.A1[GeneralX] = val1_2;
                                if (Math.Abs(MonForm1.A2[GeneralX - 1] - val2_2) < Math.Abs(MonForm1.A2[GeneralX - 1] - val2_1))
                                    MonForm1.A2[GeneralX] = val2_2;
                            }
                        }

						// The spike check runs unless a clamp happened on the previous sample; see
						// SpikeResetPossible.
						if (SpikeResetPossible > 1)
							CheckForSpikes(GeneralX);

						SpikeResetPossible++;

						// Every 30 samples the left panel is extended by one batch. DrawX folds
						// GeneralX into 0 to 3000: 4200 gives 1200, and 7000 gives 4000 then 1000;
						// WisEnTeken computes the same folding itself from GeneralX.
						if (GeneralX % 30 == 0) {
							DrawX = GeneralX;
							if (GeneralX > 6000) {
								DrawX = GeneralX - 3000;
							}
							if (DrawX > 3000)
								DrawX -= 3000;
							WisEnTeken(GeneralX, g);
						}

						// At indices 0, 3000 and 6000 the right panel is redrawn. A preview pass
						// draws the first 300 stored samples, which at index 0 are nearly all from
						// the previous pass; a recording pass draws the 3000 samples before that
						// index, with 0 meaning the previous block's last third. Index 9000 never
						// reaches this point because the pass ends first.
						if (GeneralX % 3000 == 0) {
							if (Einde < 302)
								WisEnTekenZonderDrift(300);
							else
								WisEnTekenZonderDrift(GeneralX);
						}
						


						// GeneralX stops at 9000, the largest Einde, so writes into MonForm1.A1
						// and MonForm1.A2 stay below index 9000.
						if (GeneralX < 9000) 
							GeneralX++;
					}  // GeneralX te groot

                    // A stop request leaves the outer loop too.
                    if (StopAllowed == true)
						break;

					// After a preview pass, baselines come from 20 samples at indices 30, 40
					// through 220, using the same formulas and 4096 offsets as WisEnTeken so each
					// row's baseline matches its trace. Worked for Mean3: A1 2000 and A2 2200 at
					// every index give 2200 + 4096 - 2000 = 4296.
					if (Einde == 301) {
						Mean1 = 0;
						Mean2 = 0;
						Mean3 = 0;
						Mean4 = 0;
						Mean5 = 0;
						Mean6 = 0;
						Mean14 = 0;
						for (Z = 30; Z < 230; Z += 10) {
							Mean1 += MonForm1.A1[Z];
							Mean2 += MonForm1.A2[Z];
							Mean3 += MonForm1.A2[Z] + 4096 - MonForm1.A1[Z];
							Mean4 += (4096 - MonForm1.A1[Z] + (4096 - MonForm1.A2[Z])) / 2;
							Mean5 += (4096 + (2 * MonForm1.A1[Z]) - MonForm1.A2[Z]) / 2;
							Mean6 += (4096 + (2 * MonForm1.A2[Z]) - MonForm1.A1[Z]) / 2;
							Mean14 += MonForm1.A14[Z];
						}
						Mean1 /= 20; 
						Mean2 /= 20;
						Mean3 /= 20;
						Mean4 /= 20;
						Mean5 /= 20;
						Mean6 /= 20;
						Mean14 /= 20;

					}
					else {
						// After a full 9000-sample pass the block is appended to the file and the
						// next pass records another block, since Einde stays 9000 until Quit.
						Savings(1);
						FirstTime = true;
						GeneralX = 0;
					}
				}
			} // not TCP
            else  // TCP
            {
                // This branch reads the same frame layout from serialPort1 but skips the byte
                // probe and the second-frame comparison and does not touch Counter or the battery
                // label; its pass, drawing, spike check and end-of-pass steps match the serial
                // branch.
                if (serialPort1.IsOpen)
                {
                    serialPort1.ReadTimeout = -1;
                }

				while (true) {
					GeneralX = 0;
					DrawX = 0;

                    while (GeneralX < Einde)
                    {
						Application.DoEvents(); 

						if (StopAllowed)
						{
							g.Dispose(); 
							break;
						}

						while (true) 
						{ 
							if (StopAllowed) 
							{
								g.Dispose(); 
								break;
							}

							try
							{
								// This branch waits for 16 buffered bytes instead of MinBuffered and
								// never reads the battery byte.
								if (serialPort1.BytesToRead < 16)
								{
									Application.DoEvents();
									Thread.Sleep(1);
									continue;
								}
							}
							catch
							{ }
							break;
						}

						if (StopAllowed)
							break;

						Teller++;
						if (Teller % 300 == 0) {
							NewTimeLabel.Text = Convert.ToString(Teller / 300) + " sec";
						}

						if (PauseCheckBox.Checked && GeneralX > 0)
							GeneralX--;

						// A FrameMarker followed by BatteryMarker is dropped with both bytes, and
						// scanning continues with the next byte.
						while (true)
                        {
							// lees alleen data
                            b = (byte)serialPort1.ReadByte();
							if (b == FrameMarker)
                            {
								Firstbyte = serialPort1.ReadByte();
								if (Firstbyte != BatteryMarker)
                                {
									break;
								}
							}
						}

                        SecondByte = serialPort1.ReadByte();
                        ThirdByte = serialPort1.ReadByte();

                        // Decoded straight into the arrays with the same 12-bit split as the
                        // serial branch.
                        MonForm1.A1[GeneralX] = Firstbyte * 16 + (SecondByte >> 4);
                        MonForm1.A2[GeneralX] = ((SecondByte & 0x0F) * 256) + ThirdByte;

						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();
						serialPort1.ReadByte();

						if (SpikeResetPossible > 1)
							CheckForSpikes(GeneralX);

						SpikeResetPossible++;

						if (GeneralX % 30 == 0) {
							DrawX = GeneralX;
							if (GeneralX > 6000) {
								DrawX = GeneralX - 3000;
							}
							if (DrawX > 3000)
								DrawX -= 3000;
							WisEnTeken(GeneralX, g);
						}

						if (GeneralX % 3000 == 0) {
							if (Einde < 302)
								WisEnTekenZonderDrift(300);
							else
								WisEnTekenZonderDrift(GeneralX);
						}

						

						if (GeneralX < 9000) 
							GeneralX++;
					}  // GeneralX te groot

                    if (StopAllowed == true)
						break;

					// Same baseline computation as the serial branch.
					if (Einde == 301) {
						Mean1 = 0;
						Mean2 = 0;
						Mean3 = 0;
						Mean4 = 0;
						Mean5 = 0;
						Mean6 = 0;
						Mean14 = 0;
						for (Z = 30; Z < 230; Z += 10) {
							Mean1 += MonForm1.A1[Z];
							Mean2 += MonForm1.A2[Z];
							Mean3 += MonForm1.A2[Z] + 4096 - MonForm1.A1[Z];
							Mean4 += (4096 - MonForm1.A1[Z] + (4096 - MonForm1.A2[Z])) / 2;
							Mean5 += (4096 + (2 * MonForm1.A1[Z]) - MonForm1.A2[Z]) / 2;
							Mean6 += (4096 + (2 * MonForm1.A2[Z]) - MonForm1.A1[Z]) / 2;
							Mean14 += MonForm1.A14[Z];
						}
						Mean1 /= 20;
						Mean2 /= 20;
						Mean3 /= 20;
						Mean4 /= 20;
						Mean5 /= 20;
						Mean6 /= 20;
						Mean14 /= 20;

					}
					else {
						Savings(1);
						FirstTime = true;
						GeneralX = 0;
					}
                }
            } // TCP

            g.Dispose();
		}

		/// <summary>
		/// Puts the loop state back to preview and shuts the port: DTR and RTS are dropped first,
		/// waiting bytes are read away, and the loop keeps reading until none are waiting before
		/// closing. Each read sits in a try so a port error does not stop the shutdown.
		/// </summary>
		private void CloseSerialPort(object sender, EventArgs e)
		{
			// ZeroArray only receives bytes that are read away; the bulk read takes at most 99 of
			// them.
			Byte[] ZeroArray = new Byte[100];

            GeneralX = 0;
			Einde = 301;

			PauseCheckBox.Checked = false;

            if (serialPort1.IsOpen)
            {
				serialPort1.DtrEnable = false;
				serialPort1.RtsEnable = false;

				// Under Mono a read that is asked for no bytes waits for data, as it would once the
				// device stops sending: each read here asks only for bytes that are waiting.
				try
				{
                    if (serialPort1.BytesToRead > 0)
                        serialPort1.ReadExisting();

                    if (serialPort1.BytesToRead > 99)
						serialPort1.Read(ZeroArray, 0, 99);
				}
				catch
				{ }

				try { if (serialPort1.BytesToRead > 0) serialPort1.Read(ZeroArray, 0, serialPort1.BytesToRead); } catch { };

                while (true)
                {
                    if (serialPort1.BytesToRead > 0)
                        serialPort1.ReadExisting();

					try
                    {
                        if (serialPort1.BytesToRead > 0)
                            serialPort1.ReadByte();
                    }
                    catch
                    { }

					try
                    {
                        // Close happens only once the buffer is empty; otherwise the loop goes
                        // round and reads again.
                        if (serialPort1.BytesToRead == 0)
                            serialPort1.Close();
                        else
                            continue;
                    }
                    catch { }
                    break;
                }
                serialPort1.Close();
			}
		}

		/// <summary>
		/// Replaces a sample with the one before it when they differ by more than LimitValue, for
		/// each channel separately. Worked: previous 2000 and current 2400 differ by 400, above
		/// 320, so 2000 is stored. Indices up to 6 are never checked.
		/// </summary>
		private void CheckForSpikes(int x)
		{
			var LimitValue = 320;

			if (x > 6) {
				if (Math.Abs(MonForm1.A1[x] - MonForm1.A1[x - 1]) > LimitValue)
                {
					MonForm1.A1[x] = MonForm1.A1[x - 1];
					SpikeResetPossible = 0;
				}
				if (Math.Abs(MonForm1.A2[x] - MonForm1.A2[x - 1]) > LimitValue)
                {
					MonForm1.A2[x] = MonForm1.A2[x - 1];
					SpikeResetPossible = 0;
				}
			}
		}

		/// <summary>
		/// Turns the running preview pass into a recording pass: with Einde 9000 the pass goes on
		/// from its current index to 9000 and then saves.
		/// </summary>
		private void StartButton_Click(object sender, EventArgs e)
		{
			FirstTime = false;
			Einde = 9000;
		}

		/// <summary>
		/// Extends the left-panel sweep by 24 segments per trace for the batch ending at locx. It
		/// copies recent samples of MonForm1.A1, A2 and A14 into local buffers, smooths them with
		/// Filtertje, derives four more traces from the first two, and draws each row offset by its
		/// Mean baseline and scaled by RecGain, erasing a narrow band ahead of the pen first.
		/// </summary>
		private void WisEnTeken(int locx, Graphics g)
		{
			int Z, Zz;

			int[] A1 = new int[36];
			int[] A2 = new int[36];
			int[] A3 = new int[36];
			int[] A4 = new int[36];
			int[] A5 = new int[36];
			int[] A6 = new int[36];
			int[] A14 = new int[36];

            int PH = splitContainer1.Panel1.Height;
			// Rows are spaced two GH apart, GH being one eighteenth of the panel height, starting
			// three GH down. Worked: a 720-pixel panel gives GH 40, so the first row's base is 120
			// and the second's 200.
			int GH = PH / 18;

            IntPtr hDC = g.GetHdc();
            IntPtr hPen;
            IntPtr hOld;

			var YOffset = GH * 3;

            // On the first batch of a pass a 26-pixel band at the left edge is painted in the
            // background color.
            if (locx == 30)
            {
				hPen = CreatePen(PenStyles.PS_SOLID, 26, kleurachter);
				hOld = SelectObject(hDC, hPen);

				MoveToEx(hDC, 12, 0, IntPtr.Zero);
				LineTo(hDC, 12, splitContainer1.Panel1.Height);

				SelectObject(hDC, hOld);
				DeleteObject(hPen);
			}

			// Only past index 35 are samples copied: 35 values from locx - 36 to locx - 2; at
			// lower indices the buffers stay zero.
			if (locx > 35) {
				for (Z = 0; Z < 35; Z++)
					A1[Z] = MonForm1.A1[locx - 36 + Z];

				for (Z = 0; Z < 35; Z++)
					A2[Z] = MonForm1.A2[locx - 36 + Z];

				for (Z = 0; Z < 35; Z++)
					A14[Z] = MonForm1.A14[locx - 36 + Z];

				A1 = Filtertje(ref A1, 36);
				A2 = Filtertje(ref A2, 36);
				A14 = Filtertje(ref A14, 36);

				// Derived traces with 4096 added so they stay positive for 12-bit input. Worked:
				// A1 2000 and A2 2200 give 4296, 1996, 2948 and 3248.
				for (Z = 0; Z < 36; Z++)
					A3[Z] = A2[Z] + 4096 - A1[Z];

				for (Z = 0; Z < 36; Z++)
					A4[Z] = (4096 - A1[Z] + (4096 - A2[Z])) / 2;

				for (Z = 0; Z < 36; Z++)
					A5[Z] = (4096 + (2 * A1[Z]) - A2[Z]) / 2;

				for (Z = 0; Z < 36; Z++)
					A6[Z] = (4096 + (2 * A2[Z]) - A1[Z]) / 2;
			}

			OldPoint1.Y = A1[0] + YOffset - Mean1 / 10;
			OldPoint2.Y = A2[0] + YOffset + (GH * 2) - Mean2 / 10;
			OldPoint3.Y = A3[0] + YOffset + (GH * 4) - Mean3 / 10;
			OldPoint4.Y = A4[0] + YOffset + (GH * 6) - Mean4 / 10;
			OldPoint5.Y = A5[0] + YOffset + (GH * 8) - Mean5 / 10;
			OldPoint6.Y = A6[0] + YOffset + (GH * 10) - Mean6 / 10;
			OldPoint14.X = A14[0] + YOffset + (GH * 11) - Mean14 / 10;

			// Each step first copies the current end points into the old ones, so the first
			// segment continues from where the previous call finished.
			for (Zz = 0; Zz < 24; Zz++) {
				OldPoint1.X = NewPoint1.X;
				OldPoint1.Y = NewPoint1.Y;
				OldPoint2.X = NewPoint2.X;
				OldPoint2.Y = NewPoint2.Y;
				OldPoint3.X = NewPoint3.X;
				OldPoint3.Y = NewPoint3.Y;
				OldPoint4.X = NewPoint4.X;
				OldPoint4.Y = NewPoint4.Y;
				OldPoint5.X = NewPoint5.X;
				OldPoint5.Y = NewPoint5.Y;
				OldPoint6.X = NewPoint6.X;
				OldPoint6.Y = NewPoint6.Y;
				OldPoint14.X = NewPoint14.X;
				OldPoint14.Y = NewPoint14.Y;


				// X maps the folded index plus the step, less 25, onto the panel width over 3000
				// samples. Worked: width 1500, folded index 600 and step 0 give 575 * 1500 / 3000
				// = 287.
				int M = GeneralX;
				if (GeneralX > 6000)
					M = GeneralX - 3000;
				if (M > 3000) {
					M -= 3000;
				}
				NewPoint1.X = (M + Zz - 25) * splitContainer1.Panel1.Width / 3000;
				NewPoint2.X = NewPoint1.X;
				NewPoint3.X = NewPoint1.X;
				NewPoint4.X = NewPoint1.X;
				NewPoint5.X = NewPoint1.X;
				NewPoint6.X = NewPoint1.X;
				NewPoint14.X = NewPoint1.X;


				if (GeneralX > 30) {

					hPen = CreatePen(PenStyles.PS_SOLID, 6, kleurachter);
					hOld = SelectObject(hDC, hPen);
					MoveToEx(hDC, NewPoint1.X + 4, 0, IntPtr.Zero);
					LineTo(hDC, NewPoint1.X + 4, splitContainer1.Panel1.Height);
					SelectObject(hDC, hOld);
					DeleteObject(hPen);

					hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, kleursignaal);
					hOld = SelectObject(hDC, hPen);

					// Y is the sample minus the row baseline, divided by RecGain, plus the row
					// offset; screen Y grows downward, so larger samples draw lower. Worked: A2
					// 2100, Mean2 2000, RecGain 5 and GH 40 give 20 + 120 + 80 = 220.
					NewPoint1.Y = ((A1[Zz] - Mean1) / RecGain) + YOffset;
					NewPoint2.Y = ((A2[Zz] - Mean2) / RecGain) + YOffset + (GH * 2);
					NewPoint3.Y = ((A3[Zz] - Mean3) / RecGain) + YOffset + (GH * 4);
					NewPoint4.Y = ((A4[Zz] - Mean4) / RecGain) + YOffset + (GH * 6);
					NewPoint5.Y = ((A5[Zz] - Mean5) / RecGain) + YOffset + (GH * 8);
					NewPoint6.Y = ((A6[Zz] - Mean6) / RecGain) + YOffset + (GH * 10);
					NewPoint14.Y = ((A14[Zz] - Mean14) / RecGain) + YOffset + (GH * 12);

                    // If the first trace's previous point lies more than 300 pixels below the new
                    // one, it is moved to Y 75 before drawing.
                    if (OldPoint1.X > 10 && OldPoint1.Y > NewPoint1.Y + 300)
					{
						OldPoint1.Y = 75;
					}

					// Segments are drawn only when the two X values are under 10 pixels apart, so
					// the jump from the right edge back to the left edge draws nothing.
					if (Math.Abs(OldPoint1.X - NewPoint1.X) < 10){
                        MoveToEx(hDC, OldPoint1.X, OldPoint1.Y, IntPtr.Zero);
                        LineTo(hDC, NewPoint1.X, NewPoint1.Y);

						MoveToEx(hDC, OldPoint2.X, OldPoint2.Y, IntPtr.Zero);
						LineTo(hDC, NewPoint2.X, NewPoint2.Y);

						MoveToEx(hDC, OldPoint3.X, OldPoint3.Y, IntPtr.Zero);
						LineTo(hDC, NewPoint3.X, NewPoint3.Y);

						MoveToEx(hDC, OldPoint4.X, OldPoint4.Y, IntPtr.Zero);
						LineTo(hDC, NewPoint4.X, NewPoint4.Y);

						MoveToEx(hDC, OldPoint5.X, OldPoint5.Y, IntPtr.Zero);
						LineTo(hDC, NewPoint5.X, NewPoint5.Y);

						MoveToEx(hDC, OldPoint6.X, OldPoint6.Y, IntPtr.Zero);
						LineTo(hDC, NewPoint6.X, NewPoint6.Y);

						MoveToEx(hDC, OldPoint14.X, OldPoint14.Y, IntPtr.Zero);
						LineTo(hDC, NewPoint14.X, NewPoint14.Y);
					}

					SelectObject(hDC, hOld);
					DeleteObject(hPen);
				}
			}
			// The HDC must be released before g is used again through Graphics methods.
			g.ReleaseHdc(hDC);
		}

		/// <summary>
		/// Repaints the right panel: DrawGrid first clears it, then either the 300-sample preview
		/// is drawn or a 3000-sample stretch of the recording is copied, filtered, derived and
		/// drawn to full panel width. Panels narrower than 80 pixels are left as they are.
		/// FreqLabel is updated only after the 3000-sample path, as the preview path returns early.
		/// </summary>
		private void WisEnTekenZonderDrift(int Eindx)
		{
			if (splitContainer1.Panel2.Width < 80) return;

			Graphics g2 = splitContainer1.Panel2.CreateGraphics();

			int Z;
			int PH, GH;
			IntPtr hDC;
			IntPtr hPen;
			IntPtr hOld;
			int SPX1, SPX2;
			int mean1 = 0;
			int mean2 = 0;
			int mean14 = 0;
			GH = splitContainer1.Panel2.Height / 20;

			DrawGrid(g2);

			// Preview path: baselines from indices 50 through 240, samples drawn at x = Z / 3 so
			// 300 samples span 100 pixels, with a fixed divisor of 4 and rows at odd multiples of
			// one twentieth of the height from 3 to 15.
			if (Eindx == 300) {
				for (Z = 50; Z < 250; Z += 10) {
					mean1 += MonForm1.A1[Z];
					mean2 += MonForm1.A2[Z];
					mean14 += MonForm1.A14[Z];
				}
				mean1 /= 20;
				mean2 /= 20;
				mean14 /= 20;

				hDC = g2.GetHdc();
				hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, kleursignaal);
				hOld = SelectObject(hDC, hPen);
				// Each row begins with a move to the value at index 1 at x 0, then lines through
				// indices 0 to 299; integer x repeats for three samples in a row.
				MoveToEx(hDC, 0, ((MonForm1.A1[1] - mean1) / 4) + (GH * 3), IntPtr.Zero);

				for (Z = 0; Z < Eindx; Z++)
					LineTo(hDC, Z / 3, ((MonForm1.A1[Z] - mean1) / 4) + (GH * 3));

				MoveToEx(hDC, 0, ((MonForm1.A2[1] - mean2) / 4) + (GH * 5), IntPtr.Zero);
				for (Z = 0; Z < Eindx; Z++)
					LineTo(hDC, Z / 3, ((MonForm1.A2[Z] - mean2) / 4) + (GH * 5));

				MoveToEx(hDC, 0, ((MonForm1.A2[1] - MonForm1.A1[1] - mean1 + mean2) / 4) + (GH * 7), IntPtr.Zero);
				for (Z = 0; Z < Eindx; Z++)
					LineTo(hDC, Z / 3, ((MonForm1.A2[Z] - MonForm1.A1[Z] - mean1 + mean2) / 4) + (GH * 7));

				MoveToEx(hDC, 0, ((-MonForm1.A1[1] - MonForm1.A2[1] + mean1 + mean2) / 2 / 4) + (GH * 9), IntPtr.Zero);
				for (Z = 0; Z < Eindx; Z++)
					LineTo(hDC, Z / 3, ((-MonForm1.A1[Z] - MonForm1.A2[Z] + mean1 + mean2) / 2 / 4) + (GH * 9));

				MoveToEx(hDC, 0, ((2 * MonForm1.A1[1] - MonForm1.A2[1] - 2 * mean1 + mean2) / 2 / 4) + (GH * 11), IntPtr.Zero);
				for (Z = 0; Z < Eindx; Z++)
					LineTo(hDC, Z / 3, ((2 * MonForm1.A1[Z] - MonForm1.A2[Z] - 2 * mean1 + mean2) / 2 / 4) + (GH * 11));

				MoveToEx(hDC, 0, ((2 * MonForm1.A2[1] - MonForm1.A1[1] - 2 * mean2 + mean1) / 2 / 4) + (GH * 13), IntPtr.Zero);
				for (Z = 0; Z < Eindx; Z++)
					LineTo(hDC, Z / 3, ((2 * MonForm1.A2[Z] - MonForm1.A1[Z] - 2 * mean2 + mean1) / 2 / 4) + (GH * 13));

				MoveToEx(hDC, 0, ((MonForm1.A14[1] - mean14) / 4) + (GH * 15), IntPtr.Zero);
				for (Z = 0; Z < Eindx; Z++)
					LineTo(hDC, Z / 3, ((MonForm1.A14[Z] - mean14) / 4) + (GH * 15));

				SelectObject(hDC, hOld);
				DeleteObject(hPen);
				g2.ReleaseHdc(hDC);
				g2.Dispose();
				return;
			}
			else {
				var Q = 0;

				// Eindx 0 means the block just finished, so the stretch 6000 to 8999 is taken;
				// 3000 and 6000 take the thirds before them.
				if (Eindx == 0)
					Eindx = 9000;
				for (Z = Eindx - 3000; Z < Eindx; Z++) {
					DelayedA1[Q] = MonForm1.A1[Z];
					Q++;
				}
				Q = 0;
				for (Z = Eindx - 3000; Z < Eindx; Z++) {
					DelayedA2[Q] = MonForm1.A2[Z];
					Q++;
				}
				Q = 0;
				for (Z = Eindx - 3000; Z < Eindx; Z++) {
					DelayedA14[Q] = MonForm1.A14[Z];
					Q++;
				}

				// Filtering runs for every stretch that reaches here; its strength follows
				// localGelijkmaker as set by the time-constant buttons.
				if (Eindx > 400) 
                {
					MonFuncties.TempFilteren(ref DelayedA1, 1, 0, 3000);
					MonFuncties.TempFilteren(ref DelayedA2, 1, 0, 3000);
					MonFuncties.TempFilteren(ref DelayedA14, 1, 0, 3000);
					DelayedA1 = MonFuncties.StressFilter(ref DelayedA1, localGelijkmaker, 0, 3000);
					DelayedA2 = MonFuncties.StressFilter(ref DelayedA2, localGelijkmaker, 0, 3000);
					DelayedA14 = MonFuncties.StressFilter(ref DelayedA14, localGelijkmaker, 0, 3000);
				}

				// DelayedA3, DelayedA5 and DelayedA6 carry no 4096 offset, unlike their live
				// counterparts, while DelayedA4 keeps it; the baselines computed next remove the
				// constant part either way.
				for (Z = 0; Z < 3000; Z++) {
					DelayedA3[Z] = DelayedA2[Z] - DelayedA1[Z];
					DelayedA4[Z] = (4096 - DelayedA1[Z] + (4096 - DelayedA2[Z])) / 2;
					DelayedA5[Z] = ((2 * DelayedA1[Z]) - DelayedA2[Z]) / 2;
					DelayedA6[Z] = ((2 * DelayedA2[Z]) - DelayedA1[Z]) / 2;
				}

				dMean1 = 0;
				dMean2 = 0;
				dMean3 = 0;
				dMean4 = 0;
				dMean5 = 0;
				dMean6 = 0;
				dMean14 = 0;
				// Baselines from 20 samples at indices 20 through 210 of the filtered stretch.
				for (Z = 20; Z < 220; Z += 10) {
					dMean1 += DelayedA1[Z];
					dMean2 += DelayedA2[Z];
					dMean3 += DelayedA3[Z];
					dMean4 += DelayedA4[Z];
					dMean5 += DelayedA5[Z];
					dMean6 += DelayedA6[Z];
					dMean14 += DelayedA14[Z];
				}
				dMean1 /= 20;
				dMean2 /= 20;
				dMean3 /= 20;
				dMean4 /= 20;
				dMean5 /= 20;
				dMean6 /= 20;
				dMean14 /= 20;


				// Scale is a quarter of the panel height over MonForm1.GlobalDivider per count,
				// with rows at odd multiples of one eighteenth of the height. Worked: height 720
				// gives PH 180 and GH 40, so a sample 10 above its baseline with GlobalDivider 100
				// lands 18 pixels below 120 on the first row.
				PH = splitContainer1.Panel2.Height / 4;
				GH = splitContainer1.Panel2.Height / 18;
				hDC = g2.GetHdc();
				hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, kleursignaal);
				hOld = SelectObject(hDC, hPen);


				for (Z = 1; Z < 3000; Z++) {
					// Each of the 2999 steps spans x from Z - 1 to Z scaled by width / 3000.
					SPX1 = (Z - 1) * splitContainer1.Panel2.Width / 3000;
					SPX2 = Z * splitContainer1.Panel2.Width / 3000;

					MoveToEx(hDC, SPX1, ((DelayedA1[Z - 1] - dMean1) * PH / MonForm1.GlobalDivider) + (GH * 3), IntPtr.Zero);
					LineTo(hDC, SPX2, ((DelayedA1[Z] - dMean1) * PH / MonForm1.GlobalDivider) + (GH * 3));

					MoveToEx(hDC, SPX1, ((DelayedA2[Z - 1] - dMean2) * PH / MonForm1.GlobalDivider) + (GH * 5), IntPtr.Zero);
					LineTo(hDC, SPX2, ((DelayedA2[Z] - dMean2) * PH / MonForm1.GlobalDivider) + (GH * 5));

					MoveToEx(hDC, SPX1, ((DelayedA3[Z - 1] - dMean3) * PH / MonForm1.GlobalDivider) + (GH * 7), IntPtr.Zero);
					LineTo(hDC, SPX2, ((DelayedA3[Z] - dMean3) * PH / MonForm1.GlobalDivider) + (GH * 7));

					MoveToEx(hDC, SPX1, ((DelayedA4[Z - 1] - dMean4) * PH / MonForm1.GlobalDivider) + (GH * 9), IntPtr.Zero);
					LineTo(hDC, SPX2, ((DelayedA4[Z] - dMean4) * PH / MonForm1.GlobalDivider) + (GH * 9));

					MoveToEx(hDC, SPX1, ((DelayedA5[Z - 1] - dMean5) * PH / MonForm1.GlobalDivider) + (GH * 11), IntPtr.Zero);
					LineTo(hDC, SPX2, ((DelayedA5[Z] - dMean5) * PH / MonForm1.GlobalDivider) + (GH * 11));

					MoveToEx(hDC, SPX1, ((DelayedA6[Z - 1] - dMean6) * PH / MonForm1.GlobalDivider) + (GH * 13), IntPtr.Zero);
					LineTo(hDC, SPX2, ((DelayedA6[Z] - dMean6) * PH / MonForm1.GlobalDivider) + (GH * 13));

					MoveToEx(hDC, SPX1, ((DelayedA14[Z - 1] - dMean14) * PH / MonForm1.GlobalDivider) + (GH * 15), IntPtr.Zero);
					LineTo(hDC, SPX2, ((DelayedA14[Z] - dMean14) * PH / MonForm1.GlobalDivider) + (GH * 15));
				}
				SelectObject(hDC, hOld);
				DeleteObject(hPen);
				g2.ReleaseHdc(hDC);
			}
			g2.Dispose();

			FreqLabel.Text = MonFuncties.FrequentieBepalen() + "/min";
		}

		/// <summary>
		/// Paints Panel2 with the background color, then draws Divider - 1 evenly spaced vertical
		/// lines and 39 horizontal lines at fortieths of the height. Worked: width 1000 with
		/// Presentation 3 gives Divider 20 and vertical lines every 50 pixels; Presentation 5 gives
		/// Divider 1 and no vertical lines; values outside 1 to 5 keep 50.
		/// </summary>
		private void DrawGrid(Graphics g)
		{
			int Z;

			var brush1 = new SolidBrush(MonFuncties.kleur(MonForm1.FondColor));
            Rectangle rectangle1 = new Rectangle(0, 0, splitContainer1.Panel2.Width, splitContainer1.Panel2.Height);
			g.FillRectangle(brush1, rectangle1);

            brush1.Dispose();

			IntPtr hDC = g.GetHdc();
			IntPtr hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
			IntPtr hOld = SelectObject(hDC, hPen);
			var x = 0;

            int Divider = 50;
            switch (Presentation)
            {
                case 1:
                    Divider = 50;
                    break;
                case 2:
                    Divider = 50;
                    break;
                case 3:
                    Divider = 20;
                    break;
                case 4:
                    Divider = 10;
                    break;
                case 5:
                    Divider = 1; 
                    break;
            }

            int Height = splitContainer1.Panel2.Height;
            for (Z = 1; Z < Divider; Z++)
            {
                x = Z * splitContainer1.Panel2.Width / Divider;
                MoveToEx(hDC, x, 0, IntPtr.Zero);
                LineTo(hDC, x, Height);
            }

            int Width = splitContainer1.Panel2.Width;

            for (Z = 1; Z < 40; Z++)
            {
                x = Z * splitContainer1.Panel2.Height / 40;
                MoveToEx(hDC, 0, x, IntPtr.Zero);
                LineTo(hDC, Width, x);
            }
            SelectObject(hDC, hOld);
            DeleteObject(hPen);
			g.ReleaseHdc(hDC);
		}

		/// <summary>
		/// Keeps the new splitter position and stores it in MonForm1.SplitterDistRec.
		/// </summary>
		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			splitContainer1.SplitterDistance = e.SplitX;

			MonForm1.SplitterDistRec = splitContainer1.SplitterDistance;
		}

		/// <summary>
		/// Returns a new 36-entry array whose entry Z is the integer mean of A[Z + 1] through A[Z +
		/// 6], for Z from stop - 36 up to stop - 7; other entries stay 0. With stop 36 this fills
		/// entries 0 to 29, covering the 24 that WisEnTeken draws. Worked: A[1..6] = 10, 12, 14,
		/// 16, 18, 20 give 90 / 6 = 15.
		/// </summary>
		private static int[] Filtertje(ref int[] A, int stop)
		{
			int Z;

			int[] B = new int[36];

			for (Z = stop - 36; Z < stop - 6; Z++)
				B[Z] = ((A[Z + 1] + A[Z + 2] + A[Z + 3] + A[Z + 4] + A[Z + 5] + A[Z + 6]) / 6);
			return B;
		}

		/// <summary>
		/// Stops acquisition and closes the window. MonForm1.Recorded is set before Einde is reset,
		/// because Einde still being 9000 is the only sign that recording was started. Setting
		/// StopAllowed lets the read loop in RecordForm_Shown, inside whose DoEvents call this
		/// handler runs, leave once it returns; then the port is drained and closed, the working
		/// directory restored and the active form closed.
		/// </summary>
		private void QuitButton_Click(object sender, EventArgs e)
		{
			GeneralX = 0; 
            // The probe state is reset so the next window probes again.
            ToDoOnce = 0; 
            Count111 = 0; 
            Count58 = 0;

			if (Einde == 9000)
				MonForm1.Recorded = 1;

			Einde = 301;
			StopAllowed = true;

			PauseCheckBox.Checked = false;

			CloseSerialPort(sender, e);

            Directory.SetCurrentDirectory(MonForm1.WorkDir);

            ActiveForm.Close();

		}

		/// <summary>
		/// Shifts each channel so its smallest sample becomes 60, then appends one record to
		/// MonForm1.MonFileName: 9000 A1 values, 9000 A2 values and 300 A14 values as 16-bit words,
		/// followed on the file's first record only by a header with MonForm1.AIP, a version text
		/// and patient fields at fixed offsets, and padding up to the next 40000-byte boundary.
		/// </summary>
		private void Savings(int mode)
		{
			UTF8Encoding encoding = new UTF8Encoding();

			Directory.SetCurrentDirectory(MonForm1.WorkDir);
			int Z;
			// Worked: a minimum of 1500 subtracts 1440 from every sample, so 1500 becomes 60 and
			// 2000 becomes 560. A minimum below 1 is raised to 1, which adds 59 to every sample of
			// at least 1 and leaves lower ones as they were.
			int minval = 65335;
			int maxval = 0;
			for (Z = 0; Z < 9000; Z++) {
				if (minval > MonForm1.A1[Z])
					minval = MonForm1.A1[Z];
			}
			if (minval < 1) minval = 1;
			for (Z = 0; Z < 9000; Z++) {
				if (minval <= MonForm1.A1[Z])
					MonForm1.A1[Z] -= (minval - 60);
			}
			minval = 65335;
			for (Z = 0; Z < 9000; Z++) {
				if (minval > MonForm1.A2[Z])
					minval = MonForm1.A2[Z];
			}
			if (minval < 1) minval = 1;
			for (Z = 0; Z < 9000; Z++) {
				if (minval <= MonForm1.A2[Z])
					MonForm1.A2[Z] -= (minval - 60);
			}

			ushort vall;
			long FSize = 0;
			long Rest = 0;

			// Records start on 40000-byte boundaries: a file of 85000 bytes gives Rest 5000 and a
			// start at 80000. A record ends a few bytes past its boundary, and rounding down lets
			// the next record write over those bytes.
			if (File.Exists(MonForm1.MonFileName)) {
				FileInfo info = new FileInfo(MonForm1.MonFileName);
				FSize = info.Length;
				Rest = FSize % 40000;
				FSize -= Rest;
			}


			if (MonForm1.ShowRefPoints == 0)
				MonFuncties.AutomaticRefPoints();

			// OpenOrCreate keeps the existing contents, so earlier records remain and only bytes
			// from FSize on are written.
			BinaryWriter outFile = new BinaryWriter(new FileStream(MonForm1.MonFileName, FileMode.OpenOrCreate));

			try {
				outFile.BaseStream.Position = FSize;

				// Values are cast to ushort, so the 9000 + 9000 + 300 words take 36600 bytes after
				// FSize.
				for (Z = 0; Z < 9000; Z++) {
					vall = (ushort)MonForm1.A1[Z];
					outFile.Write(vall);
				}

				for (Z = 0; Z < 9000; Z++) {
					vall = (ushort)MonForm1.A2[Z];
					outFile.Write(vall);
				}

				for (Z = 0; Z < 300; Z++) {
					vall = (ushort)MonForm1.A14[Z];
					outFile.Write(vall);
				}

				// Only the first record, at offset 0, gets the header; the fixed offsets below are
				// absolute and line up with FSize + offset only because FSize is 0 here.
				if (FSize < 1) {

					for (Z = 0; Z < 6; Z++)
						outFile.Write(MonForm1.AIP[Z]);

					outFile.Write(encoding.GetBytes("Android Mon Header Version 3.1"));

					// Write(10) is the int overload and writes four bytes at a time, so padding
					// can end up to three bytes past its target. Text fields are written as raw
					// UTF-8 with no length; a text longer than its slot runs into the next one,
					// and the next field is then written over its tail.
					while (outFile.BaseStream.Position < FSize + 36700)
						outFile.Write(10);

					outFile.BaseStream.Position = 36700;
					outFile.Write(encoding.GetBytes(MonForm1.PatientName));

					while (outFile.BaseStream.Position < FSize + 36750)
						outFile.Write(10);

					outFile.BaseStream.Position = 36750;
					outFile.Write(encoding.GetBytes(MonForm1.PatientFirstName));

					while (outFile.BaseStream.Position < FSize + 36800)
						outFile.Write(10);

					outFile.BaseStream.Position = 36800;
					outFile.Write(encoding.GetBytes(MonForm1.PatientBirthDay));

					while (outFile.BaseStream.Position < FSize + 36810)
						outFile.Write(10);

					outFile.BaseStream.Position = 36810;
					outFile.Write(encoding.GetBytes(MonForm1.PatientBirthMonth));

					while (outFile.BaseStream.Position < FSize + 36820)
						outFile.Write(10);

					outFile.BaseStream.Position = 36820;

					outFile.Write(encoding.GetBytes(MonForm1.PatientBirthYear));

					while (outFile.BaseStream.Position < FSize + 36840)
						outFile.Write(10);

					outFile.BaseStream.Position = 36840;
					outFile.Write(encoding.GetBytes(MonForm1.PatientDossier));

					while (outFile.BaseStream.Position < FSize + 36890)
						outFile.Write(10);

					outFile.BaseStream.Position = 36890;

					// An empty sex field is stored as M, and the default is also written back to
					// MonForm1.PatientSex.
					if (MonForm1.PatientSex == "")
						MonForm1.PatientSex = "M";

					outFile.Write(encoding.GetBytes(MonForm1.PatientSex));

					while (outFile.BaseStream.Position < FSize + 36895)
						outFile.Write(10);

					outFile.BaseStream.Position = 36895;
					DateTime d = DateTime.Now;

					// The timestamp uses DateTime.ToString in the current culture's format, so its
					// length varies; its slot runs to 36920.
					outFile.Write(encoding.GetBytes(d.ToString()));

					while (outFile.BaseStream.Position < FSize + 36920)
						outFile.Write(10);

					outFile.BaseStream.Position = 36920;
					outFile.Write(encoding.GetBytes(MonForm1.User));

					while (outFile.BaseStream.Position < FSize + 37000)
						outFile.Write(10);

				}

				// Pads the record to just past FSize + 40000. Worked: for a record without header,
				// 36600 data bytes plus 851 four-byte writes reach FSize + 40004.
				while (outFile.BaseStream.Position < FSize + 40001)
					outFile.Write(10);

				outFile.Close();
			} finally
			{
				if (outFile != null)
					outFile.Dispose();
			}
		}

		private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Radio-button forms of the time-constant choice, setting the same title text, DelayedMode
		/// and localGelijkmaker as the TCbutton handler with the same seconds, without changing
		/// button colors.
		/// </summary>
		private void TCradioButton1_CheckedChanged(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 0.2 sec";
			DelayedMode = true;
			localGelijkmaker = 18;
		}

		private void TCradioButton2_CheckedChanged(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 0.4 sec";
			DelayedMode = true;
			localGelijkmaker = 36;
		}

		private void TCradioButton3_CheckedChanged(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 0.8 sec";
			DelayedMode = true;
			localGelijkmaker = 72;
		}

		private void TCradioButton4_CheckedChanged(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 1.6 sec";
			DelayedMode = true;
			localGelijkmaker = 144;
		}

		private void TCradioButton5_CheckedChanged(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 3.2 sec";
			DelayedMode = false;
			localGelijkmaker = 288;
		}

		/// <summary>
		/// Each TCbutton handler writes the chosen time constant into the group title, sets
		/// localGelijkmaker to 90 per second of it, and marks its own button Lime while resetting
		/// the other six to the icon color; only the 3.2 sec button clears DelayedMode. The new
		/// factor is used at the next 3000-sample redraw.
		/// </summary>
		private void TCbutton1_Click(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 0.2 sec";
			DelayedMode = true;
			localGelijkmaker = 18;

			TCbutton1.BackColor = Color.Lime;
			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			TCbutton2.BackColor = tempcolor;
			TCbutton3.BackColor = tempcolor;
			TCbutton4.BackColor = tempcolor;
			TCbutton5.BackColor = tempcolor;
			TCbutton6.BackColor = tempcolor;
			TCbutton7.BackColor = tempcolor;
		}

		private void TCbutton2_Click(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 0.4 sec";
			DelayedMode = true;
			localGelijkmaker = 36;

			TCbutton2.BackColor = Color.Lime;
			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			TCbutton1.BackColor = tempcolor;
			TCbutton3.BackColor = tempcolor;
			TCbutton4.BackColor = tempcolor;
			TCbutton5.BackColor = tempcolor;
			TCbutton6.BackColor = tempcolor;
			TCbutton7.BackColor = tempcolor;
		}

		private void TCbutton3_Click(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 0.6 sec";
			DelayedMode = true;
			localGelijkmaker = 54;

			TCbutton3.BackColor = Color.Lime;
			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			TCbutton1.BackColor = tempcolor;
			TCbutton2.BackColor = tempcolor;
			TCbutton4.BackColor = tempcolor;
			TCbutton5.BackColor = tempcolor;
			TCbutton6.BackColor = tempcolor;
			TCbutton7.BackColor = tempcolor;
		}

		private void TCbutton4_Click(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 0.8 sec";
			DelayedMode = true;
			localGelijkmaker = 72;

			TCbutton4.BackColor = Color.Lime;
			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			TCbutton1.BackColor = tempcolor;
			TCbutton2.BackColor = tempcolor;
			TCbutton3.BackColor = tempcolor;
			TCbutton5.BackColor = tempcolor;
			TCbutton6.BackColor = tempcolor;
			TCbutton7.BackColor = tempcolor;
		}

		private void TCbutton5_Click(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 1.2 sec";
			DelayedMode = true;
			localGelijkmaker = 108;

			TCbutton5.BackColor = Color.Lime;
			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			TCbutton1.BackColor = tempcolor;
			TCbutton2.BackColor = tempcolor;
			TCbutton3.BackColor = tempcolor;
			TCbutton4.BackColor = tempcolor;
			TCbutton6.BackColor = tempcolor;
			TCbutton7.BackColor = tempcolor;
		}

		private void TCbutton6_Click(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 1.6 sec";
			DelayedMode = true;
			localGelijkmaker = 144;

			TCbutton6.BackColor = Color.Lime;
			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			TCbutton1.BackColor = tempcolor;
			TCbutton2.BackColor = tempcolor;
			TCbutton3.BackColor = tempcolor;
			TCbutton4.BackColor = tempcolor;
			TCbutton5.BackColor = tempcolor;
			TCbutton7.BackColor = tempcolor;
		}

		private void TCbutton7_Click(object sender, EventArgs e)
		{
			TCgroupBox.Text = MonForm1.S880 + " 3.2 sec";
			DelayedMode = false;
			localGelijkmaker = 288;

			TCbutton7.BackColor = Color.Lime;
			tempcolor = MonFuncties.kleur(MonForm1.IconColor);
			TCbutton1.BackColor = tempcolor;
			TCbutton2.BackColor = tempcolor;
			TCbutton3.BackColor = tempcolor;
			TCbutton4.BackColor = tempcolor;
			TCbutton5.BackColor = tempcolor;
			TCbutton6.BackColor = tempcolor;
		}

		/// <summary>
		/// Moves the splitter to the form width, leaving the whole width to Panel1.
		/// </summary>
		private void ReButton_Click(object sender, EventArgs e)
		{
            splitContainer1.SplitterDistance = this.Width;
		}

		/// <summary>
		/// Splits the form in half and places TCgroupBox 40 pixels right of the splitter.
		/// </summary>
		private void LiButton_Click(object sender, EventArgs e)
		{
			splitContainer1.SplitterDistance = this.Width / 2;
			TCgroupBox.Left = splitContainer1.SplitterDistance + 40;
		}

		/// <summary>
		/// The five PosButton handlers move the splitter to 0, a quarter, half, three quarters or
		/// the full form width, set Presentation 1 to 5 for DrawGrid's vertical line count, and
		/// place and label StatusLabel next to the splitter. Worked: a 1280-pixel form with
		/// PosButton3 puts the splitter at 640 and StatusLabel at 660.
		/// </summary>
		private void PosButton1_Click(object sender, EventArgs e)
		{
			splitContainer1.SplitterDistance = 0;
			StatusLabel.Left = 40;
			StatusLabel.Text = "V:2 div/mv  H:5 div/sec";
			Presentation = 1;
		}

		private void PosButton2_Click(object sender, EventArgs e)
		{
			splitContainer1.SplitterDistance = this.Width / 4;
			StatusLabel.Left = (this.Width  / 4) + 20;
			StatusLabel.Text = "V:2 div/mv  H:5 div/sec";
			Presentation = 2;
		}

		private void PosButton3_Click(object sender, EventArgs e)
		{
			splitContainer1.SplitterDistance = this.Width / 2;
			StatusLabel.Left = ((this.Width * 2) / 4) + 20;
			StatusLabel.Text = "V:2 div/mv  H:2 div/sec";
			Presentation = 3;
		}

		private void PosButton4_Click(object sender, EventArgs e)
		{
			splitContainer1.SplitterDistance = (this.Width * 3)/4;
			Presentation = 4;
			StatusLabel.Text = "V:2 div/mv  H:1 div/sec";
			StatusLabel.Left = ((this.Width * 3) / 4) + 20;
		}

		private void PosButton5_Click(object sender, EventArgs e)
		{
			splitContainer1.SplitterDistance = this.Width;
			StatusLabel.Left = this.Width + 20;
			StatusLabel.Text = "V:2 div/mv  H:0 div/sec";
			Presentation = 5;
		}

        /// <summary>
        /// CheckForIllegalCrossThreadCalls is a static setting, so turning it off here turns off
        /// the cross-thread check for every control in the process, not only this form.
        /// </summary>
        private void RecordForm_Load(object sender, EventArgs e)
        {
            Control.CheckForIllegalCrossThreadCalls = false;

        }

		/// <summary>
		/// Maps scroll values 0 to 9 to RecGain 1 to 10 and shows 150 minus ten times RecGain as
		/// the amplitude percentage: value 4 gives RecGain 5 and 100, value 9 gives RecGain 10 and
		/// 50. The designer sets Value 4 before attaching this handler, so until the bar is moved
		/// RecGain keeps its field value of 4.
		/// </summary>
		private void GainScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			switch (GainScrollBar1.Value) { 
				case 0:
					RecGain = 1;
					break;
				case 1:
					RecGain = 2;
					break;
				case 2:
					RecGain = 3;
					break;
				case 3:
					RecGain = 4;
					break;
				case 4:
					RecGain = 5;
					break;
				case 5:
					RecGain = 6;
					break;
				case 6:
					RecGain = 7;
					break;
				case 7:
					RecGain = 8;
					break;
				case 8:
					RecGain = 9;
					break;
				case 9:
					RecGain = 10;
					break;
			}

			toolTip1.SetToolTip(GainScrollBar1, "% Amplitude " + Convert.ToString(150 - (RecGain * 10)));
		}

	}
}
