/*
 * Lets the user choose a printer, a paper source, a trace length, a grid style and the pen colours
 * and widths, then prints one landscape page of ECG traces from the static data held on MonForm1.
 * The constructor and the event handlers read and write shared MonForm1 settings (colours,
 * thicknesses, grid style, printer index), and each change redraws a small preview on panel1
 * through DrawPreview. Start calls PrintReport, which builds a PrintDocument whose PrintPage
 * handler Printen sends the page to Printen10, Printen30 or PrintCondens according to the checked
 * radio button. The first two draw through raw GDI calls on a device context borrowed from the
 * printer Graphics, while the condensed layout draws with GDI+ and reloads data segments through
 * MonForm1.LoadMon.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing.Printing;


namespace Mon
{
	/// <summary>
	/// PrintForm sets up and prints the ECG traces
	/// </summary>
	public class PrintForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// GDI query used with index 8 and 10 to get the printable width and height in device
		/// pixels; every printed coordinate is a fraction of these two values.
		/// </summary>
		[DllImport("gdi32.dll")]
		static extern int GetDeviceCaps(
			IntPtr hdc,
			int nIndex
			);

		/// <summary>
		/// Moves the current pen position without drawing; passing IntPtr.Zero as lpPoint means the
		/// previous position is not returned.
		/// </summary>
		[DllImport("gdi32.dll")]
		static extern IntPtr MoveToEx(
			IntPtr hdc, 
			int x,
			int y,
			IntPtr lpPoint
			);

		/// <summary>
		/// Draws from the current position to (x, y) with the selected pen and makes (x, y) the new
		/// current position, so consecutive calls draw a polyline.
		/// </summary>
		[DllImport("gdi32.dll")]
		static extern bool LineTo(
			IntPtr hdc,
			int x,
			int y
			);



		// Create a new pen.
		[DllImport("GDI32.DLL")] private static extern IntPtr
			CreatePen(
			PenStyles enPenStyle,
			int nWidth,
			int crColor
			);

		// Create a new brush.
		[DllImport("GDI32.DLL")] private static extern IntPtr
			CreateSolidBrush(
			BrushStyles enBrushStyle,
			int crColor
			);

		// Delete the pen and brush.
		[DllImport("GDI32.DLL")] private static extern Boolean
			DeleteObject(
			IntPtr hObject
			);

		// Select the pen and brush.
		[DllImport("GDI32.DLL")] private static extern IntPtr
			SelectObject(
			IntPtr hdc,
			IntPtr hObject
			);

		// Set the text colour.
		[DllImport("GDI32.DLL")] public static extern int
			SetTextColor(
			IntPtr hDC,
			int crColor
			);
		
		/// <summary>
		/// cbString is a character count: callers pass a computed length, and text beyond that
		/// count is not drawn.
		/// </summary>
		[DllImport("GDI32.DLL")] public static extern bool
			TextOut(
			IntPtr hdc,
			int nXStart, 
			int nYStart, 
			string lpString, 
			int cbString
			);

		public static int numPage=0;

		private System.ComponentModel.IContainer components=null;
		private System.Windows.Forms.Button QuitButton;
		private System.Windows.Forms.Button StartButton;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Button SignalButton;
		private System.Windows.Forms.Button GridButton;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.VScrollBar vScrollBar2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton5;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button GridStyleButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton GridRadioButtonA;
		private System.Windows.Forms.RadioButton GridRadioButtonE;
		private System.Windows.Forms.RadioButton GridRadioButtonD;
		private System.Windows.Forms.RadioButton GridRadioButtonC;
		private System.Windows.Forms.RadioButton GridRadioButtonB;
		private System.Windows.Forms.ComboBox PaperComboBox;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;

		/// <summary>
		/// Copies the shared MonForm1 settings into the controls; several of the assignments below
		/// raise change events whose handlers write those settings back and redraw the preview.
		/// </summary>
		public PrintForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			//Color statments
			//

			BackColor=MonFuncties.kleur(MonForm1.FondColor);

			// One icon colour is applied to all buttons and both group boxes.
			Color ic=MonFuncties.kleur(MonForm1.IconColor);
			StartButton.BackColor=ic;
			QuitButton.BackColor=ic;
			QuitButton.Text=MonForm1.S70;
			SignalButton.BackColor=ic;
			GridButton.BackColor=ic;
			GridStyleButton.BackColor=ic;
			groupBox1.BackColor=ic;
			groupBox2.BackColor=ic;


			// Checking a grid radio button runs its CheckedChanged handler, which stores the same
			// style back and calls DrawPreview; a style outside 0 to 4 leaves all five unchecked.
			if(MonForm1.PrintGridStyle==0){GridRadioButtonA.Checked=true;}
			if(MonForm1.PrintGridStyle==1){GridRadioButtonB.Checked=true;}
			if(MonForm1.PrintGridStyle==2){GridRadioButtonC.Checked=true;}
			if(MonForm1.PrintGridStyle==3){GridRadioButtonD.Checked=true;}
			if(MonForm1.PrintGridStyle==4){GridRadioButtonE.Checked=true;}


			//Create devices
			listBox1.Items.Clear();

			// Printer names are listed in the order PrinterSettings.InstalledPrinters returns
			// them, and the saved MonForm1.PrinterKeuze is an index into that order.
			foreach (string pkInstalledPrinters in PrinterSettings.InstalledPrinters)
			{
				listBox1.Items.Add(pkInstalledPrinters);
			}
				

			// With no printers installed nothing is selected and the paper list stays hidden.
			if(listBox1.Items.Count>0)
			{
				// A saved index past the end falls back to the last printer, for example 3
				// printers and a stored 5 selects index 2; selecting raises SelectedIndexChanged,
				// which fills the paper source list.
				if(MonForm1.PrinterKeuze<listBox1.Items.Count)
				{
					listBox1.SelectedIndex=MonForm1.PrinterKeuze;
				}
				else
				{
					listBox1.SelectedIndex=listBox1.Items.Count-1;
				}
			}


			label1.Text=MonForm1.PrintSignalThickness.ToString();
			label2.Text=MonForm1.PrintGridThickness.ToString();

			// The scroll bars run from 1 to 19 and store 20 minus the thickness, so a thickness of
			// 2 gives Value 18; a thickness outside 1 to 19 makes the Value setter throw
			// ArgumentOutOfRangeException.
			vScrollBar1.Value=20-MonForm1.PrintSignalThickness;
			vScrollBar2.Value=20-MonForm1.PrintGridThickness;
		
			StartButton.Text=MonForm1.S721;
			GridButton.Text=MonForm1.S722;
			GridStyleButton.Text=MonForm1.S733;
			SignalButton.Text=MonForm1.S723;
		
			toolTip1.SetToolTip(this.vScrollBar1,MonForm1.S726);
			toolTip1.SetToolTip(this.vScrollBar2,MonForm1.S725);
			toolTip1.SetToolTip(this.label1,MonForm1.S726);
			toolTip1.SetToolTip(this.label2,MonForm1.S725);

			// Ampersands in the caption text are turned into spaces before it becomes the window
			// title.
			string sT=MonForm1.S120;
			sT=sT.Replace('&',' ');
			this.Text="   "+sT;
	 
		}

		/// <summary>
		/// Releases the designer components container, which owns toolTip1, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout; it also wires the handlers, including DrawPreview on Shown and
		/// OkButton_Click on both the Start button and a double click in the printer list.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
			this.QuitButton = new System.Windows.Forms.Button();
			this.StartButton = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.SignalButton = new System.Windows.Forms.Button();
			this.GridButton = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.PaperComboBox = new System.Windows.Forms.ComboBox();
			this.button1 = new System.Windows.Forms.Button();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.radioButton5 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
			this.GridStyleButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.GridRadioButtonE = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonD = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonC = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonB = new System.Windows.Forms.RadioButton();
			this.GridRadioButtonA = new System.Windows.Forms.RadioButton();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// QuitButton
			// 
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
			this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.QuitButton.Location = new System.Drawing.Point(199, 431);
			this.QuitButton.Margin = new System.Windows.Forms.Padding(4);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(122, 65);
			this.QuitButton.TabIndex = 0;
			this.QuitButton.Text = "Quit";
			this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.QuitButton, "Quit");
			this.QuitButton.UseVisualStyleBackColor = true;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// StartButton
			// 
			this.StartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StartButton.Location = new System.Drawing.Point(13, 431);
			this.StartButton.Margin = new System.Windows.Forms.Padding(4);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new System.Drawing.Size(163, 65);
			this.StartButton.TabIndex = 1;
			this.StartButton.Text = "Start";
			this.toolTip1.SetToolTip(this.StartButton, "Print");
			this.StartButton.UseVisualStyleBackColor = true;
			this.StartButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// SignalButton
			// 
			this.SignalButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SignalButton.Location = new System.Drawing.Point(12, 29);
			this.SignalButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.SignalButton.Name = "SignalButton";
			this.SignalButton.Size = new System.Drawing.Size(154, 34);
			this.SignalButton.TabIndex = 3;
			this.SignalButton.Text = "Signalcolor";
			this.SignalButton.UseVisualStyleBackColor = true;
			this.SignalButton.Click += new System.EventHandler(this.SignalButton_Click);
			// 
			// GridButton
			// 
			this.GridButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridButton.Location = new System.Drawing.Point(12, 82);
			this.GridButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.GridButton.Name = "GridButton";
			this.GridButton.Size = new System.Drawing.Size(154, 34);
			this.GridButton.TabIndex = 4;
			this.GridButton.Text = "Gridcolor";
			this.GridButton.UseVisualStyleBackColor = true;
			this.GridButton.Click += new System.EventHandler(this.GridButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(203, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 32);
			this.label1.TabIndex = 14;
			this.label1.Text = "2";
			this.toolTip1.SetToolTip(this.label1, "Signalthickness");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(203, 82);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 32);
			this.label2.TabIndex = 15;
			this.label2.Text = "1";
			this.toolTip1.SetToolTip(this.label2, "Gridthickness");
			// 
			// comboBox1
			// 
			this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox1.Items.AddRange(new object[] {
				"I",
				"II",
				"III",
				"AVR",
				"AVL",
				"AVF"});
			this.comboBox1.Location = new System.Drawing.Point(160, 135);
			this.comboBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(52, 28);
			this.comboBox1.TabIndex = 5;
			this.comboBox1.Text = "II";
			this.toolTip1.SetToolTip(this.comboBox1, "Lead");
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listBox1.FormattingEnabled = true;
			this.listBox1.ItemHeight = 25;
			this.listBox1.Location = new System.Drawing.Point(327, 222);
			this.listBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(388, 179);
			this.listBox1.TabIndex = 7;
			this.toolTip1.SetToolTip(this.listBox1, "Select printer");
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			this.listBox1.DoubleClick += new System.EventHandler(this.OkButton_Click);
			this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
			// 
			// PaperComboBox
			// 
			this.PaperComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PaperComboBox.FormattingEnabled = true;
			this.PaperComboBox.Location = new System.Drawing.Point(327, 407);
			this.PaperComboBox.Name = "PaperComboBox";
			this.PaperComboBox.Size = new System.Drawing.Size(388, 28);
			this.PaperComboBox.TabIndex = 21;
			this.toolTip1.SetToolTip(this.PaperComboBox, "Paper source");
			this.PaperComboBox.Visible = false;
			this.PaperComboBox.SelectedIndexChanged += new System.EventHandler(this.PaperComboBox_SelectedIndexChanged);
			// 
			// button1
			// 
			this.button1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button1.Location = new System.Drawing.Point(410, 447);
			this.button1.Margin = new System.Windows.Forms.Padding(4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(122, 49);
			this.button1.TabIndex = 22;
			this.button1.Text = "Setup";
			this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.button1, "Quit");
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Location = new System.Drawing.Point(245, 11);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(470, 123);
			this.panel1.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.radioButton5);
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(12, 214);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBox1.Size = new System.Drawing.Size(309, 204);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(227, 140);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(40, 20);
			this.label4.TabIndex = 8;
			this.label4.Text = "lead";
			// 
			// radioButton5
			// 
			this.radioButton5.AutoSize = true;
			this.radioButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton5.Location = new System.Drawing.Point(19, 135);
			this.radioButton5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.radioButton5.Name = "radioButton5";
			this.radioButton5.Size = new System.Drawing.Size(96, 24);
			this.radioButton5.TabIndex = 4;
			this.radioButton5.Text = "Condens";
			this.radioButton5.UseVisualStyleBackColor = true;
			this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton3.Location = new System.Drawing.Point(19, 76);
			this.radioButton3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(80, 24);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "30 sec";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButton1.Location = new System.Drawing.Point(19, 16);
			this.radioButton1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(80, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "10 sec";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Location = new System.Drawing.Point(169, 29);
			this.vScrollBar1.Maximum = 19;
			this.vScrollBar1.Minimum = 1;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(31, 39);
			this.vScrollBar1.TabIndex = 17;
			this.vScrollBar1.Value = 18;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// vScrollBar2
			// 
			this.vScrollBar2.LargeChange = 1;
			this.vScrollBar2.Location = new System.Drawing.Point(169, 82);
			this.vScrollBar2.Maximum = 19;
			this.vScrollBar2.Minimum = 1;
			this.vScrollBar2.Name = "vScrollBar2";
			this.vScrollBar2.Size = new System.Drawing.Size(31, 34);
			this.vScrollBar2.TabIndex = 18;
			this.vScrollBar2.Value = 19;
			this.vScrollBar2.ValueChanged += new System.EventHandler(this.vScrollBar2_ValueChanged);
			// 
			// GridStyleButton
			// 
			this.GridStyleButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridStyleButton.Location = new System.Drawing.Point(12, 155);
			this.GridStyleButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.GridStyleButton.Name = "GridStyleButton";
			this.GridStyleButton.Size = new System.Drawing.Size(222, 31);
			this.GridStyleButton.TabIndex = 19;
			this.GridStyleButton.Text = "GridStyle";
			this.GridStyleButton.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.GridRadioButtonE);
			this.groupBox2.Controls.Add(this.GridRadioButtonD);
			this.groupBox2.Controls.Add(this.GridRadioButtonC);
			this.groupBox2.Controls.Add(this.GridRadioButtonB);
			this.groupBox2.Controls.Add(this.GridRadioButtonA);
			this.groupBox2.Location = new System.Drawing.Point(244, 145);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBox2.Size = new System.Drawing.Size(471, 41);
			this.groupBox2.TabIndex = 20;
			this.groupBox2.TabStop = false;
			// 
			// GridRadioButtonE
			// 
			this.GridRadioButtonE.AutoSize = true;
			this.GridRadioButtonE.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridRadioButtonE.Location = new System.Drawing.Point(350, 10);
			this.GridRadioButtonE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridRadioButtonE.Name = "GridRadioButtonE";
			this.GridRadioButtonE.Size = new System.Drawing.Size(44, 28);
			this.GridRadioButtonE.TabIndex = 12;
			this.GridRadioButtonE.Text = "E";
			this.GridRadioButtonE.UseVisualStyleBackColor = true;
			this.GridRadioButtonE.CheckedChanged += new System.EventHandler(this.GridRadioButtonE_CheckedChanged);
			// 
			// GridRadioButtonD
			// 
			this.GridRadioButtonD.AutoSize = true;
			this.GridRadioButtonD.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridRadioButtonD.Location = new System.Drawing.Point(268, 10);
			this.GridRadioButtonD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridRadioButtonD.Name = "GridRadioButtonD";
			this.GridRadioButtonD.Size = new System.Drawing.Size(44, 28);
			this.GridRadioButtonD.TabIndex = 11;
			this.GridRadioButtonD.Text = "D";
			this.GridRadioButtonD.UseVisualStyleBackColor = true;
			this.GridRadioButtonD.CheckedChanged += new System.EventHandler(this.GridRadioButtonD_CheckedChanged);
			// 
			// GridRadioButtonC
			// 
			this.GridRadioButtonC.AutoSize = true;
			this.GridRadioButtonC.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridRadioButtonC.Location = new System.Drawing.Point(188, 10);
			this.GridRadioButtonC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridRadioButtonC.Name = "GridRadioButtonC";
			this.GridRadioButtonC.Size = new System.Drawing.Size(44, 28);
			this.GridRadioButtonC.TabIndex = 10;
			this.GridRadioButtonC.Text = "C";
			this.GridRadioButtonC.UseVisualStyleBackColor = true;
			this.GridRadioButtonC.CheckedChanged += new System.EventHandler(this.GridRadioButtonC_CheckedChanged);
			// 
			// GridRadioButtonB
			// 
			this.GridRadioButtonB.AutoSize = true;
			this.GridRadioButtonB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridRadioButtonB.Location = new System.Drawing.Point(103, 10);
			this.GridRadioButtonB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridRadioButtonB.Name = "GridRadioButtonB";
			this.GridRadioButtonB.Size = new System.Drawing.Size(43, 28);
			this.GridRadioButtonB.TabIndex = 9;
			this.GridRadioButtonB.Text = "B";
			this.GridRadioButtonB.UseVisualStyleBackColor = true;
			this.GridRadioButtonB.CheckedChanged += new System.EventHandler(this.GridRadioButtonB_CheckedChanged);
			// 
			// GridRadioButtonA
			// 
			this.GridRadioButtonA.AutoSize = true;
			this.GridRadioButtonA.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GridRadioButtonA.Location = new System.Drawing.Point(16, 11);
			this.GridRadioButtonA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GridRadioButtonA.Name = "GridRadioButtonA";
			this.GridRadioButtonA.Size = new System.Drawing.Size(44, 28);
			this.GridRadioButtonA.TabIndex = 1;
			this.GridRadioButtonA.Text = "A";
			this.GridRadioButtonA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.GridRadioButtonA.UseVisualStyleBackColor = true;
			this.GridRadioButtonA.CheckedChanged += new System.EventHandler(this.GridRadioButtonA_CheckedChanged);
			// 
			// PrintForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(727, 509);
			this.ControlBox = false;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.PaperComboBox);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.GridStyleButton);
			this.Controls.Add(this.vScrollBar2);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBox1);
			this.Controls.Add(this.GridButton);
			this.Controls.Add(this.SignalButton);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.StartButton);
			this.Controls.Add(this.QuitButton);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "PrintForm";
			this.Text = "Print";
			this.Shown += new System.EventHandler(this.DrawPreview);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Saves the chosen printer index for the next time the form opens, then closes without
		/// printing.
		/// </summary>
		private void QuitButton_Click(object sender, System.EventArgs e)
		{
			MonForm1.PrinterKeuze=listBox1.SelectedIndex;
			Close();
		}
		/// <summary>
		/// Prints synchronously under a wait cursor, then saves the printer index and closes.
		/// </summary>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			PrintReport();

			MonForm1.PrinterKeuze=listBox1.SelectedIndex;
			this.Cursor = Cursors.Default;
			Close();
		}
		/// <summary>
		/// Builds a fresh PrintDocument for the printer selected in listBox1; this needs a selected
		/// printer, since SelectedIndex -1 would fail the Items lookup.
		/// </summary>
		private void PrintReport()
		{
			string PrinterNaam=listBox1.Items[listBox1.SelectedIndex].ToString();


			PrintDocument printdocument1 = new PrintDocument();




			//Create the "page setup" dialog, and associate it with our document
			PageSetupDialog printPageSetupDialog = new PageSetupDialog();
			// Assigning Document makes the dialog's PageSettings refer to the document's default
			// page settings, so the next line turns the document to landscape without showing the
			// dialog.
			printPageSetupDialog.Document = printdocument1;
			printPageSetupDialog.PageSettings.Landscape=true;


			printdocument1.PrinterSettings.PrinterName = PrinterNaam;

			// The paper list was filled from this printer's PaperSources in the same order, so its
			// index is used directly as an index into PaperSources; with nothing chosen the
			// printer default stays.
			int kassete=this.PaperComboBox.SelectedIndex;
			if(PaperComboBox.SelectedIndex!=-1)
			{printdocument1.DefaultPageSettings.PaperSource=printdocument1.PrinterSettings.PaperSources[kassete];}


			// Printen draws the whole report in one PrintPage call; HasMorePages is never set, so
			// exactly one page is printed.
			printdocument1.PrintPage +=
				new PrintPageEventHandler(Printen);

			// And finally, print
			printdocument1.Print();
			
		}


		/// <summary>
		/// Only one of the three radio buttons in groupBox1 can be checked, so exactly one layout
		/// is drawn.
		/// </summary>
		private void Printen(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			if(this.radioButton1.Checked)
			{
				Printen10(sender, e);
			}

			if(this.radioButton3.Checked)
			{
				Printen30(sender, e);
			}

			if(this.radioButton5.Checked)
			{
				// The lead list holds I, II, III, AVR, AVL, AVF, so index 0 to 5 becomes lead
				// number 1 to 6.
				PrintCondens(sender, e, this.comboBox1.SelectedIndex+1);
			}

		}



		/// <summary>
		/// Ten second layout: grid, patient and measurement text, six leads from sample 2 to 2999,
		/// a column of six copies of A14 at the right, lead labels and the vector loops, all drawn
		/// through GDI on the printer device context.
		/// </summary>
		private void Printen10(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			int i, j, xPage, yPage, tam, xStart, yLijn;
			int i0=2;
			int ef=3000;
			int channel=3750;
 			
			string s;

			float x = 0;

			Graphics f = e.Graphics;
			IntPtr hdc=IntPtr.Zero;

			try
			{
				// Between GetHdc and ReleaseHdc in the finally block the Graphics object must not
				// be used, so all drawing here goes through the GDI imports.
				hdc = f.GetHdc();
				xPage = GetDeviceCaps(hdc, 8);    // 8 = HORZRES
				yPage = GetDeviceCaps(hdc, 10);    // 10 = VERTRES

				// Mode 1 confines the grid to the upper part of the page and blanks the band below
				// it, leaving room for the text lines.
				PrintGrid(hdc, xPage, yPage,1);

				// A left margin of one sixtieth of the page width, for example 110 pixels when
				// xPage is 6600.
				xStart=xPage/(60);
				yLijn=yPage/28;

				SetTextColor(hdc, 00);


				// The five added characters count the one and two and two separator spaces between
				// the four patient fields.
				TextOut(hdc, 100, yPage*25/34, MonForm1.PatientName.Trim()+" "+MonForm1.PatientFirstName.Trim()+"  "+MonForm1.PatientBirthDate +"  "+MonForm1.PatientDossier, (MonForm1.PatientName.Trim().Length+MonForm1.PatientFirstName.Trim().Length+MonForm1.PatientBirthDate.Trim().Length+MonForm1.PatientDossier.Trim().Length+5));

				// A rate of 0 is printed as 72 and also used for QTc below; a rate above 100 or
				// below 60 gets a star, and the length 8 counts "Freq " plus " * ".
				int a=MonFuncties.FrequentieBepalen();
				if (a==0){a=72;}
				if(a>100 || a<60)
				{TextOut(hdc, 100, yPage*26/34, "Freq "+a.ToString()+" * ", 8+a.ToString().Length);}
				else
				{TextOut(hdc, 100, yPage*26/34, "Freq "+a.ToString(), 5+a.ToString().Length);}




				// The P axis is only computed and printed when AIP[0] is above 10; otherwise s
				// stays empty and the Axe line starts with the QRS part.
				double hoek=0;
				s="";
				if(MonForm1.AIP[0]>10)
				{
					int dx=MonFuncties.WaardeVoorAs(1,MonForm1.AIP[0],MonForm1.AIP[1]);
					// Atan2 returns radians and the factor 57, close to 180/π, gives roughly
					// degrees; the "###" format prints nothing for a value that rounds to 0 and a
					// leading minus for negatives. Angles below -30 or above 90 are starred.
					hoek = Math.Atan2(MonFuncties.WaardeVoorAs(6,MonForm1.AIP[0],MonForm1.AIP[1]), dx)*57.0;
					MonForm1.Paxis=hoek;
					s="P "+hoek.ToString("###")+"°";
					if(hoek<-30 || hoek >90){s+=" * ";}
				}

				// The QRS axis uses the index pair AIP[2] and AIP[3], the T axis below uses AIP[4]
				// and AIP[5]; each result is also stored on MonForm1 for other code.
				int dx1=MonFuncties.WaardeVoorAs(1,MonForm1.AIP[2],MonForm1.AIP[3]);
				hoek = Math.Atan2(MonFuncties.WaardeVoorAs(6,MonForm1.AIP[2],MonForm1.AIP[3]), dx1)*57.0;
				MonForm1.QRSaxis=hoek;
				string s0="  QRS "+hoek.ToString("###")+"°";
				if(hoek<-30 || hoek >90){s0+=" * ";}

				int dx2=MonFuncties.WaardeVoorAs(1,MonForm1.AIP[4],MonForm1.AIP[5]);
				hoek = Math.Atan2(MonFuncties.WaardeVoorAs(6,MonForm1.AIP[4],MonForm1.AIP[5]), dx2)*57.0;
				MonForm1.Taxis=hoek;
				string s1="  T "+hoek.ToString("###")+"°";
				if(hoek<-30 || hoek >90){s1+=" * ";}

				TextOut(hdc, 100, yPage*27/34, "Axe "+s+s0+s1, 4+s.Length+s0.Length+s1.Length);





				// Each interval is an index difference times 10/3 in integer arithmetic, so 36
				// samples print as 120 msec; PQ is starred outside 120 to 200 and only shown when
				// AIP[0] is above 10.
				tam=0;
				if(MonForm1.AIP[0]>10)
				{
					tam=(MonForm1.AIP[2]-MonForm1.AIP[0])*10/3;
					MonForm1.PQtime=tam;
					s="PQ "+tam.ToString()+" msec";
					if(tam< 120 || tam>200){s+=" *";}
					TextOut(hdc, 100, yPage*28/34, s, s.Length);
				}

				// QRS runs from AIP[2] to AIP[3] and is starred above 115 msec.
				tam=(MonForm1.AIP[3]-MonForm1.AIP[2])*10/3;
				MonForm1.QRStime=tam;
				s="QRS "+tam.ToString()+" msec";
				if(tam>115){s+=" *";}
				TextOut(hdc, 100, yPage*29/34, s, s.Length);
			

				// QT runs from AIP[2] to AIP[5] and is starred outside 320 to 440 msec; tam keeps
				// this value for the QTc step.
				tam=(MonForm1.AIP[5]-MonForm1.AIP[2])*10/3;
				MonForm1.QTtime=tam;
				s="QT "+tam.ToString()+" msec";
				if(tam>440 || tam< 320){s+=" *";}
				TextOut(hdc, 100, yPage*30/34, s, s.Length);
			

				// QTc divides QT by the square root of the beat interval in seconds: at 60 per
				// minute it equals QT, and at 90 per minute a QT of 400 gives 400 / √0.667 ≈ 490,
				// which is starred above 460.
				double dFreq=60.0/a;
				double dQTc=tam/Math.Sqrt(dFreq);

				s="QTc "+dQTc.ToString("###")+" msec";
				if(dQTc>460){s+=" * ";}

				MonForm1.QTcTime=dQTc;

				TextOut(hdc, 100, yPage*31/34, s, s.Length);
			

				// The second text column starts at two fifths of the page width.
				int x1=xPage*2/5;
				TextOut(hdc, x1, yPage*25/34, MonForm1.SG9, MonForm1.SG9.Length);
				TextOut(hdc, x1, yPage*26/34, MonForm1.SG10, MonForm1.SG10.Length);
				TextOut(hdc, x1, yPage*27/34, MonForm1.SG11, MonForm1.SG11.Length);
				TextOut(hdc, x1, yPage*28/34, MonForm1.SG12, MonForm1.SG12.Length);
				TextOut(hdc, x1, yPage*29/34, MonForm1.SG13, MonForm1.SG13.Length);
				TextOut(hdc, x1, yPage*30/34, MonForm1.SG14, MonForm1.SG14.Length);


				// The default scale text is replaced by the filter description only for the four
				// listed filter combinations; any other combination keeps the default text.
				s="H 25 mm/sec V 10mV/mm ";
				if(MonForm1.GlobalFilter==0 && MonForm1.GlobalDriftFilter==0){s=MonForm1.StrNoFilter;}
				if(MonForm1.GlobalFilter==1 && MonForm1.GlobalDriftFilter==0){s=MonForm1.StrFilter1;}
				if(MonForm1.GlobalFilter==1 && MonForm1.GlobalDriftFilter==1){s=MonForm1.StrFilter2;}
				if(MonForm1.GlobalFilter==2 && MonForm1.GlobalDriftFilter==1){s=MonForm1.StrFilter3;}

				TextOut(hdc, 100, yPage*33/34, s, s.Length);



				s=MonForm1.S750+" "+MonForm1.SG15;
				TextOut(hdc, x1, yPage*33/34, s, s.Length);

				s="WEB  http://www.sytatix.com";
				TextOut(hdc, xPage*38/50, yPage*35/36, s, s.Length);

				s=MonForm1.S755;
				TextOut(hdc, xPage*17/20, yPage*33/35, s, s.Length);




		
				// The pen created here is selected for all six lead traces and then restored and
				// deleted after them.
				int kleur=MonFuncties.intkleur(MonForm1.PrintSignalColor);

				IntPtr pen=CreatePen(PenStyles.PS_SOLID, MonForm1.PrintSignalThickness, kleur);
				IntPtr old=SelectObject(hdc, pen);

				// Each sample step moves right by xPage/3360 pixels, computed as an integer
				// product before the division; with xPage 6600 the last sample lands near 110 +
				// 2997*6600/3360 = 5996.
				x = xStart + 2*xPage/3360;
				// The value returned by MeanBepalen over the inner part of the window is
				// subtracted from every sample, so each trace is drawn around its own baseline
				// row.
				int offset=MonFuncties.MeanBepalen(ref MonForm1.A1, i0+50,ef-50,2);
				yLijn=yPage*15/280;
				// Vertical position is the row baseline plus the sample minus offset, scaled by
				// yPage/3750, so larger samples are drawn lower on the page.
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A1[i0]-offset)*yPage/channel, IntPtr.Zero);
				// The six rows repeat this loop with baselines at 15, 47, 79, 115, 147 and 179
				// two-hundred-eightieths of the page height for leads A1 to A6.
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/3360;
					LineTo(hdc, (int)x, yLijn+(MonForm1.A1[i]-offset)*yPage/channel);
				}



				yLijn=yPage*47/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A2, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A2[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/3360;
					LineTo(hdc, (int)x, yLijn+(MonForm1.A2[i]-offset)*yPage/channel);
				}

				yLijn=yPage*79/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A3, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A3[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/3360;
					LineTo(hdc, (int)x, yLijn+(MonForm1.A3[i]-offset)*yPage/channel);
				}

				yLijn=yPage*115/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A4, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A4[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/3360;
					LineTo(hdc, (int)x, yLijn+(MonForm1.A4[i]-offset)*yPage/channel);
				}

				yLijn=yPage*147/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A5, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A5[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/3360;
					LineTo(hdc, (int)x, yLijn+(MonForm1.A5[i]-offset)*yPage/channel);
				}

				yLijn=yPage*179/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A6, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A6[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/3360;
					LineTo(hdc, (int)x, yLijn+(MonForm1.A6[i]-offset)*yPage/channel);
				}


				SelectObject(hdc, old);
				DeleteObject(pen);

				kleur=MonFuncties.intkleur(MonForm1.PrintSignalColor);

				pen=CreatePen(PenStyles.PS_SOLID, MonForm1.PrintSignalThickness, kleur);
				SelectObject(hdc, pen);
				// The A14 column starts at xStart plus 310/336 of the page width; j takes the
				// values 1, 4, 7, 10, 13 and 16, so six copies of samples 6 to 149 are stacked
				// yPage/26 * j apart.
				int xVector=xStart + xPage*310/336;
				tam=yPage/26;
				for(j=1;j<17;j=j+3)
				{
					MoveToEx(hdc, xVector, MonForm1.A14[6]*yPage/channel+tam*j, IntPtr.Zero);
					for(i = 7; i < 150; i++)
					{
						x = xVector + i*xPage/3360;
						LineTo(hdc, (int)x, MonForm1.A14[i]*yPage/channel+tam*j);
					}
				}
				// Lead names are printed just left of the page centre at heights matching the six
				// trace rows.
				TextOut(hdc, xPage/2-20, yPage/28, "I", 1);
				TextOut(hdc, xPage/2-20, yPage*4/28, "II", 2);
				TextOut(hdc, xPage/2-20, yPage*7/28, "III", 3);
				TextOut(hdc, xPage/2-20, yPage*11/28, "AVR", 3);
				TextOut(hdc, xPage/2-20, yPage*13/28, "AVL", 3);
				TextOut(hdc, xPage/2-20, yPage*16/28, "AVF", 3);
		
				SelectObject(hdc, old);
				DeleteObject(pen);

			// Called after the trace pen is released; it creates and deletes its own pens on the
			// same device context.
			VectorPrinten(hdc, xPage, yPage);






			}
			finally
			{
				// Returns the device context so the Graphics object can be used and disposed by
				// the printing framework.
				f.ReleaseHdc(hdc);
			}
		}


		/// <summary>
		/// Thirty second layout: same text block and lead order as Printen10, but samples 2 to
		/// 8999, a coarser grid from PrintGrid30 and one long A14 strip in the lower right half.
		/// </summary>
		private void Printen30(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			int i, xPage, yPage, tam, xStart, yLijn;
			int i0=2;
			int ef=9000;
			int channel=3750;
			float x = 0;

			Graphics f = e.Graphics;
			IntPtr hdc=IntPtr.Zero;

			try
			{
				hdc = f.GetHdc();
				xPage = GetDeviceCaps(hdc, 8);    // 8 = HORZRES
				yPage = GetDeviceCaps(hdc, 10);    // 10 = VERTRES

				// PrintGrid30 does not read the grid style buttons, so the style chosen on the
				// form does not affect this layout.
				PrintGrid30(hdc, xPage, yPage);

				// The traces start at x 1 and are spread over almost the full width.
				xStart=1;
				yLijn=yPage/28;

				SetTextColor(hdc, 00);


				TextOut(hdc, 100, yPage*25/34, MonForm1.PatientName.Trim()+" "+MonForm1.PatientFirstName.Trim()+"  "+MonForm1.PatientBirthDate +"  "+MonForm1.PatientDossier, (MonForm1.PatientName.Trim().Length+MonForm1.PatientFirstName.Trim().Length+MonForm1.PatientBirthDate.Trim().Length+MonForm1.PatientDossier.Trim().Length+5));

				int a=MonFuncties.FrequentieBepalen();
				if (a==0){a=72;}
				if(a>100 || a<60)
				{TextOut(hdc, 100, yPage*26/34, "Freq "+a.ToString()+" * ", 8+a.ToString().Length);}
				else
				{TextOut(hdc, 100, yPage*26/34, "Freq "+a.ToString(), 5+a.ToString().Length);}




				double hoek=0;
				string s="";
				if(MonForm1.AIP[0]>10)
				{
					int dx=MonFuncties.WaardeVoorAs(1,MonForm1.AIP[0],MonForm1.AIP[1]);
					hoek = Math.Atan2(MonFuncties.WaardeVoorAs(6,MonForm1.AIP[0],MonForm1.AIP[1]), dx)*57.0;
					MonForm1.Paxis=hoek;
					s="P "+hoek.ToString("###")+"°";
					if(hoek<-30 || hoek >90){s+=" * ";}
				}

				int dx1=MonFuncties.WaardeVoorAs(1,MonForm1.AIP[2],MonForm1.AIP[3]);
				hoek = Math.Atan2(MonFuncties.WaardeVoorAs(6,MonForm1.AIP[2],MonForm1.AIP[3]), dx1)*57.0;
				MonForm1.QRSaxis=hoek;
				string s0="  QRS "+hoek.ToString("###")+"°";
				if(hoek<-30 || hoek >90){s0+=" * ";}

				int dx2=MonFuncties.WaardeVoorAs(1,MonForm1.AIP[4],MonForm1.AIP[5]);
				hoek = Math.Atan2(MonFuncties.WaardeVoorAs(6,MonForm1.AIP[4],MonForm1.AIP[5]), dx2)*57.0;
				MonForm1.Taxis=hoek;
				string s1="  T "+hoek.ToString("###")+"°";
				if(hoek<-30 || hoek >90){s1+=" * ";}

				TextOut(hdc, 100, yPage*27/34, "Axe "+s+s0+s1, 4+s.Length+s0.Length+s1.Length);





				tam=0;
				if(MonForm1.AIP[0]>10)
				{
					tam=(MonForm1.AIP[2]-MonForm1.AIP[0])*10/3;
					MonForm1.PQtime=tam;
					s="PQ "+tam.ToString()+" msec";
					if(tam< 120 || tam>200){s+=" *";}
					TextOut(hdc, 100, yPage*28/34, s, s.Length);
				}

				tam=(MonForm1.AIP[3]-MonForm1.AIP[2])*10/3;
				MonForm1.QRStime=tam;
				s="QRS "+tam.ToString()+" msec";
				if(tam>115){s+=" *";}
				TextOut(hdc, 100, yPage*29/34, s, s.Length);
			

				tam=(MonForm1.AIP[5]-MonForm1.AIP[2])*10/3;
				MonForm1.QTtime=tam;
				s="QT "+tam.ToString()+" msec";
				if(tam>440 || tam< 320){s+=" *";}
				TextOut(hdc, 100, yPage*30/34, s, s.Length);
			

				double dFreq=60.0/a;
				double dQTc=tam/Math.Sqrt(dFreq);

				s="QTc "+dQTc.ToString("###")+" msec";
				if(dQTc>460){s+=" * ";}

				MonForm1.QTcTime=dQTc;

				TextOut(hdc, 100, yPage*31/34, s, s.Length);
			

				int x1=xPage*2/5;
				TextOut(hdc, x1, yPage*26/34, MonForm1.SG9, MonForm1.SG9.Length);
				TextOut(hdc, x1, yPage*27/34, MonForm1.SG10, MonForm1.SG10.Length);
				TextOut(hdc, x1, yPage*28/34, MonForm1.SG11, MonForm1.SG11.Length);
				TextOut(hdc, x1, yPage*29/34, MonForm1.SG12, MonForm1.SG12.Length);
				TextOut(hdc, x1, yPage*30/34, MonForm1.SG13, MonForm1.SG13.Length);
				TextOut(hdc, x1, yPage*31/34, MonForm1.SG14, MonForm1.SG14.Length);


				// Here the filter description is appended to the scale text instead of replacing
				// it.
				s="H 8.3 mm/sec V 10mV/mm ";
				if(MonForm1.GlobalFilter==0 && MonForm1.GlobalDriftFilter==0){s+=MonForm1.StrNoFilter;}
				if(MonForm1.GlobalFilter==1 && MonForm1.GlobalDriftFilter==0){s+=MonForm1.StrFilter1;}
				if(MonForm1.GlobalFilter==1 && MonForm1.GlobalDriftFilter==1){s+=MonForm1.StrFilter2;}
				if(MonForm1.GlobalFilter==2 && MonForm1.GlobalDriftFilter==1){s+=MonForm1.StrFilter3;}

				TextOut(hdc, 100, yPage*33/34, s, s.Length);



				s=MonForm1.S750+" "+MonForm1.SG15;
				TextOut(hdc, x1, yPage*33/34, s, s.Length);

				s="WEB  http://www.sytatix.com";
				TextOut(hdc, xPage*38/50, yPage*35/36, s, s.Length);

				s=MonForm1.S755;
				TextOut(hdc, xPage*17/20, yPage*33/35, s, s.Length);




		
				int kleur=MonFuncties.intkleur(MonForm1.PrintSignalColor);

				IntPtr pen=CreatePen(PenStyles.PS_SOLID, MonForm1.PrintSignalThickness, kleur);
				IntPtr old=SelectObject(hdc, pen);

				x = xStart + 2*xPage/3360;
				int offset=MonFuncties.MeanBepalen(ref MonForm1.A1, i0+50,ef-50,2);
				yLijn=yPage*15/280;
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A1[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					// Samples are spaced xPage/9120 apart, so 8997 steps cover about 98.7 percent
					// of the width; with xPage 6600 the last x is 1 + 8997*6600/9120 = 6512.
					x = xStart + (i-i0)*xPage/(ef+120);
					LineTo(hdc, (int)x, yLijn+(MonForm1.A1[i]-offset)*yPage/channel);
				}

				yLijn=yPage*47/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A2, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A2[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/(ef+120);
					LineTo(hdc, (int)x, yLijn+(MonForm1.A2[i]-offset)*yPage/channel);
				}

				yLijn=yPage*79/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A3, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A3[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/(ef+120);
					LineTo(hdc, (int)x, yLijn+(MonForm1.A3[i]-offset)*yPage/channel);
				}

				yLijn=yPage*115/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A4, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A4[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/(ef+120);
					LineTo(hdc, (int)x, yLijn+(MonForm1.A4[i]-offset)*yPage/channel);
				}

				yLijn=yPage*147/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A5, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A5[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/(ef+120);
					LineTo(hdc, (int)x, yLijn+(MonForm1.A5[i]-offset)*yPage/channel);
				}

				yLijn=yPage*179/280;
				x = xStart + 2*xPage/3360;
				offset=MonFuncties.MeanBepalen(ref MonForm1.A6, i0+50,ef-50,2);
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A6[i0]-offset)*yPage/channel, IntPtr.Zero);
				for(i = i0+2; i < ef; i++)
				{
					x = xStart + (i-i0)*xPage/(ef+120);
					LineTo(hdc, (int)x, yLijn+(MonForm1.A6[i]-offset)*yPage/channel);
				}



				// The A14 strip, samples 1 to 4499, starts at mid page and covers about half the
				// width; its baseline is the last lead row (yLijn from the A6 trace) plus
				// yPage/20.
				x = xPage/2;
				MoveToEx(hdc, (int)x, yLijn+(MonForm1.A14[1])*yPage/channel+yPage/20, IntPtr.Zero);
				for(i = 2; i < 4500; i++)
				{
					x = xPage/2 + i*xPage/9120;
					LineTo(hdc, (int)x, yLijn+(MonForm1.A14[i])*yPage/channel+yPage/20);
				}




				TextOut(hdc, xPage/2-20, yPage/28, "I", 1);
				TextOut(hdc, xPage/2-20, yPage*4/28, "II", 2);
				TextOut(hdc, xPage/2-20, yPage*7/28, "III", 3);
				TextOut(hdc, xPage/2-20, yPage*11/28, "AVR", 3);
				TextOut(hdc, xPage/2-20, yPage*13/28, "AVL", 3);
				TextOut(hdc, xPage/2-20, yPage*16/28, "AVF", 3);
		
				SelectObject(hdc, old);
				DeleteObject(pen);
				VectorPrinten(hdc, xPage, yPage);


			}
			finally
			{
				f.ReleaseHdc(hdc);
			}
		}

		/// <summary>
		/// Draws the background grid for the ten second page in the grid colour and thickness; mode
		/// 1 stops the grid at about 146/200 of the height, mode 2 leaves the lower left quarter
		/// free. Style A draws no grid.
		/// </summary>
		private void PrintGrid(IntPtr hdc, int xPage, int yPage, int mode)
		{
			int i, j, x3, y3;

			int kleur=MonFuncties.intkleur(MonForm1.PrintGridColor);
			IntPtr pen=CreatePen(PenStyles.PS_SOLID, MonForm1.PrintGridThickness, kleur);
			IntPtr old=SelectObject(hdc, pen);

			int tam=1;

			// Style B draws full ruled lines on a 280 by 200 division of the page.
			if(this.GridRadioButtonB.Checked==true)
			{
				if(mode==1)
				{
					// 280 vertical lines, each a two-hundred-eightieth of the width apart, from
					// the top down to 145/200 of the height.
					for(i = 0; i < 280; i++)
					{
						x3=i*xPage/(280);
						MoveToEx(hdc, x3, 0, IntPtr.Zero);
						LineTo(hdc, x3, yPage*145/200);
					}

					// Horizontal lines for j 0 to 145, each yPage/200 apart and spanning the whole
					// width.
					for(j = 0; j < 146; j++)
					{
						y3=j*yPage/(200);
						MoveToEx(hdc, 0, y3, IntPtr.Zero);
						LineTo(hdc, xPage, y3);
					}
				}
				if(mode==2)
				{
					for(i = 0; i < 140; i++)
					{
						x3=i*xPage/(280);
						MoveToEx(hdc, x3, 0, IntPtr.Zero);
						LineTo(hdc, x3, yPage*120/(200));
					}
					for(i = 140; i < 280; i++)
					{
						x3=i*xPage/(280);
						MoveToEx(hdc, x3, 0, IntPtr.Zero);
						LineTo(hdc, x3, yPage);
					}

					for(j = 0; j < 120; j++)
					{
						y3=j*yPage/(200);
						MoveToEx(hdc, 0, y3, IntPtr.Zero);
						LineTo(hdc, xPage, y3);
					}
					for(j = 120; j < 200; j++)
					{
						y3=j*yPage/(200);
						MoveToEx(hdc, xPage/2, y3, IntPtr.Zero);
						LineTo(hdc, xPage, y3);
					}
				}
			


				SelectObject(hdc, old);
				DeleteObject(pen);

				// 0x00FFFFFF is white in GDI's 0x00BBGGRR colour layout; a 300 pixel wide white
				// line is drawn over the lower grid edge to clear a band for the text block.
				kleur=0x00FFFFFF;
				pen=CreatePen(PenStyles.PS_SOLID, 300, kleur);
				SelectObject(hdc, pen);

				try
				{
					if(mode==1)
					{
						MoveToEx(hdc, 0, ((yPage*146/200)), IntPtr.Zero);
						LineTo(hdc, xPage, (yPage*146/200));
					}
					if(mode==2)
					{
						MoveToEx(hdc, 0, ((yPage*233/400)), IntPtr.Zero);
						LineTo(hdc, xPage/2-152, (yPage*233/400));

						MoveToEx(hdc, xPage/2-154, yPage*120/200, IntPtr.Zero);
						LineTo(hdc, xPage/2-154, yPage);
					}
	
				}

				catch{}
			}

			// Styles C, D and E draw small crosses at the grid points instead of lines, skipping
			// rows below 146 in mode 1 and the lower left block in mode 2.
			if((this.GridRadioButtonC.Checked==true) ||(this.GridRadioButtonD.Checked==true) ||(this.GridRadioButtonE.Checked==true) )
			{
				for(i = 1; i < 280; i++)
				{
					for(j = 1; j < 200; j++)
					{
						if(!(mode==1 && j>146))
						{
							if(!(mode==2 && (j>110 && i<140)))
							{
								x3=i*xPage/(280);
								y3=j*yPage/(200);

								// Points on every fifth row and column get larger crosses with
								// half length 16*tam, tam being 1, 2 or 6 for C, D or E and
								// tripled on every tenth point; style D at i 10, j 20 gives 16*6 =
								// 96 pixels. Other points get 4 pixel crosses.
								if(i%5==0 && j%5==0)
								{
									tam=1;
									if(this.GridRadioButtonD.Checked){tam=2;}
									if(this.GridRadioButtonE.Checked){tam=6;}
									if(i%10==0 && j%10==0){tam*=3;}

									MoveToEx(hdc, x3, y3-(16*tam), IntPtr.Zero);
									LineTo(hdc, x3, y3+(16*tam));
									MoveToEx(hdc, x3-(16*tam), y3, IntPtr.Zero);
									LineTo(hdc, x3+(16*tam), y3);
								}
								else
								{
									MoveToEx(hdc, x3, y3-(4), IntPtr.Zero);
									LineTo(hdc, x3, y3+(4));
									MoveToEx(hdc, x3-(4), y3, IntPtr.Zero);
									LineTo(hdc, x3+(4), y3);
								}
							}
						}
					}
				}

				SelectObject(hdc, old);
				DeleteObject(pen);

				kleur=0x00FFFFFF;
				pen=CreatePen(PenStyles.PS_SOLID, 300, kleur);
				SelectObject(hdc, pen);
				try
				{
					if(mode==1)
					{
						MoveToEx(hdc, 0, ((yPage*146/200)), IntPtr.Zero);
						LineTo(hdc, xPage, (yPage*146/200));
					}
					if(mode==2)
					{
						MoveToEx(hdc, 0, ((yPage*233/(400))), IntPtr.Zero);
						LineTo(hdc, xPage/2-152, (yPage*233/(400)));

						MoveToEx(hdc, xPage/2-154, yPage*120/(200), IntPtr.Zero);
						LineTo(hdc, xPage/2-154, yPage);
					}
				}

				catch{}
			}
			SelectObject(hdc, old);
			DeleteObject(pen);
		}

		/// <summary>
		/// Coarse grid for the thirty second page: 60 columns by 42 rows in grid colour and
		/// thickness, with lines in the upper 32 rows and one extra line along the grid's lower
		/// edge on the right half.
		/// </summary>
		private void PrintGrid30(IntPtr hdc, int xPage, int yPage)
		{
			int i, j, x3, y3;

			int kleur=MonFuncties.intkleur(MonForm1.PrintGridColor);
			IntPtr pen=CreatePen(PenStyles.PS_SOLID, MonForm1.PrintGridThickness, kleur);
			IntPtr old=SelectObject(hdc, pen);

			for(i = 0; i < 60; i++)
			{
				x3=i*xPage/(60);
				MoveToEx(hdc, x3, 0, IntPtr.Zero);
				LineTo(hdc, x3, yPage*32/42);
			}
			for(j = 0; j < 32; j++)
			{
				y3=j*yPage/(42);
				MoveToEx(hdc, 0, y3, IntPtr.Zero);
				LineTo(hdc, xPage, y3);
			}

			x3=xPage/2;
			MoveToEx(hdc, x3, yPage*32/42, IntPtr.Zero);
			LineTo(hdc, xPage, yPage*32/42);
			

			SelectObject(hdc, old);
			DeleteObject(pen);

			// A 330 pixel wide white line centred at 92/126 of the height, across the left half,
			// clears a band above the text block.
			kleur=0x00FFFFFF;
			pen=CreatePen(PenStyles.PS_SOLID, 330, kleur);
			SelectObject(hdc, pen);
			try
			{
				MoveToEx(hdc, 0, ((yPage*92/126)), IntPtr.Zero);
				LineTo(hdc, xPage/2, (yPage*92/126));
			}

			catch{}

			SelectObject(hdc, old);
			DeleteObject(pen);
		}


		/// <summary>
		/// Condensed layout drawn with GDI+ rather than GDI: 30 rows, each showing one lead from
		/// two consecutive stored segments side by side, with patient text, a dotted grid and
		/// minute numbers.
		/// </summary>
		private void PrintCondens(object sender, System.Drawing.Printing.PrintPageEventArgs e, int lead)
		{
			int i, xPage, yPage;
			int Spacer;

			int [] tracebuffer= new int [9000];
			// Integer division: a divider of 10 gives 11520, and a sample of 1152 is then drawn
			// yPage/10 below its row; a divider of 0 throws DivideByZeroException.
			int VerticalDividingFactor=115200/MonForm1.GlobalVerticalDivider;

			//Label instellingen
			Graphics f = e.Graphics;
			Font newFont = new Font("Arial", 12);
			f.DrawString(@" Condens - 30 min / A4", newFont, Brushes.Black, 10,10);
			// Page bounds are in hundredths of an inch, which matches the default unit of a
			// printer Graphics, so these sizes can be used as drawing coordinates directly.
			xPage=e.PageSettings.Bounds.Width;
			yPage=e.PageSettings.Bounds.Height;
			f.DrawString(@"1 Minut / line - 1 sec/ div", newFont, Brushes.Black, xPage/2, yPage*35/36);
			f.DrawString(MonForm1.PatientName.Trim()+" "+MonForm1.PatientFirstName.Trim()+"  "+MonForm1.PatientBirthDate +"  "+MonForm1.PatientDossier, newFont, Brushes.Black, 10,yPage*31/34);
		

			int a=MonFuncties.FrequentieBepalen();
			if (a==0){a=72;}
			if(a>100 || a<60)
			{	f.DrawString("Freq "+a.ToString()+" * ", newFont, Brushes.Black, 10,yPage*32/34);}
			else
			{	f.DrawString("Freq "+a.ToString(), newFont, Brushes.Black, 10,yPage*32/34);}
			f.DrawString(MonForm1.SG15, newFont, Brushes.Black, 10,yPage*33/34);
			newFont.Dispose();
			newFont = new Font("Arial", 8);
			f.DrawString(@"WEB  http://www.sytatix.com", newFont, Brushes.Black, xPage*4/5,yPage*35/36);



			//Trace en grid
			PrintCondensGrid(f, xPage, yPage);
			Pen Penn1 = new Pen(MonFuncties.kleur(MonForm1.PrintSignalColor), 1);
			int j;
			int i1;

			float x2, x22;
			int count=0;

			Spacer=yPage/34;
			// Each of the 30 rows holds two segments, one minute. Spacer advances by yPage/34 even
			// when LoadMon fails, so a missing segment leaves a blank row instead of shifting the
			// later rows up.
			for(j=0;j<30;j++)
			{
				// Segment 2*j fills the left half of row j; the lead arrays are only read after
				// LoadMon returns 1, since it is the call that refills them.
				if(MonForm1.LoadMon(MonForm1.MonFileName,2*j)==1)
				{

					// The selected lead is copied into tracebuffer so the drawing loop below is
					// the same for every lead.
					switch(lead)
					{
						case 1:
							for(i=0;i<9000;i++)
							{tracebuffer[i]=MonForm1.A1[i];}
							break;
						case 2:
							for(i=0;i<9000;i++)
							{tracebuffer[i]=MonForm1.A2[i];}
							break;
						case 3:
							for(i=0;i<9000;i++)
							{tracebuffer[i]=MonForm1.A3[i];}
							break;
						case 4:
							for(i=0;i<9000;i++)
							{tracebuffer[i]=MonForm1.A4[i];}
							break;
						case 5:
							for(i=0;i<9000;i++)
							{tracebuffer[i]=MonForm1.A5[i];}
							break;
						case 6:
							for(i=0;i<9000;i++)
							{tracebuffer[i]=MonForm1.A6[i];}
							break;
					}

					// 9000 samples fill half the width, each step xPage/18000, computed in
					// integers before conversion to float.
					for (i1=1; i1<9000; i1++)
					{
						x2 = count + (i1-1) * xPage / 18000;
						x22 = count + i1 * xPage / 18000;
						f.DrawLine(Penn1, x2, Spacer+tracebuffer[i1-1]*yPage/VerticalDividingFactor, x22, Spacer+tracebuffer[i1]*yPage/VerticalDividingFactor);
					}

					if(MonForm1.LoadMon(MonForm1.MonFileName,2*j+1)==1)
					{
						// The right half: the same lead of the block just loaded.
						tracebuffer = new[] { tracebuffer, MonForm1.A1, MonForm1.A2, MonForm1.A3, MonForm1.A4, MonForm1.A5, MonForm1.A6 }[lead];
						// The right half starts at xPage/2 and uses the same step size, so both
						// halves of a row share one time scale.
						for (i1=9001; i1<18000; i1++)
						{
							x2 = count + xPage/2 + (i1-9001) * xPage / 18000;
							x22 = count + xPage/2 + (i1-9000) * xPage / 18000;
							f.DrawLine(Penn1, x2, Spacer+tracebuffer[i1-9001]*yPage/VerticalDividingFactor, x22, Spacer+tracebuffer[i1-9000]*yPage/VerticalDividingFactor);
						}
					}
				
					// Row numbers use the 8 point font and are only printed for rows whose first
					// segment loaded.
					f.DrawString((j+1).ToString(), newFont, Brushes.Black, 10,yPage/34*(j+1));
				}
				Spacer+=yPage/34;

			} 

			// One lead label is printed for the selected lead, placed at a quarter of the width.
			switch(lead)
			{
				case 1:
					f.DrawString("I", newFont, Brushes.Black, xPage/4-20, yPage/28);
					break;
				case 2:
					f.DrawString("II", newFont, Brushes.Black, xPage/4-20, yPage*4/28);
					break;
				case 3:
					f.DrawString("III", newFont, Brushes.Black, xPage/4-20, yPage*7/28);
					break;
				case 4:
					f.DrawString("AVR", newFont, Brushes.Black, xPage/4-20, yPage*11/28);
					break;
				case 5:
					f.DrawString("AVL", newFont, Brushes.Black, xPage/4-20, yPage*13/28);
					break;
				case 6:
					f.DrawString("AVF", newFont, Brushes.Black, xPage/4-20, yPage*16/28);
					break;
				case 7:
					f.DrawString("V1", newFont, Brushes.Black, xPage*3/4-20, yPage/28);
					break;
				case 8:
					f.DrawString("V2", newFont, Brushes.Black, xPage*3/4-20, yPage*4/28);
					break;
				case 9:
					f.DrawString("V3", newFont, Brushes.Black, xPage*3/4-20, yPage*7/28);
					break;
				case 10:
					f.DrawString("V4", newFont, Brushes.Black, xPage*3/4-20, yPage*10/28);
					break;
				case 11:
					f.DrawString("V5", newFont, Brushes.Black, xPage*3/4-20, yPage*13/28);
					break;
				case 12:
					f.DrawString("V6", newFont, Brushes.Black, xPage*3/4-20, yPage*16/28);
					break;
			}
	
			// Five black vertical lines divide the page into sixths down to 90 percent of the
			// height.
			Pen Penn = new Pen(Color.FromArgb(0,0,0), 1);
			f.DrawLine(Penn, xPage/6-1,0,xPage/6-1,yPage*90/100);
			f.DrawLine(Penn, xPage*2/6-1,0,xPage*2/6-1,yPage*90/100);

			f.DrawLine(Penn, xPage*3/6-1,0,xPage*3/6-1,yPage*90/100);
			f.DrawLine(Penn, xPage*4/6-1,0,xPage*4/6-1,yPage*90/100);
			f.DrawLine(Penn, xPage*5/6-1,0,xPage*5/6-1,yPage*90/100);
			Penn.Dispose();
			Penn1.Dispose();
			newFont.Dispose();
		}


		/// <summary>
		/// Repaints panel1 with a sketch of the current grid style, grid colour and thickness, and
		/// signal colour and thickness; it is called on Shown and after every setting change.
		/// </summary>
		private void DrawPreview(object sender, System.EventArgs e)
		{
			// Lets pending paint messages run first, since drawing done through CreateGraphics is
			// lost when the panel repaints.
			Application.DoEvents();
			int i, j;
			int x3, y3;

			label1.Text=MonForm1.PrintSignalThickness.ToString();
			label2.Text=MonForm1.PrintGridThickness.ToString();

			// The panel is cleared to its own back colour before each redraw, so the previous
			// preview does not show through.
			Graphics foreg = panel1.CreateGraphics();
			SolidBrush backb = new SolidBrush(panel1.BackColor);
			Rectangle backrect = new Rectangle(0, 0, 
				panel1.Width, panel1.Height);

			foreg.FillRectangle(backb, backrect);

			backb.Dispose();

			// The preview grid pen is one pixel wider than the stored grid thickness.
			Pen p = new Pen(MonFuncties.kleur(MonForm1.PrintGridColor), MonForm1.PrintGridThickness+1);

			if(this.GridRadioButtonB.Checked==true)
			{
				for( i = 0; i < 60; i++)
				{
					x3=i*panel1.Width/(60);
					foreg.DrawLine(p, x3, 0, x3, panel1.Height);
				}
				for(j = 0; j < 20; j++)
				{
					y3=j*panel1.Height/(20);
					foreg.DrawLine(p, 0, y3, panel1.Width, y3);
				}
			}
			// For styles C to E crosses are drawn on a 60 by 20 grid; the sizes follow the printed
			// grid, with tam 1, 3 or 7 doubled on every tenth point.
			if((this.GridRadioButtonC.Checked==true) ||(this.GridRadioButtonD.Checked==true) ||(this.GridRadioButtonE.Checked==true) )
			{
				for(i = 0; i < 60; i++)
				{
					for(j = 0; j < 20; j++)
					{
						x3=i*panel1.Width/(60);
						y3=j*panel1.Height/(20)+1;

						if(i%5==0 && j%5==0)
						{
							int tam=1;
							if(this.GridRadioButtonD.Checked){tam=3;}
							if(this.GridRadioButtonE.Checked){tam=7;}

							// At points on every tenth row and column, styles D and E also draw
							// full horizontal and vertical lines through the point.
							if(i%10==0 && j%10==0)
							{
								tam=tam*2;
								if(this.GridRadioButtonD.Checked||this.GridRadioButtonE.Checked)
								{
									foreg.DrawLine(p, 0, j*panel1.Height/(20)+1, panel1.Width,j*panel1.Height/(20)+1);
									foreg.DrawLine(p, i*panel1.Width/(60), 0, i*panel1.Width/(60), panel1.Height);
								}
							}

							foreg.DrawLine(p, x3, y3-(3*tam), x3, y3+(3*tam));
							foreg.DrawLine(p, x3-(3*tam), y3, x3+(3*tam), y3);
						}
						else
						{
							foreg.DrawLine(p, x3, y3-(float)(1), x3, y3+(float)(1));
							foreg.DrawLine(p, x3-(float)(1),y3,x3+(float)(1),y3);
						}
					}
				}
			}

			// Fixed 25-value table for the sample trace; values are scaled by Height/21, so 18 on
			// a 123 pixel panel lands at 18*123/21 = 105.
			int [] buffer= new int [25];
			buffer[ 0] =	18	;
			buffer[ 1] =	18	;
			buffer[ 2] =	18	;
			buffer[ 3] =	16	;
			buffer[ 4] =	16	;
			buffer[ 5] =	18	;
			buffer[ 6] =	18	;
			buffer[ 7] =	 4	;
				buffer[ 8] =	19	;
			buffer[ 9] =	18	;
			buffer[10] =	18	;
			buffer[11] =	16	;
			buffer[12] =	14	;
			buffer[13] =	14	;
			buffer[14] =	16	;
			buffer[15] =	18	;
			buffer[16] =	18	;
			buffer[17] =	18	;
			buffer[18] =	18	;
			buffer[19] =	18	;
			buffer[20] =	18	;
			buffer[21] =	18	;
			buffer[22] =	18	;
			buffer[23] =	18	;
			buffer[24] =	18	;

			p.Dispose();
			p = new Pen(MonFuncties.kleur(MonForm1.PrintSignalColor), MonForm1.PrintSignalThickness);
			// The table is drawn across the left half, each step a forty-eighth of the width.
			for(i = 1; i < 25; i++)
			{
				foreg.DrawLine(p, (i-1)*panel1.Width/(48), (buffer[i-1])*panel1.Height/(21), (i)*panel1.Width/(48), (buffer[i])*panel1.Height/(21));
			}
			// The same table is drawn again from x 24/48 to 48/48 of the width.
			for(i = 1; i < 25; i++)
			{
				foreg.DrawLine(p, (i+23)*panel1.Width/(48), (buffer[i-1])*panel1.Height/(21), (i+24)*panel1.Width/(48), (buffer[i])*panel1.Height/(21));
			}







			p.Dispose();
			foreg.Dispose();
			StartButton.Focus();
		}


		/// <summary>
		/// Draws an axis cross near the lower right of the page and two loops from lead A1 as x and
		/// lead A6 as y: red for samples AIP[2] to AIP[3] and blue for AIP[4] to AIP[5].
		/// </summary>
		private void VectorPrinten(IntPtr hdc, int xPage, int yPage)
		{
			Font newFont = new Font("Arial", 8);
			int j;

			// The cross is centred at 7/8 of the width and 17/20 of the height with arms of
			// yPage/12; the left arm is 10 pixels shorter.
			int VanX=xPage*7/8;
			int VanY=yPage*17/20;
			int tam=yPage/12;



			int kleur=0;
			IntPtr pen=CreatePen(PenStyles.PS_SOLID, 1, kleur);
			IntPtr old=SelectObject(hdc, pen);

			MoveToEx(hdc, VanX-tam+10, VanY, IntPtr.Zero);
			LineTo(hdc, VanX+tam, VanY);

			MoveToEx(hdc, VanX, VanY-tam, IntPtr.Zero);
			LineTo(hdc, VanX, VanY+tam);

			TextOut(hdc, VanX, VanY+tam-20, "AVF", 3);
			TextOut(hdc, VanX+tam-10, VanY, "I", 1);

			// In GDI's 0x00BBGGRR colour layout 255 is red; each pen is released and deleted
			// before the next is made.
			kleur=255;
			SelectObject(hdc, old);
			DeleteObject(pen);
			 pen=CreatePen(PenStyles.PS_SOLID, 2, kleur);
			SelectObject(hdc, pen);

			MoveToEx(hdc, VanX, VanY, IntPtr.Zero);
			// Points are differences from the first sample of the interval times 4/3, subtracted
			// the other way round: if A1 drops from 100 to 40 the point moves 60*4/3 = 80 pixels
			// to the right.
			LineTo(hdc, VanX + (MonForm1.A1[MonForm1.AIP[2]]-MonForm1.A1[MonForm1.AIP[3]])*4/3, VanY + (MonForm1.A6[MonForm1.AIP[2]]-MonForm1.A6[MonForm1.AIP[3]])*4/3);
			for(j = MonForm1.AIP[2]; j < MonForm1.AIP[3]; j++)
			{
				LineTo(hdc, VanX+ (MonForm1.A1[MonForm1.AIP[2]]-MonForm1.A1[j])*4/3, VanY+ (MonForm1.A6[MonForm1.AIP[2]]-MonForm1.A6[j])*4/3);
			}



			// 16711680 is 0xFF0000, which GDI reads as blue.
			kleur=16711680;
			SelectObject(hdc, old);
			DeleteObject(pen);
			pen=CreatePen(PenStyles.PS_SOLID, 2, kleur);
			SelectObject(hdc, pen);

			MoveToEx(hdc, VanX, VanY, IntPtr.Zero);
			LineTo(hdc, VanX + (MonForm1.A1[MonForm1.AIP[4]]-MonForm1.A1[MonForm1.AIP[5]])*4/3, VanY + (MonForm1.A6[MonForm1.AIP[4]]-MonForm1.A6[MonForm1.AIP[5]])*4/3);
			for(j = MonForm1.AIP[4]; j < MonForm1.AIP[5]; j++)
			{
				LineTo(hdc, VanX + (MonForm1.A1[MonForm1.AIP[4]]-MonForm1.A1[j])*4/3, VanY + (MonForm1.A6[MonForm1.AIP[4]]-MonForm1.A6[j])*4/3);
			}


			SelectObject(hdc, old);
			DeleteObject(pen);
		}

		/// <summary>
		/// Prints small vertical ticks at every tenth point of a 600 by 1200 division: i 1, 11, ...
		/// 591 and j 1, 11, ... 1071, so 60 columns by 108 rows above 1080/1200 of the height.
		/// </summary>
		private void PrintCondensGrid(Graphics g, int xPage, int yPage)
		{
			int i, j, x3, y3;

			Pen p = new Pen(MonFuncties.kleur(MonForm1.PrintGridColor), 1);

			for(i = 1; i < 600; i++)
			{
				for(j = 1; j < 1200; j++)
				{
					if(!(j>1080))
					{
						x3=i*xPage/(600);
						y3=j*yPage/(1200);
						// With xPage 827 the column for i 11 lies at 11*827/600 = 15.
						if((i-1)%10==0 && (j-1)%10==0)
						{
							g.DrawLine(p, x3, y3-1, x3, y3+1);
						}
					}
				}
			}




			p.Dispose();
		}



		/// <summary>
		/// The grid colour is stored as R&lt;&lt;16 plus G&lt;&lt;8 plus B, for example 255, 128, 0
		/// gives 0xFF8000; Cancel keeps the old value.
		/// </summary>
		private void GridButton_Click(object sender, System.EventArgs e)
		{

			colorDialog1.Color=Color.FromArgb(MonForm1.PrintGridColor);
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				byte r=colorDialog1.Color.R;
				int  g=colorDialog1.Color.G;
				int  b=colorDialog1.Color.B;

				MonForm1.PrintGridColor=(r<<16)+(g<<8)+b;
			}

			// Runs whether or not the dialog returned OK, and the preview is always redrawn.
			MonForm1.PrintGridColor=Math.Abs(MonForm1.PrintGridColor);
			DrawPreview(sender, e);
		}

		/// <summary>
		/// Reverses the scroll bar value into a thickness of 1 to 19, so moving the thumb up makes
		/// the line thicker, then stores it and redraws the preview.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			label1.Text=(20-vScrollBar1.Value).ToString();
			MonForm1.PrintSignalThickness=int.Parse(label1.Text);
			DrawPreview(sender, e);

		}
		private void vScrollBar2_ValueChanged(object sender, System.EventArgs e)
		{
			label2.Text=(20-vScrollBar2.Value).ToString();
			MonForm1.PrintGridThickness=int.Parse(label2.Text);
			DrawPreview(sender, e);

		}
		/// <summary>
		/// Same colour packing as the grid button, stored in the signal colour.
		/// </summary>
		private void SignalButton_Click(object sender, System.EventArgs e)
		{

			colorDialog1.Color=Color.FromArgb(MonForm1.PrintSignalColor);
			if(colorDialog1.ShowDialog()==DialogResult.OK)
			{
				byte r=colorDialog1.Color.R;
				int  g=colorDialog1.Color.G;
				int  b=colorDialog1.Color.B;

				MonForm1.PrintSignalColor=(r<<16)+(g<<8)+b;
			}

			MonForm1.PrintSignalColor=Math.Abs(MonForm1.PrintSignalColor);
			DrawPreview(sender, e);
		}

		/// <summary>
		/// Acts only when this button becomes checked; unchecking the other styles fires their
		/// handlers with Checked false, and those return without doing anything.
		/// </summary>
		private void GridRadioButtonA_CheckedChanged(object sender, System.EventArgs e)
		{
			// The style numbers 0 to 4 for A to E are the values the constructor reads back.
			if(GridRadioButtonA.Checked==true)
			{
				MonForm1.PrintGridStyle=0;
				GridRadioButtonB.Checked=false;
				GridRadioButtonC.Checked=false;
				GridRadioButtonD.Checked=false;
				GridRadioButtonE.Checked=false;
				DrawPreview(sender, e);
			}
		}

		private void GridRadioButtonB_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GridRadioButtonB.Checked==true)
			{
				MonForm1.PrintGridStyle=1;
				GridRadioButtonA.Checked=false;
				GridRadioButtonC.Checked=false;
				GridRadioButtonD.Checked=false;
				GridRadioButtonE.Checked=false;
				DrawPreview(sender, e);
			}
		}

		private void GridRadioButtonC_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GridRadioButtonC.Checked==true)
			{
				MonForm1.PrintGridStyle=2;
				GridRadioButtonA.Checked=false;
				GridRadioButtonB.Checked=false;
				GridRadioButtonD.Checked=false;
				GridRadioButtonE.Checked=false;
				DrawPreview(sender, e);
			}
		}

		private void GridRadioButtonD_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GridRadioButtonD.Checked==true)
			{
				MonForm1.PrintGridStyle=3;
				GridRadioButtonA.Checked=false;
				GridRadioButtonB.Checked=false;
				GridRadioButtonC.Checked=false;
				GridRadioButtonE.Checked=false;
				DrawPreview(sender, e);
			}
		}

		private void GridRadioButtonE_CheckedChanged(object sender, System.EventArgs e)
		{
			if(GridRadioButtonE.Checked==true)
			{
				MonForm1.PrintGridStyle=4;
				GridRadioButtonA.Checked=false;
				GridRadioButtonB.Checked=false;
				GridRadioButtonC.Checked=false;
				GridRadioButtonD.Checked=false;
				DrawPreview(sender, e);
			}
		}

		private void listBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Resolves the chosen paper source on a new document for the selected printer; PrintReport
		/// repeats the same lookup on the document it actually prints.
		/// </summary>
		private void PaperComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string PrinterNaam=listBox1.Items[listBox1.SelectedIndex].ToString();
			PrintDocument printdocument1 = new PrintDocument();
			printdocument1.PrinterSettings.PrinterName = PrinterNaam;

			int kassete=this.PaperComboBox.SelectedIndex;
			if(PaperComboBox.SelectedIndex!=-1)
			{printdocument1.DefaultPageSettings.PaperSource=printdocument1.PrinterSettings.PaperSources[kassete];}
		}

		/// <summary>
		/// Lists the selected printer's paper sources in PaperSources order, which keeps a combo
		/// index valid as an index into PaperSources in PrintReport.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.PaperComboBox.Visible=true;
			this.PaperComboBox.Items.Clear();
			if(MonForm1.TAAL==1)
			{this.PaperComboBox.Text="Papier bron";}
			else
			{this.PaperComboBox.Text="Paper source";}

			string PrinterNaam=listBox1.Items[listBox1.SelectedIndex].ToString();
			PrintDocument printdocument1 = new PrintDocument();
			printdocument1.PrinterSettings.PrinterName = PrinterNaam;

			// The PaperSource objects themselves are added, so the list shows their ToString text.
			foreach(PaperSource pk1 in printdocument1.PrinterSettings.PaperSources)
			{
				this.PaperComboBox.Items.Add(pk1);
			}

		}

		/// <summary>
		/// Shows the print dialog and, on OK, adds the selected printer's paper sources to
		/// listBox1.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(printDialog1.ShowDialog()==DialogResult.OK)
			{
				string PrinterNaam=listBox1.Items[listBox1.SelectedIndex].ToString();
				PrintDocument printdocument1 = new PrintDocument();
				printdocument1.PrinterSettings.PrinterName = PrinterNaam;
				foreach(PaperSource pk1 in printdocument1.PrinterSettings.PaperSources)
				{
					listBox1.Items.Add(pk1);
				}
			}
		}

		/// <summary>
		/// Only the ten second layout reads the grid style, so its style controls are shown only
		/// while that option is checked.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioButton1.Checked)
			{
				GridStyleButton.Visible=true;
				groupBox2.Visible=true;
			}

		}

		/// <summary>
		/// The thirty second and condensed layouts draw their own fixed grids, so the style
		/// controls are hidden for them.
		/// </summary>
		private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioButton3.Checked)
			{
				GridStyleButton.Visible=false;
				groupBox2.Visible=false;
			}
		}

		private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioButton5.Checked)
			{
				GridStyleButton.Visible=false;
				groupBox2.Visible=false;
			}
		}
	}
}
