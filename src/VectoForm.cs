/*
 * Shows a full-screen window that plots two recorded signals, MonForm1.A1 and A6, against each
 * other as loops over the sample ranges held in MonForm1.AIP. The constructor sizes the form and
 * centres a drawing panel. DrawVectors repaints everything when the form loads, when it is shown,
 * when the panel paints, when a check box toggles and when the gain scroll bar moves. Each pass
 * copies and filters 3000 samples, draws the axes, then adds only the layers whose check boxes are
 * set. The static gain Versterking and grid step Distance are read on every pass, so the scroll
 * bar handler has to set the gain before it redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;


namespace Mon 
{
    public class VectoForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The gain; each window sets it from its own scroll bar.
        /// </summary>
        public static int Versterking = 3 ;
        /// <summary>
        /// Sample step between dashed projection lines in the X-Y-Z layer; with 3, a range of 60
        /// samples gets 20 lines. It is static, so every instance shares it.
        /// </summary>
        public static int Distance = 3;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.Panel panel1; 
        private System.Windows.Forms.CheckBox PcheckBox;
        private System.Windows.Forms.CheckBox QRScheckBox;
        private System.Windows.Forms.CheckBox TcheckBox;
        private System.Windows.Forms.CheckBox XYZcheckBox;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;


#region constructor van dit form , aanroepen door het hoofd form
/*###################################################################################################*/
        public VectoForm()
        {
            InitializeComponent();

            Top = -80;
            Left = -20;
            Width = Screen.PrimaryScreen.WorkingArea.Width + 14;
            Height = Screen.PrimaryScreen.WorkingArea.Height + 22 ;
            BackColor = MonFuncties.kleur(MonForm1.FondColor);
            Color iconColor = MonFuncties.kleur(MonForm1.IconColor);
            PcheckBox.BackColor  = iconColor;
            QRScheckBox.BackColor = iconColor;
            TcheckBox.BackColor = iconColor;
            QuitButton.BackColor = iconColor;
            XYZcheckBox.BackColor = iconColor;
            label1.BackColor = iconColor;
            label2.BackColor = iconColor;

            // These override the designer's panel bounds so the panel spans the middle half of the
            // form's width; a 1294 px form gives a panel at x=323 that is 647 px wide. DrawVectors
            // reads the panel's size on each pass, so these values fix the drawing centre.
            panel1.Top = 65;
            panel1.Height = Height - 110;
            panel1.Left = Width / 4;
            panel1.Width = Width / 2;

            // MonForm1.S70 replaces the designer's text on both the tooltip and the button.
            toolTip1.SetToolTip(QuitButton, MonForm1.S70);  
            // The scroll bar runs 1..10 and the gain is 11 minus its value, so the designer's
            // start value 8 gives gain 3 and the top of the bar gives gain 10.
            label1.Text = (11 - vScrollBar1.Value).ToString();
            Versterking = 11 - vScrollBar1.Value;
            QuitButton.Text = MonForm1.S70;
            // The panel is drawn whenever it paints, so the loops stand once the window is shown.
            panel1.Paint += new PaintEventHandler(DrawVectors);
        }
#endregion
#region Buttons from dit form; all execpt close the form 
/*###################################################################################################*/
        private void QuitButton_Click(object sender, EventArgs e)
        {
            // ControlBox is off in the designer, so the title bar has no close box and this button
            // closes the form.
            Close();
        }
 
#endregion


#region Events bij de entree in de form
/*###################################################################################################*/
        private void VectoForm_Shown(object sender, EventArgs e)
        {
            // Together with the Load and Paint hooks, this runs DrawVectors several times while
            // the form opens; each pass clears the panel first, so a repeat only redraws.
            DrawVectors(sender, e);
        }
