using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon
{
    public partial class ViewForm : Form
    {
        /// <summary>
        /// Redraws the top panel: the background, the calibration grid and one page of lead A. It
        /// optionally highlights samples be to en with an arrow, overlays the earlier recording B,
        /// marks the wave boundaries, and writes the lead labels. When be is 0 the page is drawn
        /// plain.
        /// </summary>
        private void One(ref int[] A, ref int[] B, int lead, int be, int en, int Q)
        {
            int num = splitContainer1.Panel1.Height;
            int num2 = MonForm1.GlobalDivider;
            if (HeightCheckBox.Checked)
            {
                num2 *= 2;
            }
            int num3 = splitContainer1.Panel1.Width;
            GlobalOne = 1;
            vScrollBar2.Visible = false;
            Graphics graphics = splitContainer1.Panel1.CreateGraphics();
            var fondColor = MonFuncties.kleur(MonForm1.FondColor);
            SolidBrush solidBrush = new SolidBrush(fondColor);
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);
            graphics.FillRectangle(solidBrush, rect);
            solidBrush.Dispose();
            IntPtr hdc = graphics.GetHdc();
            Font font;
            int height;
            Pen pen3;
            try
            {
                IntPtr hObject = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
                SelectObject(hdc, hObject);
                int pos = 1;
                int pos2 = 2;
                int pos3 = 4;
                // pos, pos2 and pos3 are the half-lengths of the small, medium and large crosses.
                // Settings 3 and 4 make them proportional to the panel width; other values keep
                // the defaults 1, 2 and 4.
                if (MonForm1.GridEen == 1)
                {
                    pos = 1;
                }
                if (MonForm1.GridEen == 2)
                {
                    pos = 2;
                }
                if (MonForm1.GridEen == 3)
                {
                    pos = splitContainer1.Panel1.Width / 240;
                }
                if (MonForm1.GridEen == 4)
                {
                    pos = splitContainer1.Panel1.Width / 120;
                }
                if (MonForm1.GridVijf == 1)
                {
                    pos2 = pos * 2;
                }
                if (MonForm1.GridVijf == 2)
                {
                    pos2 = pos * 4;
                }
                if (MonForm1.GridVijf == 3)
                {
                    pos2 = splitContainer1.Panel1.Width / 48;
                }
                if (MonForm1.GridVijf == 4)
                {
                    pos2 = splitContainer1.Panel1.Width / 24;
                }
                if (MonForm1.GridTien == 1)
                {
                    pos3 = pos2 * 2;
                }
                if (MonForm1.GridTien == 2)
                {
                    pos3 = pos2 * 4;
                }
                if (MonForm1.GridTien == 3)
                {
                    pos3 = splitContainer1.Panel1.Width / 24;
                }
                if (MonForm1.GridTien == 4)
                {
                    pos3 = splitContainer1.Panel1.Width / 12;
                }
                // The grid has 63 columns across the width. Rows are spaced height * 187 / (10 *
                // divider) apart, and the loop stops once a row passes the panel height. For
                // example, height 600 and divider 1000 put row j at j * 11.22, so row 2 is at 22.
                // Doubling the divider through HeightCheckBox halves the spacing.
                for (int i = 1; i < 63; i++)
                {
                    for (int j = 1; j < 100; j++)
                    {
                        int pos4 = i * splitContainer1.Panel1.Width / 63;
                        int num5 = j * num * 187 / (10 * num2);
                        if (num5 > num)
                        {
                            break;
                        }
                        MoveToEx(hdc, pos4, num5 - pos, IntPtr.Zero);
                        LineTo(hdc, pos4, num5 + pos);
                        MoveToEx(hdc, pos4 - pos, num5, IntPtr.Zero);
                        LineTo(hdc, pos4 + pos, num5);
                        // Every fifth crossing gets arms of length pos2, and every tenth gets arms
                        // of length pos3. Crossings on both index 1 lines count as multiples, so
                        // the first column and row carry the largest marks.
                        if ((i - 1) % 5 == 0 && (j - 1) % 5 == 0)
                        {
                            MoveToEx(hdc, pos4, num5 - pos2, IntPtr.Zero);
                            LineTo(hdc, pos4, num5 + pos2);
                            MoveToEx(hdc, pos4 - pos2, num5, IntPtr.Zero);
                            LineTo(hdc, pos4 + pos2, num5);
                        }
                        if ((i - 1) % 10 == 0 && (j - 1) % 10 == 0)
                        {
                            MoveToEx(hdc, pos4, num5 - pos3, IntPtr.Zero);
                            LineTo(hdc, pos4, num5 + pos3);
                            MoveToEx(hdc, pos4 - pos3, num5, IntPtr.Zero);
                            LineTo(hdc, pos4 + pos3, num5);
                        }
                    }
                }
                DeleteObject(hObject);
                int num6 = 2;
                int num7 = 750;
                // Each page shows 750 samples, and four pages cover samples 2 to 3000. The scroll
                // value modulo 4 picks the page; for example, value 6 selects page 2, which is
                // samples 1502 to 2249. Starting at 2 or above keeps A[l - 1] in range.
                switch (hScrollBar1.Value % 4)
                {
                    case 0:
                        num6 = 2;
                        num7 = 750;
                        break;
                    case 1:
                        num6 = 752;
                        num7 = 1500;
                        break;
                    case 2:
                        num6 = 1502;
                        num7 = 2250;
                        break;
                    case 3:
                        num6 = 2252;
                        num7 = 3000;
                        break;
                }
                int num8 = -65000;
                for (int k = num6 + 25; k < num7 - 25; k += 2)
                {
                    if (num8 < A[k])
                    {
                        num8 = A[k];
                    }
                }
                hObject = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor));
                SelectObject(hdc, hObject);
                if (be == 0)
                {
                    for (int l = num6; l < num7; l++)
                    {
                        // Sample l is drawn at x = (l - num6) * width / 750, so a page always
                        // fills the panel width; with width 1500, sample num6 + 300 lands at x =
                        // 600. y is the sample scaled by panel height over the divider, then
                        // shifted by GlobalCor.
                        MoveToEx(hdc, (l - (1 + num6)) * num3 / 750, A[l - 1] * num / num2 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (l - num6) * num3 / 750, A[l] * num / num2 + GlobalCor);
                    }
                    DeleteObject(hObject);
                }
                if (be > 0)
                {
                    if (hScrollBar1.Value > 4)
                    {
                        MonForm1.LoadMon(MonForm1.MonFileName, 0L);
                    }
                    // This moves the page start in whole 750-sample steps, at most three each way,
                    // until be falls inside the shown page. The highlighted segment then starts on
                    // screen, and the rest of the trace uses the same num6.
                    if (be - num6 < 0)
                    {
                        num6 -= 750;
                    }
                    if (be - num6 < 0)
                    {
                        num6 -= 750;
                    }
                    if (be - num6 < 0)
                    {
                        num6 -= 750;
                    }
                    if (be - num6 > 750)
                    {
                        num6 += 750;
                    }
                    if (be - num6 > 750)
                    {
                        num6 += 750;
                    }
                    if (be - num6 > 750)
                    {
                        num6 += 750;
                    }
                    // The trace is drawn in three passes: the normal colour up to be, SignalColor2
                    // from be to en, and the normal colour again after en. Each pass must create
                    // and select its own pen.
                    for (int m = num6; m < be; m++)
                    {
                        MoveToEx(hdc, (m - (1 + num6)) * num3 / 750, A[m - 1] * num / num2 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (m - num6) * num3 / 750, A[m] * num / num2 + GlobalCor);
                    }
                    DeleteObject(hObject);
                    hObject = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor2));
                    SelectObject(hdc, hObject);
                    for (int n = be; n < en; n++)
                    {
                        MoveToEx(hdc, (n - (1 + num6)) * num3 / 750, A[n - 1] * num / num2 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (n - num6) * num3 / 750, A[n] * num / num2 + GlobalCor);
                    }
                    DeleteObject(hObject);
                    // The arrow sits at the middle of the segment. When Q is 1 it moves to 5/16 of
                    // the segment and 75 pixels lower instead of 35. For example, be = 100 and en
                    // = 260 with num6 = 2 put it at sample index 148, or at 148 - 30 = 148 with
                    // the 5/16 rule giving 100 + 50 - 2 = 148.
                    int num9 = be + (en - be) / 2 - num6;
                    int num10 = 35;
                    if (Q == 1)
                    {
                        num9 = be + (en - be) * 5 / 16 - num6;
                        num10 = 75;
                    }
                    // 16711680 is 0xFF0000. A Win32 COLORREF is stored as 0x00BBGGRR, so this pen
                    // is blue.
                    hObject = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 2, 16711680);
                    SelectObject(hdc, hObject);
                    MoveToEx(hdc, num9 * num3 / 750, A[num9 + num6] * num / num2 + GlobalCor + num10, IntPtr.Zero);
                    LineTo(hdc, num9 * num3 / 750, A[num9 + num6] * num / num2 + GlobalCor + num10 + 50);
                    MoveToEx(hdc, num9 * num3 / 750, A[num9 + num6] * num / num2 + GlobalCor + num10, IntPtr.Zero);
                    LineTo(hdc, num9 * num3 / 750 + 20, A[num9 + num6] * num / num2 + GlobalCor + num10 + 25);
                    MoveToEx(hdc, num9 * num3 / 750, A[num9 + num6] * num / num2 + GlobalCor + num10, IntPtr.Zero);
                    LineTo(hdc, num9 * num3 / 750 - 20, A[num9 + num6] * num / num2 + GlobalCor + num10 + 25);
                    DeleteObject(hObject);
                    hObject = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor));
                    SelectObject(hdc, hObject);
                    // After the segment, drawing stops at num6 + 748 rather than num7, so it
                    // covers at most the current page.
                    for (int num11 = en; num11 < num6 + 748; num11++)
                    {
                        MoveToEx(hdc, (num11 - (1 + num6)) * num3 / 750, A[num11 - 1] * num / num2 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (num11 - num6) * num3 / 750, A[num11] * num / num2 + GlobalCor);
                    }
                    DeleteObject(hObject);
                }
                if (Previous == 1)
                {
                    // The earlier recording is filtered and then shifted down by a seventh of the
                    // screen working area, plus the difference of the two page means. This puts
                    // its baseline a fixed distance below the current trace. For example, means of
                    // 40 and 10 add 30 pixels to the offset.
                    int num12 = Screen.PrimaryScreen.WorkingArea.Height / 7;
                    B = MonFuncties.PreviousFilteren(B, 0, 3000);
                    int num13 = 0;
                    int num14 = 0;
                    int num15 = 0;
                    for (int num16 = num6; num16 < num7; num16++)
                    {
                        num13 += A[num16];
                        num14 += B[num16];
                    }
                    // Dividing by num7 - num6 (748) gives the mean difference over the shown page.
                    num15 = -(num14 - num13) / (num7 - num6);
                    num12 += num15;
                    hObject = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor1));
                    SelectObject(hdc, hObject);
                    for (int num17 = num6; num17 < num7; num17++)
                    {
                        MoveToEx(hdc, (num17 - (1 + num6)) * num3 / 750, B[num17 - 1] * num / num2 + GlobalCor + num12, IntPtr.Zero);
                        LineTo(hdc, (num17 - num6) * num3 / 750, B[num17] * num / num2 + GlobalCor + num12);
                    }
                    DeleteObject(hObject);
                }
                // AIP holds sample positions in pairs: 0 and 1 for P, 2 and 3 for QRS, 4 and 5 for
                // T. Each pair gets its own tick height of 10, 18 or 14 pixels above the trace.
                // The P pair is used only when AIP[0] is above 10.
                if (hScrollBar1.Value < 4 && lead != 14)
                {
                    hObject = CreatePen(PenStyles.PS_SOLID, 2, 16711680);
                    SelectObject(hdc, hObject);
                    if (MonForm1.AIP[0] > 10)
                    {
                        MoveToEx(hdc, (MonForm1.AIP[0] - num6) * num3 / 750, A[MonForm1.AIP[0]] * num / num2 - 10 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (MonForm1.AIP[0] - num6) * num3 / 750, A[MonForm1.AIP[0]] * num / num2 - 5 + GlobalCor);
                        MoveToEx(hdc, (MonForm1.AIP[1] - num6) * num3 / 750, A[MonForm1.AIP[1]] * num / num2 - 10 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (MonForm1.AIP[1] - num6) * num3 / 750, A[MonForm1.AIP[1]] * num / num2 - 5 + GlobalCor);
                    }
                    MoveToEx(hdc, (MonForm1.AIP[2] - num6) * num3 / 750, A[MonForm1.AIP[2]] * num / num2 - 18 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[2] - num6) * num3 / 750, A[MonForm1.AIP[2]] * num / num2 - 5 + GlobalCor);
                    MoveToEx(hdc, (MonForm1.AIP[3] - num6) * num3 / 750, A[MonForm1.AIP[3]] * num / num2 - 18 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[3] - num6) * num3 / 750, A[MonForm1.AIP[3]] * num / num2 - 5 + GlobalCor);
                    MoveToEx(hdc, (MonForm1.AIP[4] - num6) * num3 / 750, A[MonForm1.AIP[4]] * num / num2 - 14 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[4] - num6) * num3 / 750, A[MonForm1.AIP[4]] * num / num2 - 5 + GlobalCor);
                    MoveToEx(hdc, (MonForm1.AIP[5] - num6) * num3 / 750, A[MonForm1.AIP[5]] * num / num2 - 14 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[5] - num6) * num3 / 750, A[MonForm1.AIP[5]] * num / num2 - 5 + GlobalCor);
                    DeleteObject(hObject);
                }
            }
            finally
            {
                // The device context must be released before the Graphics object is used again.
                // For that reason the labels below are drawn only after this.
                graphics.ReleaseHdc(hdc);
            }
            font = new Font("Arial", 18f);
            if (lead == 1)
            {
                graphics.DrawString("I", font, Brushes.Black, splitContainer1.Panel1.Width / 2, 20f);
            }
            if (lead == 2)
            {
                graphics.DrawString("II", font, Brushes.Black, splitContainer1.Panel1.Width / 2, 20f);
            }
            if (lead == 3)
            {
                graphics.DrawString("III", font, Brushes.Black, splitContainer1.Panel1.Width / 2, 20f);
            }
            if (lead == 4)
            {
                graphics.DrawString("AVR", font, Brushes.Black, splitContainer1.Panel1.Width / 2, 20f);
            }
            if (lead == 5)
            {
                graphics.DrawString("AVL", font, Brushes.Black, splitContainer1.Panel1.Width / 2, 20f);
            }
            if (lead == 6)
            {
                graphics.DrawString("AVF", font, Brushes.Black, splitContainer1.Panel1.Width / 2, 20f);
            }
            if (lead == 14)
            {
                graphics.DrawString("TEST", font, Brushes.Black, splitContainer1.Panel1.Width / 2, 20f);
            }
            font.Dispose();
            font = new Font("Arial", 8f);
            height = splitContainer1.Panel1.Height;
            graphics.DrawString("I", font, Brushes.Black, 8f, height / 12);
            graphics.DrawString("II", font, Brushes.Black, 8f, height * 3 / 12);
            graphics.DrawString("III", font, Brushes.Black, 8f, height * 5 / 12);
            graphics.DrawString("AVR", font, Brushes.Black, 8f, height * 7 / 12);
            graphics.DrawString("AVL", font, Brushes.Black, 8f, height * 9 / 12);
            graphics.DrawString("AVF", font, Brushes.Black, 8f, height * 11 / 12);
            pen3 = new Pen(Color.Black, 1f);
            for (int num18 = 1; num18 < 7; num18++)
            {
                graphics.DrawLine(pen3, 0, num18 * splitContainer1.Panel1.Height / 6, splitContainer1.Panel1.Width / 80, num18 * splitContainer1.Panel1.Height / 6);
                graphics.DrawLine(pen3, splitContainer1.Panel1.Width - (splitContainer1.Panel1.Width / 80), num18 * splitContainer1.Panel1.Height / 6, splitContainer1.Panel1.Width, num18 * splitContainer1.Panel1.Height / 6);
            }
            font.Dispose();
            pen3.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Copies the patient fields and the stored text values into the form. The six T boxes are
        /// cleared first.
        /// </summary>
        private void Personalia(object Sender, EventArgs e)
        {
            NameBox.Text = MonForm1.PatientName;
            FirstNameBox.Text = MonForm1.PatientFirstName;
            BirthBox.Text = MonForm1.PatientBirthDate;
            BirthDayBox.Text = MonForm1.PatientBirthDay;
            BirthMonthBox.Text = MonForm1.PatientBirthMonth;
            BirthYearBox.Text = MonForm1.PatientBirthYear;
            IdBox.Text = MonForm1.PatientDossier;
            SexBox.Text = MonForm1.PatientSex;
            textBox3.Text = MonForm1.GlobalAttribuutString;
            TtextBox1.Clear();
            TtextBox2.Clear();
            TtextBox3.Clear();
            TtextBox4.Clear();
            TtextBox5.Clear();
            TtextBox6.Clear();
            TtextBox1.Text = MonForm1.SG9;
            TtextBox2.Text = MonForm1.SG10;
            TtextBox3.Text = MonForm1.SG11;
            TtextBox4.Text = MonForm1.SG12;
            TtextBox5.Text = MonForm1.SG13;
            TtextBox6.Text = MonForm1.SG14;
            DrLabel.Text = MonForm1.SG15;
        }

        /// <summary>
        /// Computes rate, axes and intervals from the AIP sample positions. Each label turns red
        /// when its value is out of range.
        /// </summary>
        private void RefDependent(object sender, EventArgs e)
        {
            int num = 72;
            string text = "";
            FreqLabel.ForeColor = Color.Black;
            MonForm1.Frequentie = MonFuncties.FrequentieBepalen();
            num = MonForm1.Frequentie;
            // A rate of 0 is replaced by 72 only for the QTc below, which avoids dividing by zero.
            // The label still shows 0.
            if (num == 0)
            {
                num = 72;
            }
            if (MonForm1.Frequentie > 99)
            {
                FreqLabel.ForeColor = Color.Red;
            }
            if (MonForm1.Frequentie < 60)
            {
                FreqLabel.ForeColor = Color.Red;
            }
            FreqLabel.Text = "FR " + MonForm1.Frequentie;
            if (MonForm1.AIP[0] > 10)
            {
                AxePLabel.Visible = true;
                PQLabel.Visible = true;
                AxePLabel.ForeColor = Color.Black;
                int impuls = MonFuncties.WaardeVoorAs(1, MonForm1.AIP[0], MonForm1.AIP[1]);
                int impuls2 = MonFuncties.WaardeVoorAs(6, MonForm1.AIP[0], MonForm1.AIP[1]);
                // 57 is close to degrees per radian, so the angle comes from lead 1 as x and lead
                // 6 as y. Axes below 0 or above 90 degrees are shown in red.
                double num2 = Math.Atan2(impuls2, impuls) * 57.0;
                if (num2 > 90.0)
                {
                    AxePLabel.ForeColor = Color.Red;
                }
                if (num2 < 0.0)
                {
                    AxePLabel.ForeColor = Color.Red;
                }
                // The format "###" prints no digits for 0. TryParse then fails and stores 0, while
                // the label shows no number.
                text = num2.ToString("###");
                double.TryParse(text, out MonForm1.Paxis);
                AxePLabel.Text = "P " + text + "°";
            }
            else
            {
                AxePLabel.Visible = false;
                PQLabel.Visible = false;
            }
            AxeQRSLabel.ForeColor = Color.Black;
            int impuls3 = MonFuncties.WaardeVoorAs(1, MonForm1.AIP[2], MonForm1.AIP[3]);
            int impuls4 = MonFuncties.WaardeVoorAs(6, MonForm1.AIP[2], MonForm1.AIP[3]);
            double num3 = Math.Atan2(impuls4, impuls3) * 57.0;
            if (num3 > 90.0)
            {
                AxeQRSLabel.ForeColor = Color.Red;
            }
            if (num3 < 0.0)
            {
                AxeQRSLabel.ForeColor = Color.Red;
            }
            text = num3.ToString("###");
            AxeQRSLabel.Text = "QRS" + text + "°";
            double.TryParse(text, out MonForm1.QRSaxis);
            AxeTLabel.ForeColor = Color.Black;
            int impuls5 = MonFuncties.WaardeVoorAs(1, MonForm1.AIP[4], MonForm1.AIP[5]);
            int impuls6 = MonFuncties.WaardeVoorAs(6, MonForm1.AIP[4], MonForm1.AIP[5]);
            double num4 = Math.Atan2(impuls6, impuls5) * 57.0;
            if (num4 > 90.0)
            {
                AxeTLabel.ForeColor = Color.Red;
            }
            if (num4 < 0.0)
            {
                AxeTLabel.ForeColor = Color.Red;
            }
            text = num4.ToString("###");
            AxeTLabel.Text = "T " + text + "°";
            double.TryParse(text, out MonForm1.Taxis);
            int num5 = 0;
            if (MonForm1.AIP[0] > 10)
            {
                PQLabel.ForeColor = Color.Black;
                // Positions are converted with * 10 / 3, which means 3 samples per 10 ms. For
                // example, 36 samples between P onset and QRS onset give a PQ of 120 ms. PQ is
                // normal from 120 to 200 ms.
                num5 = (MonForm1.AIP[2] - MonForm1.AIP[0]) * 10 / 3;
                if (num5 < 120)
                {
                    PQLabel.ForeColor = Color.Red;
                }
                if (num5 > 200)
                {
                    PQLabel.ForeColor = Color.Red;
                }
                MonForm1.PQtime = num5;
                PQLabel.Text = "PQ" + num5;
            }
            QRSLabel.ForeColor = Color.Black;
            num5 = (MonForm1.AIP[3] - MonForm1.AIP[2]) * 10 / 3;
            if (num5 > 115)
            {
                QRSLabel.ForeColor = Color.Red;
            }
            MonForm1.QRStime = num5;
            QTLabel.ForeColor = Color.Black;
            QRSLabel.Text = "QRS" + num5;
            // QT runs from QRS onset (AIP[2]) to T end (AIP[5]), and is normal from 320 to 440 ms.
            num5 = (MonForm1.AIP[5] - MonForm1.AIP[2]) * 10 / 3;
            if (num5 < 320)
            {
                QTLabel.ForeColor = Color.Red;
            }
            if (num5 > 440)
            {
                QTLabel.ForeColor = Color.Red;
            }
            MonForm1.QTtime = num5;
            QTLabel.Text = "QT" + num5;
            QTcLabel.ForeColor = Color.Black;
            // The RR interval in seconds is 60 / rate, and QTc = QT / sqrt(RR). For example, at
            // rate 60 RR is 1 s and QTc equals QT; at rate 100 RR is 0.6 s, and a QT of 400 gives
            // about 516.
            double num6 = 60.0 / (double)num;
            double num7 = (double)num5 / Math.Sqrt(num6);
            if (num7 > 460.0)
            {
                QTcLabel.ForeColor = Color.Red;
            }
            MonForm1.QTcTime = num7;
            QTcLabel.Text = "QTc" + num7.ToString("###");
        }
    }
}
