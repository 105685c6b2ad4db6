namespace Mon
{
  partial class MonSimRecordForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonSimRecordForm));
      this.QuitButton = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.PauseCheckBox = new System.Windows.Forms.CheckBox();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.RRDTextBox = new System.Windows.Forms.TextBox();
      this.RRSTextBox = new System.Windows.Forms.TextBox();
      this.LoadTextBox = new System.Windows.Forms.TextBox();
      this.StartButton = new System.Windows.Forms.Button();
      this.FreqLabel = new System.Windows.Forms.Label();
      this.NewTimeLabel = new System.Windows.Forms.Label();
      this.TCgroupBox = new System.Windows.Forms.GroupBox();
      this.TCbutton7 = new System.Windows.Forms.Button();
      this.TCbutton6 = new System.Windows.Forms.Button();
      this.TCbutton5 = new System.Windows.Forms.Button();
      this.TCbutton4 = new System.Windows.Forms.Button();
      this.TCbutton3 = new System.Windows.Forms.Button();
      this.TCbutton2 = new System.Windows.Forms.Button();
      this.TCbutton1 = new System.Windows.Forms.Button();
      this.StatusLabel = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.PosButton5 = new System.Windows.Forms.Button();
      this.PosButton4 = new System.Windows.Forms.Button();
      this.PosButton3 = new System.Windows.Forms.Button();
      this.PosButton2 = new System.Windows.Forms.Button();
      this.PosButton1 = new System.Windows.Forms.Button();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.BipCheckBox = new System.Windows.Forms.CheckBox();
      this.SimulationLabel = new System.Windows.Forms.Label();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.TCgroupBox.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // QuitButton
      // 
      this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
      this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
      this.QuitButton.Location = new System.Drawing.Point(1007, 5);
      this.QuitButton.Margin = new System.Windows.Forms.Padding(4);
      this.QuitButton.Name = "QuitButton";
      this.QuitButton.Size = new System.Drawing.Size(70, 51);
      this.QuitButton.TabIndex = 0;
      this.QuitButton.Text = "Quit";
      this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.QuitButton.UseVisualStyleBackColor = true;
      this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
      // 
      // PauseCheckBox
      // 
      this.PauseCheckBox.AutoSize = true;
      this.PauseCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.PauseCheckBox.Location = new System.Drawing.Point(158, 14);
      this.PauseCheckBox.Name = "PauseCheckBox";
      this.PauseCheckBox.Size = new System.Drawing.Size(90, 29);
      this.PauseCheckBox.TabIndex = 5;
      this.PauseCheckBox.Text = "&Pause";
      this.PauseCheckBox.UseVisualStyleBackColor = true;
      // 
      // splitContainer1
      // 
      this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.splitContainer1.Location = new System.Drawing.Point(42, 84);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
      this.splitContainer1.Panel1.Controls.Add(this.label11);
      this.splitContainer1.Panel1.Controls.Add(this.label10);
      this.splitContainer1.Panel1.Controls.Add(this.label9);
      this.splitContainer1.Panel1.Controls.Add(this.label8);
      this.splitContainer1.Panel1.Controls.Add(this.label7);
      this.splitContainer1.Panel1.Controls.Add(this.label6);
      this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Window;
      this.splitContainer1.Panel2.Controls.Add(this.label5);
      this.splitContainer1.Panel2.Controls.Add(this.label4);
      this.splitContainer1.Panel2.Controls.Add(this.label3);
      this.splitContainer1.Panel2.Controls.Add(this.RRDTextBox);
      this.splitContainer1.Panel2.Controls.Add(this.RRSTextBox);
      this.splitContainer1.Panel2.Controls.Add(this.LoadTextBox);
      this.splitContainer1.Size = new System.Drawing.Size(453, 315);
      this.splitContainer1.SplitterDistance = 201;
      this.splitContainer1.TabIndex = 7;
      this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(155, 166);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(34, 17);
      this.label11.TabIndex = 5;
      this.label11.Text = "AVF";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(155, 139);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(34, 17);
      this.label10.TabIndex = 4;
      this.label10.Text = "AVL";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(155, 113);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(36, 17);
      this.label9.TabIndex = 3;
      this.label9.Text = "AVR";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(155, 87);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(17, 17);
      this.label8.TabIndex = 2;
      this.label8.Text = "III";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(155, 55);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(14, 17);
      this.label7.TabIndex = 1;
      this.label7.Text = "II";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.Location = new System.Drawing.Point(154, 20);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(11, 17);
      this.label6.TabIndex = 0;
      this.label6.Text = "I";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(12, 193);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(55, 20);
      this.label5.TabIndex = 6;
      this.label5.Text = "RR D";
      this.label5.Visible = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(16, 146);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(53, 20);
      this.label4.TabIndex = 5;
      this.label4.Text = "RR S";
      this.label4.Visible = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(12, 106);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(84, 20);
      this.label3.TabIndex = 4;
      this.label3.Text = "Watt/sec";
      this.label3.Visible = false;
      // 
      // RRDTextBox
      // 
      this.RRDTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RRDTextBox.Location = new System.Drawing.Point(119, 193);
      this.RRDTextBox.Name = "RRDTextBox";
      this.RRDTextBox.Size = new System.Drawing.Size(100, 27);
      this.RRDTextBox.TabIndex = 2;
      this.RRDTextBox.Visible = false;
      // 
      // RRSTextBox
      // 
      this.RRSTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RRSTextBox.Location = new System.Drawing.Point(119, 139);
      this.RRSTextBox.Name = "RRSTextBox";
      this.RRSTextBox.Size = new System.Drawing.Size(100, 27);
      this.RRSTextBox.TabIndex = 1;
      this.RRSTextBox.Visible = false;
      // 
      // LoadTextBox
      // 
      this.LoadTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.LoadTextBox.Location = new System.Drawing.Point(119, 103);
      this.LoadTextBox.Name = "LoadTextBox";
      this.LoadTextBox.Size = new System.Drawing.Size(100, 27);
      this.LoadTextBox.TabIndex = 0;
      this.LoadTextBox.Visible = false;
      // 
      // StartButton
      // 
      this.StartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.StartButton.Location = new System.Drawing.Point(12, 8);
      this.StartButton.Name = "StartButton";
      this.StartButton.Size = new System.Drawing.Size(123, 41);
      this.StartButton.TabIndex = 8;
      this.StartButton.Text = "&Start";
      this.StartButton.UseVisualStyleBackColor = true;
      this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
      // 
      // FreqLabel
      // 
      this.FreqLabel.AutoSize = true;
      this.FreqLabel.BackColor = System.Drawing.SystemColors.Window;
      this.FreqLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FreqLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
      this.FreqLabel.Location = new System.Drawing.Point(318, 19);
      this.FreqLabel.Name = "FreqLabel";
      this.FreqLabel.Size = new System.Drawing.Size(27, 25);
      this.FreqLabel.TabIndex = 11;
      this.FreqLabel.Text = "...";
      // 
      // NewTimeLabel
      // 
      this.NewTimeLabel.AutoSize = true;
      this.NewTimeLabel.BackColor = System.Drawing.SystemColors.Window;
      this.NewTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.NewTimeLabel.ForeColor = System.Drawing.Color.LimeGreen;
      this.NewTimeLabel.Location = new System.Drawing.Point(289, 53);
      this.NewTimeLabel.Name = "NewTimeLabel";
      this.NewTimeLabel.Size = new System.Drawing.Size(101, 25);
      this.NewTimeLabel.TabIndex = 15;
      this.NewTimeLabel.Text = "Time/sec";
      // 
      // TCgroupBox
      // 
      this.TCgroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.TCgroupBox.Controls.Add(this.TCbutton7);
      this.TCgroupBox.Controls.Add(this.TCbutton6);
      this.TCgroupBox.Controls.Add(this.TCbutton5);
      this.TCgroupBox.Controls.Add(this.TCbutton4);
      this.TCgroupBox.Controls.Add(this.TCbutton3);
      this.TCgroupBox.Controls.Add(this.TCbutton2);
      this.TCgroupBox.Controls.Add(this.TCbutton1);
      this.TCgroupBox.Location = new System.Drawing.Point(688, 5);
      this.TCgroupBox.Name = "TCgroupBox";
      this.TCgroupBox.Size = new System.Drawing.Size(168, 51);
      this.TCgroupBox.TabIndex = 29;
      this.TCgroupBox.TabStop = false;
      this.TCgroupBox.Text = "Time constant 0.6 sec";
      // 
      // TCbutton7
      // 
      this.TCbutton7.Location = new System.Drawing.Point(127, 14);
      this.TCbutton7.Margin = new System.Windows.Forms.Padding(4);
      this.TCbutton7.Name = "TCbutton7";
      this.TCbutton7.Size = new System.Drawing.Size(22, 24);
      this.TCbutton7.TabIndex = 38;
      this.TCbutton7.UseVisualStyleBackColor = true;
      this.TCbutton7.Click += new System.EventHandler(this.TCbutton7_Click);
      // 
      // TCbutton6
      // 
      this.TCbutton6.Location = new System.Drawing.Point(107, 14);
      this.TCbutton6.Margin = new System.Windows.Forms.Padding(4);
      this.TCbutton6.Name = "TCbutton6";
      this.TCbutton6.Size = new System.Drawing.Size(22, 24);
      this.TCbutton6.TabIndex = 37;
      this.TCbutton6.UseVisualStyleBackColor = true;
      this.TCbutton6.Click += new System.EventHandler(this.TCbutton6_Click);
      // 
      // TCbutton5
      // 
      this.TCbutton5.Location = new System.Drawing.Point(87, 14);
      this.TCbutton5.Margin = new System.Windows.Forms.Padding(4);
      this.TCbutton5.Name = "TCbutton5";
      this.TCbutton5.Size = new System.Drawing.Size(22, 24);
      this.TCbutton5.TabIndex = 36;
      this.TCbutton5.UseVisualStyleBackColor = true;
      this.TCbutton5.Click += new System.EventHandler(this.TCbutton5_Click);
      // 
      // TCbutton4
      // 
      this.TCbutton4.Location = new System.Drawing.Point(67, 14);
      this.TCbutton4.Margin = new System.Windows.Forms.Padding(4);
      this.TCbutton4.Name = "TCbutton4";
      this.TCbutton4.Size = new System.Drawing.Size(22, 24);
      this.TCbutton4.TabIndex = 35;
      this.TCbutton4.UseVisualStyleBackColor = true;
      this.TCbutton4.Click += new System.EventHandler(this.TCbutton4_Click);
      // 
      // TCbutton3
      // 
      this.TCbutton3.BackColor = System.Drawing.Color.Lime;
      this.TCbutton3.Location = new System.Drawing.Point(47, 14);
      this.TCbutton3.Margin = new System.Windows.Forms.Padding(4);
      this.TCbutton3.Name = "TCbutton3";
      this.TCbutton3.Size = new System.Drawing.Size(22, 24);
      this.TCbutton3.TabIndex = 34;
      this.TCbutton3.UseVisualStyleBackColor = false;
      this.TCbutton3.Click += new System.EventHandler(this.TCbutton3_Click);
      // 
      // TCbutton2
      // 
      this.TCbutton2.Location = new System.Drawing.Point(27, 14);
      this.TCbutton2.Margin = new System.Windows.Forms.Padding(4);
      this.TCbutton2.Name = "TCbutton2";
      this.TCbutton2.Size = new System.Drawing.Size(22, 24);
      this.TCbutton2.TabIndex = 33;
      this.TCbutton2.UseVisualStyleBackColor = true;
      this.TCbutton2.Click += new System.EventHandler(this.TCbutton2_Click);
      // 
      // TCbutton1
      // 
      this.TCbutton1.Location = new System.Drawing.Point(7, 14);
      this.TCbutton1.Margin = new System.Windows.Forms.Padding(4);
      this.TCbutton1.Name = "TCbutton1";
      this.TCbutton1.Size = new System.Drawing.Size(22, 24);
      this.TCbutton1.TabIndex = 32;
      this.TCbutton1.UseVisualStyleBackColor = true;
      this.TCbutton1.Click += new System.EventHandler(this.TCbutton1_Click);
      // 
      // StatusLabel
      // 
      this.StatusLabel.AutoSize = true;
      this.StatusLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.StatusLabel.Location = new System.Drawing.Point(55, 452);
      this.StatusLabel.Name = "StatusLabel";
      this.StatusLabel.Size = new System.Drawing.Size(81, 20);
      this.StatusLabel.TabIndex = 66;
      this.StatusLabel.Text = "5 div /sec";
      this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.PosButton5);
      this.groupBox1.Controls.Add(this.PosButton4);
      this.groupBox1.Controls.Add(this.PosButton3);
      this.groupBox1.Controls.Add(this.PosButton2);
      this.groupBox1.Controls.Add(this.PosButton1);
      this.groupBox1.Location = new System.Drawing.Point(392, 1);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(250, 55);
      this.groupBox1.TabIndex = 67;
      this.groupBox1.TabStop = false;
      // 
      // PosButton5
      // 
      this.PosButton5.Image = ((System.Drawing.Image)(resources.GetObject("PosButton5.Image")));
      this.PosButton5.Location = new System.Drawing.Point(200, 11);
      this.PosButton5.Margin = new System.Windows.Forms.Padding(0);
      this.PosButton5.Name = "PosButton5";
      this.PosButton5.Size = new System.Drawing.Size(48, 41);
      this.PosButton5.TabIndex = 37;
      this.PosButton5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.PosButton5.UseVisualStyleBackColor = true;
      this.PosButton5.Click += new System.EventHandler(this.PosButton5_Click);
      // 
      // PosButton4
      // 
      this.PosButton4.Image = ((System.Drawing.Image)(resources.GetObject("PosButton4.Image")));
      this.PosButton4.Location = new System.Drawing.Point(150, 11);
      this.PosButton4.Margin = new System.Windows.Forms.Padding(0);
      this.PosButton4.Name = "PosButton4";
      this.PosButton4.Size = new System.Drawing.Size(50, 41);
      this.PosButton4.TabIndex = 36;
      this.PosButton4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.PosButton4.UseVisualStyleBackColor = true;
      this.PosButton4.Click += new System.EventHandler(this.PosButton4_Click);
      // 
      // PosButton3
      // 
      this.PosButton3.Image = ((System.Drawing.Image)(resources.GetObject("PosButton3.Image")));
      this.PosButton3.Location = new System.Drawing.Point(102, 11);
      this.PosButton3.Margin = new System.Windows.Forms.Padding(0);
      this.PosButton3.Name = "PosButton3";
      this.PosButton3.Size = new System.Drawing.Size(48, 41);
      this.PosButton3.TabIndex = 35;
      this.PosButton3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.PosButton3.UseVisualStyleBackColor = true;
      this.PosButton3.Click += new System.EventHandler(this.PosButton3_Click);
      // 
      // PosButton2
      // 
      this.PosButton2.Image = ((System.Drawing.Image)(resources.GetObject("PosButton2.Image")));
      this.PosButton2.Location = new System.Drawing.Point(54, 11);
      this.PosButton2.Margin = new System.Windows.Forms.Padding(0);
      this.PosButton2.Name = "PosButton2";
      this.PosButton2.Size = new System.Drawing.Size(48, 41);
      this.PosButton2.TabIndex = 34;
      this.PosButton2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.PosButton2.UseVisualStyleBackColor = true;
      this.PosButton2.Click += new System.EventHandler(this.PosButton2_Click);
      // 
      // PosButton1
      // 
      this.PosButton1.BackColor = System.Drawing.SystemColors.Control;
      this.PosButton1.Image = ((System.Drawing.Image)(resources.GetObject("PosButton1.Image")));
      this.PosButton1.Location = new System.Drawing.Point(3, 11);
      this.PosButton1.Margin = new System.Windows.Forms.Padding(0);
      this.PosButton1.Name = "PosButton1";
      this.PosButton1.Size = new System.Drawing.Size(51, 41);
      this.PosButton1.TabIndex = 33;
      this.PosButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.PosButton1.UseVisualStyleBackColor = false;
      this.PosButton1.Click += new System.EventHandler(this.PosButton1_Click);
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // BipCheckBox
      // 
      this.BipCheckBox.AutoSize = true;
      this.BipCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.BipCheckBox.Location = new System.Drawing.Point(250, 15);
      this.BipCheckBox.Name = "BipCheckBox";
      this.BipCheckBox.Size = new System.Drawing.Size(62, 29);
      this.BipCheckBox.TabIndex = 68;
      this.BipCheckBox.Text = "&Bip";
      this.BipCheckBox.UseVisualStyleBackColor = true;
      this.BipCheckBox.CheckedChanged += new System.EventHandler(this.BipCheckBox_CheckedChanged);
      // 
      // SimulationLabel
      // 
      this.SimulationLabel.AutoSize = true;
      this.SimulationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 19.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.SimulationLabel.ForeColor = System.Drawing.Color.Red;
      this.SimulationLabel.Location = new System.Drawing.Point(450, 267);
      this.SimulationLabel.Name = "SimulationLabel";
      this.SimulationLabel.Size = new System.Drawing.Size(177, 39);
      this.SimulationLabel.TabIndex = 7;
      this.SimulationLabel.Text = "Simulation";
      // 
      // MonSimRecordForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(1274, 505);
      this.ControlBox = false;
      this.Controls.Add(this.SimulationLabel);
      this.Controls.Add(this.BipCheckBox);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.StatusLabel);
      this.Controls.Add(this.TCgroupBox);
      this.Controls.Add(this.NewTimeLabel);
      this.Controls.Add(this.StartButton);
      this.Controls.Add(this.FreqLabel);
      // Mono gives the split panels of a form that is not shown yet no size, and the constructor
      // places the rows from those sizes: the container joins on Load.
      this.Load += (s, e) => this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.PauseCheckBox);
      this.Controls.Add(this.QuitButton);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MonSimRecordForm";
      this.Text = "Record";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Shown += new System.EventHandler(this.MonSimRecordForm_Shown);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      this.TCgroupBox.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button QuitButton;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.CheckBox PauseCheckBox;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Button StartButton;
    private System.Windows.Forms.Label FreqLabel;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox RRDTextBox;
    private System.Windows.Forms.TextBox RRSTextBox;
    private System.Windows.Forms.TextBox LoadTextBox;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label NewTimeLabel;
    private System.Windows.Forms.GroupBox TCgroupBox;
    private System.Windows.Forms.Button TCbutton1;
    private System.Windows.Forms.Button TCbutton5;
    private System.Windows.Forms.Button TCbutton4;
    private System.Windows.Forms.Button TCbutton3;
    private System.Windows.Forms.Button TCbutton2;
    private System.Windows.Forms.Button TCbutton7;
    private System.Windows.Forms.Button TCbutton6;
    private System.Windows.Forms.Label StatusLabel;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button PosButton5;
    private System.Windows.Forms.Button PosButton4;
    private System.Windows.Forms.Button PosButton3;
    private System.Windows.Forms.Button PosButton2;
    private System.Windows.Forms.Button PosButton1;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.CheckBox BipCheckBox;
    private System.Windows.Forms.Label SimulationLabel;
  }
}