#endregion 
        /// <summary>
        /// Draws straight onto the panel with CreateGraphics, also on each paint of the panel. Every
        /// setting change clears the panel and redraws all layers in order: axes, X-Y-Z traces,
        /// then P, QRS and T.
        /// </summary>
        private void DrawVectors(object sender, EventArgs e)
        {
            Int32 gi, gg, centerX, centerY, d, f;
            Int32[] AA6 = new Int32[3000];
            Int32[] AA1 = new Int32[3000];

            Point po = new Point();
            Point pn = new Point();
            //
            pn.X = 0;
            pn.Y = 0;
            // These are element copies, and Filteren gets the local arrays by ref, so MonForm1.A1
            // and A6 are not passed to it. Both source arrays need at least 3000 entries.
            for (gi = 0; gi < 3000; gi++) AA1[gi] = MonForm1.A1[gi];
            for (gi = 0; gi < 3000; gi++) AA6[gi] = MonForm1.A6[gi];
            MonFuncties.Filteren(ref AA1, 1, 0, 3000);
            MonFuncties.Filteren(ref AA6, 1, 0, 3000);


            // A Graphics from CreateGraphics draws only until the panel is next repainted; each
            // layer takes a fresh one and disposes it.
            Graphics graphics = panel1.CreateGraphics();               
            graphics.Clear(Color.White);
            Pen pen = new Pen(Color.Black , 2);

            centerX = (panel1.Width) / 2;
            centerY = (panel1.Height) / 2;
            // The axes run from 5% to 90% of the panel size. For a 600 px wide panel, centerX=300
            // and the line spans 30..540.
            graphics.DrawLine(pen, centerX / 10, centerY, (centerX * 9) / 5, centerY);
            graphics.DrawLine(pen, centerX, (centerY / 10), centerX, (centerY * 9) / 5);
            Font font = new Font("ARIAL", 12);
            graphics.DrawString("FRONTAL", font, Brushes.Black , panel1.Width / 4 , 50);
            font = new Font("ARIAL", 10);
            graphics.DrawString("I", font, Brushes.Black , centerX * 9 / 5, centerY+10);
            graphics.DrawString("AVF", font, Brushes.Black , centerX + 10, centerY * 9/5);

            graphics.Dispose();

            if (XYZcheckBox.Checked)  // x-y-z parameters tekenen 
            {   
                graphics = panel1.CreateGraphics();                
                // The X-Y-Z layer uses the QRS range AIP[2]..AIP[3] but stops before the end
                // index, while the QRS loop includes it.
                d = MonForm1.AIP[2];  // x-y-z parameters 
                f = MonForm1.AIP[3];
                centerX = (panel1.Width) / 2;
                centerY = (panel1.Height) / 2;
                pen = new Pen(Color.Green, 2);
                po.X = centerX;
                po.Y = centerY - 230;
//
// coordinaten van bewegingsassen                
                for (gi = d; gi < f; gi++)
                {   pn.X = po.X;
                    pn.Y = po.Y ;
                    // Vertical time trace of A1: time runs down from centerY/4 at gain/2 px per
                    // sample, and the change in A1 from the range start moves the trace sideways
                    // with the same sign as the loop's X. The first segment joins (centerX,
                    // centerY-230) to the trace's first point.
                    po.X = centerX - (((AA1[gi] - AA1[d])) * Versterking ) / 2;
                    po.Y = centerY / 4 + (gi - d) *  Versterking / 2;
                    graphics.DrawLine(pen, pn.X, pn.Y, po.X, po.Y);
                }
// x-as
                po.X = centerX / 4 ;
                po.Y = centerY;
                for (gi = d; gi < f; gi++)
                {   pn.X = po.X;
                    pn.Y = po.Y;
                    // Horizontal time trace of A6: time runs right from centerX/4, and the change
                    // in A6 moves the trace vertically with the same sign as the loop's Y. Its
                    // first point equals the start point, so the first segment has zero length.
                    po.X = centerX / 4 + (gi - d) * Versterking / 2;
                    po.Y = centerY - (((AA6[gi] - AA6[d])) * Versterking) / 2;
                    graphics.DrawLine(pen, pn.X, pn.Y, po.X, po.Y);
                }

//
// raster
                pen = new Pen(Color.Blue, 1);
                pen.DashStyle = DashStyle.Dash;
                po.X = centerX / 4 ;
                po.Y = centerY;
                for (gi = d; gi < f ; gi = gi+Distance)
                {
                    // Each dashed line joins a point of the A6 trace, shifted one pixel right, to
                    // the loop point of the same sample. Both ends share the same Y, so the lines
                    // are horizontal. The loop point matches the QRS layer's, since centerX -
                    // (AA1[gi]-AA1[d]) equals centerX + (AA1[d]-AA1[gi]).
                    pn.X = centerX / 4 + (gi - d) * Versterking / 2 + 1;
                    pn.Y = centerY - (((AA6[gi] - AA6[d])) * Versterking) / 2;
                    po.X = centerX - (((AA1[gi] - AA1[d])) * Versterking) / 2;
                    po.Y = centerY - (((AA6[gi] - AA6[d])) * Versterking) / 2;
                    graphics.DrawLine(pen, pn.X, pn.Y, po.X, po.Y);
                }
                po.X = centerX;
                po.Y = centerY;
                for (gi = d; gi < f; gi = gi+Distance)
                {
                    // Same projection from the A1 trace; here both ends share the same X, so these
                    // lines are vertical.
                    pn.X = centerX - (((AA1[gi] - AA1[d])) * Versterking) / 2;
                    pn.Y = centerY / 4 + (gi - d) * Versterking / 2;
                    po.X = centerX - (((AA1[gi] - AA1[d])) * Versterking) / 2;
                    po.Y = centerY - (((AA6[gi] - AA6[d])) * Versterking) / 2;
                    graphics.DrawLine(pen, pn.X, pn.Y, po.X, po.Y);
                }
                graphics.Dispose();
            }
// P element 
            if (QRScheckBox.Checked)
                pen = new Pen(Color.Red, 2);
            else pen = new Pen(Color.White, 2);
            if (PcheckBox.Checked) pen = new Pen(Color.Green, 2);
            else pen = new Pen(Color.White, 2);
 
            // P loop over AIP[0]..AIP[1] inclusive; every index used must lie in 0..2999 or the
            // array reads throw.
            if (PcheckBox.Checked)
            {
                graphics = panel1.CreateGraphics();
                pen = new Pen(Color.Green, 2);
                centerX = (panel1.Width) / 2;
                centerY = (panel1.Height) / 2;
                gg = MonForm1.AIP[0];
                gi = MonForm1.AIP[1];
                po.X = centerX;
                po.Y = centerY ;
                for ( d = gg; d < gi+1; d++)
                {   pn.X = po.X;
                    pn.Y = po.Y ;
                    // The loop starts at the first sample, so it leaves from the centre. For
                    // example, with gain 3, AA1[gg]=100 and AA1[d]=140, X = centerX + (-40*3)/2 =
                    // centerX-60. Integer division cuts toward zero.
                    po.X = centerX + ((( AA1[gg] - AA1[d]))*Versterking ) / 2;
                    po.Y = centerY + ((( AA6[gg] - AA6[d])) * Versterking) / 2;
                    graphics.DrawLine(pen, pn.X, pn.Y, po.X , po.Y );
                }
                // Closes the loop back to the centre. With an empty range (AIP[1] < AIP[0]) po is
                // still the centre and this draws a zero-length line.
                graphics.DrawLine(pen, po.X, po.Y, centerX , centerY );
                graphics.Dispose();
            }
           
 
// QRS element 
            if (QRScheckBox.Checked)
            {
                graphics = panel1.CreateGraphics();
                pen = new Pen(Color.Red,2);
                centerX =  (panel1.Width) / 2;
                centerY =  (panel1.Height) / 2;
                gg = MonForm1.AIP[2];
                gi = MonForm1.AIP[3];
                po.X = centerX;
                po.Y = centerY ;
                for ( d = gg; d < gi+1; d++)
                {   pn.X = po.X;
                    pn.Y = po.Y ;
                    po.X = centerX + (((AA1[gg] - AA1[d]))* Versterking ) / 2;
                    po.Y = centerY + ((( AA6[gg] - AA6[d])) * Versterking) / 2;
                    graphics.DrawLine(pen, pn.X, pn.Y, po.X , po.Y );
                    // On each sample index divisible by 3, two extra strokes run from 6 px above
                    // and below the previous point to the new one, forming barbs that point along
                    // the path.
                    if ((d % 3) == 0 ) graphics.DrawLine(pen, pn.X , pn.Y+6, po.X, po.Y);
                    if ((d % 3) == 0 ) graphics.DrawLine(pen, pn.X , pn.Y-6, po.X , po.Y);
               }
                graphics.DrawLine(pen, po.X, po.Y, centerX, centerY );
                graphics.Dispose();
            }

// ST - segment            
            if (TcheckBox.Checked)
            {
                graphics = panel1.CreateGraphics();
                pen = new Pen(Color.Blue,2);
                centerX =  (panel1.Width) / 2;
                centerY =  (panel1.Height) / 2;
                // T loop over AIP[4]..AIP[5] inclusive, with the same barbs as QRS but 8 px apart.
                gg = MonForm1.AIP[4];
                gi = MonForm1.AIP[5];
                po.X = centerX;
                po.Y = centerY ;
                for ( d = gg; d < gi+1 ; d++)
                {   pn.X = po.X;
                    pn.Y = po.Y ;
                    po.X = centerX + (( AA1[gg] - AA1[d])*Versterking ) / 2;
                    po.Y = centerY + (( AA6[gg] - AA6[d])* Versterking) / 2;
                    graphics.DrawLine(pen, pn.X, pn.Y, po.X , po.Y );
                    if ((d % 3) == 0) graphics.DrawLine(pen, pn.X , pn.Y+8, po.X, po.Y );
                    if ((d % 3) == 0) graphics.DrawLine(pen, pn.X , pn.Y-8, po.X , po.Y );
                }

                graphics.DrawLine(pen, po.X, po.Y, centerX , centerY );
                graphics.Dispose();
            }

        }








