/*
 * Builds the full-screen viewer window: the constructor colours the form and its buttons from
 * shared settings on MonForm1, sizes and places every control in proportion to the primary
 * screen's working area, and sets up the horizontal scroll range from the size of the file named
 * by MonForm1.MonFileName. It also writes back to shared static state: it clamps
 * MonForm1.SignalThickness, sets MonForm1.GlobalViewPosition and sets ViewForm.GlobalCor. The
 * order matters. The controls must exist before layout, the splitter must be placed before
 * anything measured from Panel2, and the timer is started only once everything else is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Mon
{
	public partial class ViewForm : Form
	{
		/// <summary>
		/// Static, so its value is shared by every ViewForm and by any other code that reads it.
		/// Each new instance overwrites it at the end of the constructor, for example a
		/// 1040-pixel-high working area gives 130.
		/// </summary>
		public static int GlobalCor;
		/// <summary>
		/// Fixed buffers of 9000 entries each; any index used with these arrays must stay within 0
		/// to 8999.
		/// </summary>
		private int[] A1 = new int[9000];
		private int[] A2 = new int[9000];
		private int[] A3 = new int[9000];
		private int[] A4 = new int[9000];
		private int[] A5 = new int[9000];
		private int[] A6 = new int[9000];
		private int[] A14 = new int[9000];
		private int[] NB1 = new int[9000];
		private int[] NB2 = new int[9000];
		private int[] NB3 = new int[9000];
		private int[] NB4 = new int[9000];
		private int[] NB5 = new int[9000];
		private int[] NB6 = new int[9000];
		private IContainer components;
		private Button QuitButton;
		private ColorDialog colorDialog1;
		private ToolTip toolTip1;
		private SplitContainer splitContainer1;
		private TextBox SexBox;
		private TextBox IdBox;
		private TextBox BirthBox;
		private TextBox FirstNameBox;
		private TextBox NameBox;
		private Label FreqLabel;
		private Label QTLabel;
		private Label QRSLabel;
		private Label PQLabel;
		private Label AxeTLabel;
		private Label AxeQRSLabel;
		private Label AxePLabel;
		private Label QTcLabel;
		private ListBox listBox1;
		private Label DrLabel;
		private Label ArrowLabel;
		private Button RefButton;
		private ListBox listBox2;
		private HScrollBar hScrollBar1;
		private Button PrintButton;
		private VScrollBar vScrollBar2;
		private VScrollBar vScrollBar3;
		private Label ConclusionLabel;
		private TextBox textBox3;
		private CheckBox HeightCheckBox;
		private Panel VecPanel;
		private TextBox TtextBox3;
		private TextBox TtextBox2;
		private TextBox TtextBox1;
		private TextBox TtextBox6;
		private TextBox TtextBox5;
		private TextBox TtextBox4;
		private Label StatusLabel;
		private int mean1;
		private int mean2;
		private int mean3;
		private int mean4;
		private int mean5;
		private int mean6;
		private int meanPrev1;
		private int meanPrev2;
		private int meanPrev3;
		private int meanPrev4;
		private int meanPrev5;
		private int meanPrev6;
		private Button HideButton;
		private Button Hide1;
		private TextBox BirthYearBox;
		private TextBox BirthMonthBox;
		private TextBox BirthDayBox;
		private ComboBox comboBox1;
		private Button LeadsButton;
		private Button FiltersButton;
		private Button PreviousButton;
		private Button CancelButton;
		private Button ImageButton;
		private Button PdfButton;
		private Button ActionButton;
		private Button PlusButton;
		private Button MinButton;
		private Timer timer1;
		/// <summary>
		/// Native GDI calls that work on a raw device-context handle. Colours are passed as a Win32
		/// COLORREF integer, and pens and brushes made with CreatePen or CreateSolidBrush are GDI
		/// objects that must be released with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern int GetDeviceCaps(nint hdc, int nIndex);
		[DllImport("gdi32.dll")]
		private static extern nint MoveToEx(nint hdc, int x, int y, nint lpPoint);
		[DllImport("gdi32.dll")]
		private static extern bool LineTo(nint hdc, int x, int y);
		[DllImport("gdi32.dll")]
		private static extern nint CreatePen(PenStyles enPenStyle, int nWidth, int crColor);
		[DllImport("gdi32.dll")]
		private static extern nint CreateSolidBrush(BrushStyles enBrushStyle, int crColor);
		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(nint hObject);
		/// <summary>
		/// SelectObject returns the object previously selected into the device context, which
		/// should be selected back before the new pen or brush is deleted.
		/// </summary>
		[DllImport("gdi32.dll")]
		private static extern nint SelectObject(nint hdc, nint hObject);
		[DllImport("gdi32.dll")]
		private static extern bool Rectangle(nint hdc, int X1, int Y1, int X2, int Y2);
		[DllImport("gdi32.dll")]
		public static extern int SetTextColor(nint hDC, int crColor);
		/// <summary>
		/// cbString is the number of characters of lpString to draw.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool TextOut(nint hdc, int nXStart, int nYStart, string lpString, int cbString);
		/// <summary>
		/// dist is the splitter position in pixels for splitContainer1; only its upper bound is
		/// checked below.
		/// </summary>
		public ViewForm(int dist)
		{
			// None of the control fields has an initializer, so they stay null until
			// InitializeComponent assigns them; every line after this depends on it running first.
			this.InitializeComponent();
			Color backColor = MonFuncties.kleur(MonForm1.FondColor);
			this.BackColor = backColor;
			this.splitContainer1.Panel1.BackColor = Color.Transparent;
			this.splitContainer1.Panel2.BackColor = backColor;
			backColor = MonFuncties.kleur(MonForm1.IconColor);
			this.LeadsButton.BackColor = backColor;
			this.PreviousButton.BackColor = backColor;
			this.FiltersButton.BackColor = backColor;
			this.RefButton.BackColor = backColor;
			this.PrintButton.BackColor = backColor;
			this.PdfButton.BackColor = backColor;
			this.ImageButton.BackColor = backColor;
			this.ActionButton.BackColor = backColor;
			this.CancelButton.BackColor = backColor;
			this.QuitButton.BackColor = backColor;
			this.QuitButton.Text = MonForm1.S70;
			this.PreviousButton.Text = MonForm1.S735;
			this.ConclusionLabel.Text = MonForm1.S731;
			// The toolbar row is divided into 26 equal units of screen width: the scroll bar takes
			// 4, the combo box slot 1, eleven buttons 2 each and the hide buttons 1, with one
			// extra pixel of margin per slot. On a 1920-pixel screen a unit is 73 pixels, so
			// HideButton starts at 13 + 25*73 = 1838 and ends at 1911.
			int buttonWidth = Screen.PrimaryScreen.WorkingArea.Width / 26;
			int buttonHeight = 48;
			int margin = 1;
			this.hScrollBar1.Top = margin;
			this.hScrollBar1.Left = margin;
			this.hScrollBar1.Width = buttonWidth * 4;
			this.hScrollBar1.Height = buttonHeight;
			this.LeadsButton.Top = margin;
			this.LeadsButton.Left = margin * 2 + buttonWidth * 4;
			this.LeadsButton.Width = buttonWidth * 2;
			this.LeadsButton.Height = buttonHeight;
			// The combo box stays hidden in the upper half of its one-unit slot, while PlusButton
			// and MinButton split the lower half between them.
			this.comboBox1.Visible = false;
			this.comboBox1.Top = margin;
			this.comboBox1.Left = margin * 3 + buttonWidth * 6;
			this.comboBox1.Width = buttonWidth;
			this.comboBox1.Height = buttonHeight / 2;
			this.PlusButton.Top = margin + buttonHeight / 2;
			this.MinButton.Top = margin + buttonHeight / 2;
			this.PlusButton.Left = margin * 3 + buttonWidth * 6;
			this.PlusButton.Width = buttonWidth / 2;
			this.PlusButton.Height = buttonHeight / 2;
			this.MinButton.Left = margin * 3 + buttonWidth * 6 + buttonWidth / 2;
			this.MinButton.Width = buttonWidth / 2;
			this.MinButton.Height = buttonHeight / 2;
			this.PreviousButton.Top = margin;
			this.PreviousButton.Left = margin * 4 + buttonWidth * 7;
			this.PreviousButton.Width = buttonWidth * 2;
			this.PreviousButton.Height = buttonHeight;
			this.FiltersButton.Top = margin;
			this.FiltersButton.Left = margin * 5 + buttonWidth * 9;
			this.FiltersButton.Width = buttonWidth * 2;
			this.FiltersButton.Height = buttonHeight;
			this.RefButton.Top = margin;
			this.RefButton.Left = margin * 6 + buttonWidth * 11;
			this.RefButton.Width = buttonWidth * 2;
			this.RefButton.Height = buttonHeight;
			this.PrintButton.Top = margin;
			this.PrintButton.Left = margin * 7 + buttonWidth * 13;
			this.PrintButton.Width = buttonWidth * 2;
			this.PrintButton.Height = buttonHeight;
			this.PdfButton.Top = margin;
			this.PdfButton.Left = margin * 8 + buttonWidth * 15;
			this.PdfButton.Width = buttonWidth * 2;
			this.PdfButton.Height = buttonHeight;
			this.ImageButton.Left = margin * 9 + buttonWidth * 17;
			this.ImageButton.Top = margin;
			this.ImageButton.Width = buttonWidth * 2;
			this.ImageButton.Height = buttonHeight;
			this.ActionButton.Left = margin * 10 + buttonWidth * 19;
			this.ActionButton.Top = margin;
			this.ActionButton.Width = buttonWidth * 2;
			this.ActionButton.Height = buttonHeight;
			this.CancelButton.Left = margin * 11 + buttonWidth * 21;
			this.CancelButton.Top = margin;
			this.CancelButton.Width = buttonWidth * 2;
			this.CancelButton.Height = buttonHeight;
			this.QuitButton.Left = margin * 12 + buttonWidth * 23;
			this.QuitButton.Top = margin;
			this.QuitButton.Width = buttonWidth * 2;
			this.QuitButton.Height = buttonHeight;
			this.HideButton.Left = margin * 13 + buttonWidth * 25;
			this.HideButton.Width = buttonWidth;
			this.HideButton.Top = margin;
			this.HideButton.Height = buttonHeight / 2;
			this.Hide1.Left = margin * 13 + buttonWidth * 25;
			this.Hide1.Width = buttonWidth;
			this.Hide1.Top = margin + buttonHeight / 2;
			this.Hide1.Height = buttonHeight / 2;
			this.toolTip1.SetToolTip(this.QuitButton, MonForm1.S70);
			this.Text = MonForm1.S30.Replace('&', ' ');
			// The window is moved up and left past the screen edge and made 14 pixels wider and 22
			// taller than the working area.
			this.Top = -80;
			this.Left = -20;
			this.Width = Screen.PrimaryScreen.WorkingArea.Width + 14;
			this.Height = Screen.PrimaryScreen.WorkingArea.Height + 22;
			// The shared thickness is forced into the range 1 to 6 and written back, so later
			// readers of MonForm1.SignalThickness see the clamped value.
			if (MonForm1.SignalThickness < 1)
			{
				MonForm1.SignalThickness = 1;
			}
			if (MonForm1.SignalThickness > 6)
			{
				MonForm1.SignalThickness = 6;
			}
			this.splitContainer1.Left = 1;
			this.splitContainer1.Top = 50;
			this.splitContainer1.SplitterWidth = 4;
			this.splitContainer1.Width = Screen.PrimaryScreen.WorkingArea.Width;
			this.splitContainer1.Height = Screen.PrimaryScreen.WorkingArea.Height * 9 / 10;
			// A distance above width minus 2 is pulled back to width minus 45. On a 1920-pixel
			// screen, 1919 becomes 1875, while 1918 is kept as it is.
			if (dist > Screen.PrimaryScreen.WorkingArea.Width - 2)
			{
				dist = Screen.PrimaryScreen.WorkingArea.Width - 45;
			}
			// This must come before the label placement below, because the widths of Panel2 used
			// there depend on where the splitter sits.
			this.splitContainer1.SplitterDistance = dist;
			// Puts the status label's bottom edge level with the bottom of the split container.
			this.StatusLabel.Top = this.splitContainer1.Top + this.splitContainer1.Height - this.StatusLabel.Height;
			this.StatusLabel.Left = 50;
			this.StatusLabel.Text = "";
			// Only four combinations of the two filter settings add text. Any other pair, such as
			// GlobalFilter 0 with GlobalDriftFilter 1, leaves only the vertical scale in the
			// label.
			if (MonForm1.GlobalFilter == 0 && MonForm1.GlobalDriftFilter == 0)
			{
				this.StatusLabel.Text = this.StatusLabel.Text + " " + MonForm1.StrNoFilter;
			}
			if (MonForm1.GlobalFilter == 1 && MonForm1.GlobalDriftFilter == 0)
			{
				this.StatusLabel.Text = this.StatusLabel.Text + " " + MonForm1.StrFilter1;
			}
			if (MonForm1.GlobalFilter == 1 && MonForm1.GlobalDriftFilter == 1)
			{
				this.StatusLabel.Text = this.StatusLabel.Text + " " + MonForm1.StrFilter2;
			}
			if (MonForm1.GlobalFilter == 2 && MonForm1.GlobalDriftFilter == 1)
			{
				this.StatusLabel.Text = this.StatusLabel.Text + " " + MonForm1.StrFilter3;
			}
			// Integer division truncates the result: a divider of 16 gives 10 mm, and a divider of
			// 20 gives 200/16 = 12 mm.
			int vertMm = 10 * MonForm1.GlobalVerticalDivider / 16;
			this.StatusLabel.Text = this.StatusLabel.Text + " Vert:" + vertMm.ToString() + "mm/millivolt";
			// Width here already includes the 14 extra pixels set above, so scale drops to 30 once
			// the working area is 987 pixels or wider. The narrower value of 35 also switches the
			// measurement labels to an 8-point font further down.
			int scale = 35;
			if (this.Width > 1000)
			{
				scale = 30;
			}
			// On a 1280 by 1024 working area with scale 30, boxWidth is 1280*30/250 = 153,
			// boxHeight is 28, and boxGap is 16.
			int boxWidth = Screen.PrimaryScreen.WorkingArea.Width * scale / 250;
			int boxHeight = Screen.PrimaryScreen.WorkingArea.Height * 7 / 250;
			int boxGap = Screen.PrimaryScreen.WorkingArea.Height * 4 / 250;
			int labelGap = Screen.PrimaryScreen.WorkingArea.Height * 40 / 1000;
			this.NameBox.Left = 2;
			this.NameBox.Top = boxGap;
			this.NameBox.Width = boxWidth;
			this.NameBox.Height = boxHeight;
			this.FirstNameBox.Left = this.NameBox.Width + 8;
			this.FirstNameBox.Top = boxGap;
			this.FirstNameBox.Width = boxWidth * 3 / 5;
			this.FirstNameBox.Height = boxHeight;
			this.BirthBox.Left = 2;
			this.BirthBox.Top = this.NameBox.Top + this.NameBox.Height + boxGap;
			// The day, month and year boxes take 1, 1 and 2 parts of boxWidth*scale/150 and sit at
			// the same top, starting at left 2. Together they cover about the same span as
			// BirthBox, which is 153*4*30/150 = 122 pixels wide in the example above.
			this.BirthBox.Width = boxWidth * 4 * scale / 150;
			this.BirthBox.Height = boxHeight;
			this.BirthDayBox.Left = 2;
			this.BirthDayBox.Top = this.NameBox.Top + this.NameBox.Height + boxGap;
			this.BirthDayBox.Width = boxWidth * scale / 150;
			this.BirthDayBox.Height = boxHeight;
			this.BirthMonthBox.Left = 3 + this.BirthDayBox.Width;
			this.BirthMonthBox.Top = this.NameBox.Top + this.NameBox.Height + boxGap;
			this.BirthMonthBox.Width = boxWidth * scale / 150;
			this.BirthMonthBox.Height = boxHeight;
			this.BirthYearBox.Left = 4 + this.BirthDayBox.Width + this.BirthMonthBox.Width;
			this.BirthYearBox.Top = this.NameBox.Top + this.NameBox.Height + boxGap;
			this.BirthYearBox.Width = boxWidth * 2 * scale / 150;
			this.BirthYearBox.Height = boxHeight;
			this.IdBox.Top = this.BirthBox.Top;
			this.IdBox.Left = this.BirthBox.Width + 8;
			this.IdBox.Width = boxWidth * 3 * scale / 150;
			this.IdBox.Height = boxHeight;
			this.SexBox.Left = this.IdBox.Left + this.IdBox.Width + 2;
			this.SexBox.Top = this.BirthBox.Top;
			this.SexBox.Width = boxWidth / 5;
			this.SexBox.Height = boxHeight;
			this.FreqLabel.Left = 2;
			this.FreqLabel.Top = this.IdBox.Top + labelGap + 2;
			// The axis and interval labels sit in two rows at about a quarter, a half and three
			// quarters of Panel2's width.
			this.AxePLabel.Left = 2 + this.splitContainer1.Panel2.Width / 4;
			this.AxePLabel.Top = this.FreqLabel.Top;
			this.AxeQRSLabel.Left = -2 + this.splitContainer1.Panel2.Width / 2;
			this.AxeQRSLabel.Top = this.FreqLabel.Top;
			this.AxeTLabel.Left = 2 + this.splitContainer1.Panel2.Width * 3 / 4;
			this.AxeTLabel.Top = this.FreqLabel.Top;
			this.PQLabel.Left = 2;
			this.PQLabel.Top = this.FreqLabel.Top + labelGap;
			this.QRSLabel.Left = -2 + this.splitContainer1.Panel2.Width / 4;
			this.QRSLabel.Top = this.FreqLabel.Top + labelGap;
			this.QTLabel.Left = -2 + this.splitContainer1.Panel2.Width / 2;
			this.QTLabel.Top = this.FreqLabel.Top + labelGap;
			this.QTcLabel.Left = -4 + this.splitContainer1.Panel2.Width * 3 / 4;
			this.QTcLabel.Top = this.FreqLabel.Top + labelGap;
			Font font = new Font("Microsoft Sans Serif", 8f);
			if (scale == 35)
			{
				this.FreqLabel.Font = font;
				this.AxePLabel.Font = font;
				this.AxeQRSLabel.Font = font;
				this.AxeTLabel.Font = font;
				this.PQLabel.Font = font;
				this.QRSLabel.Font = font;
				this.QTLabel.Font = font;
				this.QTcLabel.Font = font;
			}
			// This block is laid out in fractions of the form's enlarged size. With a Height of
			// 1062, listBox1.Top is 1062*43/192 = 237.
			this.listBox1.Left = 6;
			this.listBox1.Top = this.Height * 43 / 192;
			this.listBox1.Width = this.Width * 25 / 96;
			this.listBox1.Height = this.Height * 33 / 192;
			this.ArrowLabel.Left = 6;
			this.ArrowLabel.Top = this.Height * 75 / 192;
			this.ConclusionLabel.Left = this.ArrowLabel.Width;
			this.ConclusionLabel.Top = this.Height * 75 / 192;
			// The six T text boxes form a stack starting at 41/96 of the height. Each box is
			// Height/28 tall, and each Top is offset by a whole multiple of TtextBox1's height.
			this.TtextBox1.Left = 6;
			this.TtextBox1.Top = this.Height * 41 / 96;
			this.TtextBox1.Width = this.Width * 25 / 96;
			this.TtextBox1.Height = this.Height / 28;
			this.TtextBox2.Left = 6;
			this.TtextBox2.Top = this.Height * 41 / 96 + this.TtextBox1.Height;
			this.TtextBox2.Width = this.Width * 25 / 96;
			this.TtextBox2.Height = this.Height / 28;
			this.TtextBox3.Left = 6;
			this.TtextBox3.Top = this.Height * 41 / 96 + this.TtextBox1.Height * 2;
			this.TtextBox3.Width = this.Width * 25 / 96;
			this.TtextBox3.Height = this.Height / 28;
			this.TtextBox4.Left = 6;
			this.TtextBox4.Top = this.Height * 41 / 96 + this.TtextBox1.Height * 3;
			this.TtextBox4.Width = this.Width * 25 / 96;
			this.TtextBox4.Height = this.Height / 28;
			this.TtextBox5.Left = 6;
			this.TtextBox5.Top = this.Height * 41 / 96 + this.TtextBox1.Height * 4;
			this.TtextBox5.Width = this.Width * 25 / 96;
			this.TtextBox5.Height = this.Height / 28;
			this.TtextBox6.Left = 6;
			this.TtextBox6.Top = this.Height * 41 / 96 + this.TtextBox1.Height * 5;
			this.TtextBox6.Width = this.Width * 25 / 96;
			this.TtextBox6.Height = this.Height / 28;
			this.DrLabel.Left = 6;
			this.DrLabel.Top = this.Height * 240 / 384;
			this.DrLabel.Width = this.Width * 23 / 96;
			this.VecPanel.Left = 6;
			this.VecPanel.Top = this.Height * 63 / 96;
			this.VecPanel.Width = this.Width * 18 / 96;
			this.VecPanel.Height = this.Height * 20 / 96 + 2;
			this.LeadsButton.Text = MonForm1.StrLeads;
			this.ActionButton.Text = MonForm1.StrActions;
			this.CancelButton.Text = MonForm1.S850;
			// FileInfo.Length throws if the file does not exist, so the constructor then fails
			// before the scroll range is set.
			long length = new FileInfo(MonForm1.MonFileName).Length;
			// The scroll range is derived from the file size in bytes, in units of 4 steps: a
			// 100000-byte file gives 100000*4*3/40000 + 1 = 31.
			this.hScrollBar1.Maximum = (int)(length * 4 * 3 / 40000) + 1;
			// A floor of 4 guarantees at least one full step of the scroll bar even for very small
			// files.
			if (this.hScrollBar1.Maximum < 4)
			{
				this.hScrollBar1.Maximum = 4;
			}
			this.hScrollBar1.SmallChange = 4;
			this.hScrollBar1.LargeChange = 4;
			this.hScrollBar1.Minimum = 0;
			// Each 4 scroll units count as 10 seconds in the tooltip, so a Maximum of 31 shows
			// 31/4*10 = 70 sec.
			this.toolTip1.SetToolTip(this.hScrollBar1, "0/" + (this.hScrollBar1.Maximum / 4 * 10).ToString() + " sec");
			// Converts the scroll value into the same 4-unit steps, so a value of 8 publishes
			// position 2.
			MonForm1.GlobalViewPosition = this.hScrollBar1.Value / 4;
			// Setting Value outside the scroll bar's Minimum to Maximum range throws, so a stored
			// FREQSENS out of range falls back to 50. That fallback must itself lie within the
			// range, or the catch block throws too.
			try
			{
				this.vScrollBar2.Value = MonForm1.FREQSENS;
			}
			catch
			{
				this.vScrollBar2.Value = 50;
			}
			// Both vertical bars are bottom-aligned using vScrollBar3's height, and vScrollBar3 is
			// pinned to Panel1's right edge with the height check box just to its left.
			this.vScrollBar2.Top = this.splitContainer1.Panel1.Bottom - (this.vScrollBar3.Height + 6);
			this.vScrollBar3.Top = this.splitContainer1.Panel1.Bottom - (this.vScrollBar3.Height + 6);
			this.vScrollBar3.Left = this.splitContainer1.Panel1.Width - this.vScrollBar3.Width;
			this.HeightCheckBox.Top = this.splitContainer1.Panel1.Bottom - (this.HeightCheckBox.Height + 2);
			this.HeightCheckBox.Left = this.splitContainer1.Panel1.Width - (this.HeightCheckBox.Width + this.vScrollBar3.Width);
			// An eighth of the height this form takes when maximized.
			ViewForm.GlobalCor = Screen.PrimaryScreen.WorkingArea.Height / 8;
			// The timer is started last, once the layout and the shared values above are in place.
			this.timer1.Enabled = true;
		}
	}
}
