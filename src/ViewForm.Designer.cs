using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon
{
	partial class ViewForm
	{
		private int Done;
		private int OverAllDimension = 2;
		private int GlobalOne;
		private int Previous;
		private int LeadSelection;
		private int ViewMode = 10;
		private int VecDrawed;
		private bool Saved;
		private bool DatumAdded;

		/// <summary>
		/// Creates the controls declared in ViewForm.cs and wires them to their handlers; the
		/// constructor places them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.colorDialog1 = new ColorDialog();
			this.toolTip1 = new ToolTip(this.components);
			this.timer1 = new Timer(this.components);
			this.splitContainer1 = new SplitContainer();
			this.QuitButton = new Button();
			this.CancelButton = new Button();
			this.LeadsButton = new Button();
			this.FiltersButton = new Button();
			this.PreviousButton = new Button();
			this.RefButton = new Button();
			this.PrintButton = new Button();
			this.PdfButton = new Button();
			this.ImageButton = new Button();
			this.ActionButton = new Button();
			this.PlusButton = new Button();
			this.MinButton = new Button();
			this.HideButton = new Button();
			this.Hide1 = new Button();
			this.hScrollBar1 = new HScrollBar();
			this.vScrollBar2 = new VScrollBar();
			this.vScrollBar3 = new VScrollBar();
			this.HeightCheckBox = new CheckBox();
			this.comboBox1 = new ComboBox();
			this.StatusLabel = new Label();
			this.NameBox = new TextBox();
			this.FirstNameBox = new TextBox();
			this.BirthBox = new TextBox();
			this.BirthDayBox = new TextBox();
			this.BirthMonthBox = new TextBox();
			this.BirthYearBox = new TextBox();
			this.IdBox = new TextBox();
			this.SexBox = new TextBox();
			this.textBox3 = new TextBox();
			this.FreqLabel = new Label();
			this.AxePLabel = new Label();
			this.AxeQRSLabel = new Label();
			this.AxeTLabel = new Label();
			this.PQLabel = new Label();
			this.QRSLabel = new Label();
			this.QTLabel = new Label();
			this.QTcLabel = new Label();
			this.listBox1 = new ListBox();
			this.listBox2 = new ListBox();
			this.ArrowLabel = new Label();
			this.ConclusionLabel = new Label();
			this.TtextBox1 = new TextBox();
			this.TtextBox2 = new TextBox();
			this.TtextBox3 = new TextBox();
			this.TtextBox4 = new TextBox();
			this.TtextBox5 = new TextBox();
			this.TtextBox6 = new TextBox();
			this.DrLabel = new Label();
			this.VecPanel = new Panel();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();

			this.QuitButton.Click += new EventHandler(this.QuitButton_Click);
			this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
			this.LeadsButton.MouseClick += new MouseEventHandler(this.LeadsButton_MouseClick);
			this.FiltersButton.Text = "Filter";
			this.FiltersButton.MouseClick += new MouseEventHandler(this.FiltersButton_MouseClick);
			this.PreviousButton.Click += new EventHandler(this.PreviousButton_Click);
			this.RefButton.Text = "Ref";
			this.RefButton.Click += new EventHandler(this.RefButton_Click);
			this.PrintButton.Text = "Print";
			this.PrintButton.Click += new EventHandler(this.PrintButton_Click);
			this.PdfButton.Text = "PDF";
			this.PdfButton.Click += new EventHandler(this.PdfButton_Click);
			this.ImageButton.Text = MonForm1.StrImage;
			this.ImageButton.Click += new EventHandler(this.ImageButton_Click);
			this.ActionButton.MouseClick += new MouseEventHandler(this.ActionButton_MouseClick);
			this.PlusButton.Text = "+";
			this.PlusButton.Click += new EventHandler(this.PlusButton_Click);
			this.MinButton.Text = "-";
			this.MinButton.Click += new EventHandler(this.MinButton_Click);
			this.HideButton.Text = ">|";
			this.HideButton.Click += new EventHandler(this.HideButton_Click);
			this.Hide1.Text = "<|";
			this.Hide1.Click += new EventHandler(this.Hide1_Click);
			this.hScrollBar1.ValueChanged += new EventHandler(this.hScrollBar1_ValueChanged);
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] { "I", "II", "III", "AVR", "AVL", "AVF" });
			this.comboBox1.SelectedIndex = 1;
			this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
			this.StatusLabel.AutoSize = true;

			// Panel1 holds the traces with the rate sensitivity, offset and height controls.
			this.vScrollBar2.Maximum = 100;
			this.vScrollBar2.LargeChange = 1;
			this.vScrollBar2.Height = 120;
			this.vScrollBar2.ValueChanged += new EventHandler(this.vScrollBar2_ValueChanged);
			this.vScrollBar3.Maximum = 8;
			this.vScrollBar3.LargeChange = 1;
			this.vScrollBar3.Value = 4;
			this.vScrollBar3.Height = 120;
			this.vScrollBar3.ValueChanged += new EventHandler(this.vScrollBar3_ValueChanged);
			this.HeightCheckBox.Text = "1/2";
			this.HeightCheckBox.AutoSize = true;
			this.HeightCheckBox.CheckedChanged += new EventHandler(this.HeightCheckBox_CheckedChanged);
			this.splitContainer1.Panel1.Controls.AddRange(new Control[] { this.vScrollBar2, this.vScrollBar3, this.HeightCheckBox });
			this.splitContainer1.Panel1.MouseDown += new MouseEventHandler(this.splitContainer1_Panel1_MouseDown);
			this.splitContainer1.Panel1.Paint += new PaintEventHandler(this.splitContainer1_Panel1_Paint);
			this.splitContainer1.SplitterMoved += new SplitterEventHandler(this.splitContainer1_SplitterMoved_1);

			// Panel2 holds the patient data, the measurements, the findings and the notes.
			this.BirthBox.Visible = false;
			this.textBox3.Visible = false;
			this.listBox2.Visible = false;
			foreach (Label l in new Label[] { this.FreqLabel, this.AxePLabel, this.AxeQRSLabel, this.AxeTLabel, this.PQLabel, this.QRSLabel, this.QTLabel, this.QTcLabel, this.ConclusionLabel })
				l.AutoSize = true;
			this.listBox1.Click += new EventHandler(this.listBox1_Click);
			this.ArrowLabel.Text = "=>";
			this.ArrowLabel.Width = 24;
			this.ArrowLabel.Click += new EventHandler(this.ArrowLabel_Click);
			this.TtextBox1.DoubleClick += new EventHandler(this.TtextBox1_DoubleClick);
			this.DrLabel.AutoSize = false;
			this.VecPanel.Click += new EventHandler(this.VecPanel_Click);
			this.splitContainer1.Panel2.Controls.AddRange(new Control[] {
				this.NameBox, this.FirstNameBox, this.BirthBox, this.BirthDayBox, this.BirthMonthBox, this.BirthYearBox, this.IdBox, this.SexBox,
				this.textBox3, this.FreqLabel, this.AxePLabel, this.AxeQRSLabel, this.AxeTLabel, this.PQLabel, this.QRSLabel, this.QTLabel,
				this.QTcLabel, this.listBox1, this.listBox2, this.ArrowLabel, this.ConclusionLabel, this.TtextBox1, this.TtextBox2,
				this.TtextBox3, this.TtextBox4, this.TtextBox5, this.TtextBox6, this.DrLabel, this.VecPanel });

			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.Controls.AddRange(new Control[] {
				this.hScrollBar1, this.LeadsButton, this.comboBox1, this.PlusButton, this.MinButton, this.PreviousButton, this.FiltersButton,
				this.RefButton, this.PrintButton, this.PdfButton, this.ImageButton, this.ActionButton, this.CancelButton, this.QuitButton,
				this.HideButton, this.Hide1, this.StatusLabel });
			// Mono gives the split panels of a form that is not shown yet no size, and the
			// constructor places the controls from those sizes: the container joins on Load.
			this.Load += (s, e) => this.Controls.Add(this.splitContainer1);
			this.ControlBox = false;
			this.WindowState = FormWindowState.Maximized;
			this.Shown += new EventHandler(this.ViewForm_Shown_1);
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