#region Vertical Scrollbar
/*###################################################################################################*/
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // The gain must be set before redrawing because DrawVectors reads the static field.
            // Moving the bar to 5 gives gain 6, so each unit of signal change moves a point 6/2 =
            // 3 px.
            Versterking = 11-vScrollBar1.Value;
            label1.Text = (Versterking).ToString();
            DrawVectors(sender, e);
        }
#endregion


#region Positieberekeningsvelden - alle toegelaten combinaties
/*###################################################################################################*/
        private void PcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each check box handler only redraws, and DrawVectors reads all four Checked states
            // itself, so any mix of layers can be shown.
            DrawVectors(sender, e);
        }

        private void TcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DrawVectors(sender, e);
        }
#endregion







        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void QRScheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DrawVectors(sender, e);
        }

        private void XYZcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DrawVectors(sender, e);
        }





/*###################################################################################################*/
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip, so disposing the form releases it along with the
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The constructor later overrides the panel bounds, button text, tooltip
        /// and colours, and the form's Load event is wired straight to DrawVectors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectoForm));
            this.QuitButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PcheckBox = new System.Windows.Forms.CheckBox();
            this.QRScheckBox = new System.Windows.Forms.CheckBox();
            this.TcheckBox = new System.Windows.Forms.CheckBox();
            this.XYZcheckBox = new System.Windows.Forms.CheckBox();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // QuitButton
            // 
            this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
            this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.QuitButton.Location = new System.Drawing.Point(704, 1);
            this.QuitButton.Margin = new System.Windows.Forms.Padding(4);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(71, 50);
            this.QuitButton.TabIndex = 0;
            this.QuitButton.Text = "Quit";
            this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.QuitButton, "Quit");
            this.QuitButton.UseVisualStyleBackColor = true;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(56, 175);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 124);
            this.panel1.TabIndex = 1;
            // 
            // PcheckBox
            // 
            this.PcheckBox.AutoSize = true;
            this.PcheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PcheckBox.Location = new System.Drawing.Point(22, 15);
            this.PcheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.PcheckBox.Name = "PcheckBox";
            this.PcheckBox.Size = new System.Drawing.Size(42, 24);
            this.PcheckBox.TabIndex = 4;
            this.PcheckBox.Text = "P";
            this.PcheckBox.UseVisualStyleBackColor = true;
            this.PcheckBox.CheckedChanged += new System.EventHandler(this.PcheckBox_CheckedChanged);
            // 
            // QRScheckBox
            // 
            this.QRScheckBox.AutoSize = true;
            this.QRScheckBox.Checked = true;
            this.QRScheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.QRScheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QRScheckBox.Location = new System.Drawing.Point(121, 15);
            this.QRScheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.QRScheckBox.Name = "QRScheckBox";
            this.QRScheckBox.Size = new System.Drawing.Size(67, 24);
            this.QRScheckBox.TabIndex = 5;
            this.QRScheckBox.Text = "QRS";
            this.QRScheckBox.UseVisualStyleBackColor = true;
            this.QRScheckBox.CheckedChanged += new System.EventHandler(this.QRScheckBox_CheckedChanged);
            // 
            // TcheckBox
            // 
            this.TcheckBox.AutoSize = true;
            this.TcheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TcheckBox.Location = new System.Drawing.Point(256, 15);
            this.TcheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.TcheckBox.Name = "TcheckBox";
            this.TcheckBox.Size = new System.Drawing.Size(41, 24);
            this.TcheckBox.TabIndex = 6;
            this.TcheckBox.Text = "T";
            this.TcheckBox.UseVisualStyleBackColor = true;
            this.TcheckBox.CheckedChanged += new System.EventHandler(this.TcheckBox_CheckedChanged);
            // 
            // XYZcheckBox
            // 
            this.XYZcheckBox.AutoSize = true;
            this.XYZcheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XYZcheckBox.Location = new System.Drawing.Point(388, 15);
            this.XYZcheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.XYZcheckBox.Name = "XYZcheckBox";
            this.XYZcheckBox.Size = new System.Drawing.Size(73, 24);
            this.XYZcheckBox.TabIndex = 7;
            this.XYZcheckBox.Text = "X-Y-Z";
            this.XYZcheckBox.UseVisualStyleBackColor = true;
            this.XYZcheckBox.CheckedChanged += new System.EventHandler(this.XYZcheckBox_CheckedChanged);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(615, 8);
            this.vScrollBar1.Maximum = 10;
            this.vScrollBar1.Minimum = 1;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(39, 43);
            this.vScrollBar1.TabIndex = 8;
            this.vScrollBar1.Value = 8;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(658, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 25);
            this.label1.TabIndex = 10;
            this.label1.Text = "3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(532, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 29);
            this.label2.TabIndex = 11;
            this.label2.Text = "Gain";
            // 
            // VectoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1274, 611);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.XYZcheckBox);
            this.Controls.Add(this.TcheckBox);
            this.Controls.Add(this.QRScheckBox);
            this.Controls.Add(this.PcheckBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.QuitButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "VectoForm";
            this.Text = "      Vectors";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DrawVectors);
            this.Shown += new System.EventHandler(this.VectoForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
