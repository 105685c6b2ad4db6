/*
 * Draws one lead of a recording on the upper panel of the split container, and fills the form's
 * measurement and patient fields. One paints in this order: a background, a grid of crosses, a
 * 750-sample page of trace A (optionally with a highlighted range from be to en and an arrow), an
 * optional comparison trace B and ticks at the AIP indices. It then releases the device context
 * and adds text labels. RefDependent reads the same AIP index pairs to compute rate, P, QRS and T
 * axes and PQ, QRS, QT and QTc times, writes them back to MonForm1 and turns labels red outside
 * fixed ranges. Personalia copies patient fields from MonForm1 into text boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon
{
    public partial class ViewForm : Form
    {
        /// <summary>
        /// Paints lead number lead from array A on Panel1 using raw GDI calls on the panel's device
        /// context. be &gt; 0 marks the sample range be to en - 1 in a second colour with an arrow,
        /// and Q only moves that arrow. B is drawn only when Previous is 1, and it is replaced
        /// through ref by its filtered copy. A must hold at least pageEnd entries, which is 3000 on
        /// the last page.
        /// </summary>
        private void One(ref int[] A, ref int[] B, int lead, int be, int en, int Q)
        {
            int panelHeight = splitContainer1.Panel1.Height;
            // Doubling the divisor halves every vertical scale used below, both the grid row
            // spacing and the trace amplitude.
            int divisor = MonForm1.GlobalDivider;
            if (HeightCheckBox.Checked)
            {
                divisor *= 2;
            }
            int panelWidth = splitContainer1.Panel1.Width;
            GlobalOne = 1;
            vScrollBar2.Visible = false;
            // The Graphics object comes from CreateGraphics and is disposed at the end, so what it
            // draws is not repainted by the panel's own Paint handling.
            Graphics graphics = splitContainer1.Panel1.CreateGraphics();
            var fondColor = MonFuncties.kleur(MonForm1.FondColor);
            SolidBrush solidBrush = new SolidBrush(fondColor);
            Rectangle rect = new Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);
            graphics.FillRectangle(solidBrush, rect);
            solidBrush.Dispose();
            // Between GetHdc and ReleaseHdc only the raw GDI calls draw. The GDI+ text and line
            // calls on graphics therefore come after the finally block.
            IntPtr hdc = graphics.GetHdc();
            Font font;
            int height;
            Pen pen;
            try
            {
                // Each pen in this block is created, selected into hdc, used and deleted before
                // the next one is created.
                IntPtr hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
                SelectObject(hdc, hPen);
                int smallArm = 1;
                int mediumArm = 2;
                int largeArm = 4;
                // smallArm, mediumArm and largeArm are the half-lengths of the small, medium and
                // large crosses. Settings 3 and 4 make them proportional to the panel width; other
                // values keep the defaults 1, 2 and 4.
                if (MonForm1.GridEen == 1)
                {
                    smallArm = 1;
                }
                if (MonForm1.GridEen == 2)
                {
                    smallArm = 2;
                }
                if (MonForm1.GridEen == 3)
                {
                    smallArm = splitContainer1.Panel1.Width / 240;
                }
                if (MonForm1.GridEen == 4)
                {
                    smallArm = splitContainer1.Panel1.Width / 120;
                }
                // GridVijf sets the medium arm either relative to smallArm or relative to the
                // panel width. For example, width 1200 with GridEen 3 gives smallArm 1200 / 240 =
                // 5, and GridVijf 1 then gives mediumArm 10.
                if (MonForm1.GridVijf == 1)
                {
                    mediumArm = smallArm * 2;
                }
                if (MonForm1.GridVijf == 2)
                {
                    mediumArm = smallArm * 4;
                }
                if (MonForm1.GridVijf == 3)
                {
                    mediumArm = splitContainer1.Panel1.Width / 48;
                }
                if (MonForm1.GridVijf == 4)
                {
                    mediumArm = splitContainer1.Panel1.Width / 24;
                }
                // GridTien does the same for largeArm, based on mediumArm. Continuing the example,
                // GridTien 2 gives largeArm 40.
                if (MonForm1.GridTien == 1)
                {
                    largeArm = mediumArm * 2;
                }
                if (MonForm1.GridTien == 2)
                {
                    largeArm = mediumArm * 4;
                }
                if (MonForm1.GridTien == 3)
                {
                    largeArm = splitContainer1.Panel1.Width / 24;
                }
                if (MonForm1.GridTien == 4)
                {
                    largeArm = splitContainer1.Panel1.Width / 12;
                }
                // The 62 columns are spaced width / 63 apart, so neither panel edge gets a column.
                // Row j lies at j * panelHeight * 187 / (10 * divisor): with height 600 and
                // divisor 1000, row 1 is at 11 and row 2 at 22. The inner loop stops at the first
                // row below the panel.
                for (int i = 1; i < 63; i++)
                {
                    for (int j = 1; j < 100; j++)
                    {
                        int colX = i * splitContainer1.Panel1.Width / 63;
                        int rowY = j * panelHeight * 187 / (10 * divisor);
                        if (rowY > panelHeight)
                        {
                            break;
                        }
                        // Every crossing first gets a small plus sign, and the larger marks are
                        // drawn over it.
                        MoveToEx(hdc, colX, rowY - smallArm, IntPtr.Zero);
                        LineTo(hdc, colX, rowY + smallArm);
                        MoveToEx(hdc, colX - smallArm, rowY, IntPtr.Zero);
                        LineTo(hdc, colX + smallArm, rowY);
                        // Every fifth crossing gets arms of length mediumArm, and every tenth gets
                        // arms of length largeArm. Crossings on both index 1 lines count as
                        // multiples, so the first column and row carry the largest marks.
                        if ((i - 1) % 5 == 0 && (j - 1) % 5 == 0)
                        {
                            MoveToEx(hdc, colX, rowY - mediumArm, IntPtr.Zero);
                            LineTo(hdc, colX, rowY + mediumArm);
                            MoveToEx(hdc, colX - mediumArm, rowY, IntPtr.Zero);
                            LineTo(hdc, colX + mediumArm, rowY);
                        }
                        if ((i - 1) % 10 == 0 && (j - 1) % 10 == 0)
                        {
                            MoveToEx(hdc, colX, rowY - largeArm, IntPtr.Zero);
                            LineTo(hdc, colX, rowY + largeArm);
                            MoveToEx(hdc, colX - largeArm, rowY, IntPtr.Zero);
                            LineTo(hdc, colX + largeArm, rowY);
                        }
                    }
                }
                DeleteObject(hPen);
                int pageStart = 2;
                int pageEnd = 750;
                // Each page shows 750 samples, and four pages cover samples 2 to 3000. The scroll
                // value modulo 4 picks the page; for example, value 6 selects page 2, which is
                // samples 1502 to 2249. Starting at 2 or above keeps A[i - 1] in range.
                switch (hScrollBar1.Value % 4)
                {
                    case 0:
                        pageStart = 2;
                        pageEnd = 750;
                        break;
                    case 1:
                        pageStart = 752;
                        pageEnd = 1500;
                        break;
                    case 2:
                        pageStart = 1502;
                        pageEnd = 2250;
                        break;
                    case 3:
                        pageStart = 2252;
                        pageEnd = 3000;
                        break;
                }
                int peak = -65000;
                for (int k = pageStart + 25; k < pageEnd - 25; k += 2)
                {
                    if (peak < A[k])
                    {
                        peak = A[k];
                    }
                }
                hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor));
                SelectObject(hdc, hPen);
                // be == 0 draws the whole page in SignalColor, and be > 0 splits it into a part
                // before, a highlighted part and a part after. A negative be draws no trace at
                // all.
                if (be == 0)
                {
                    // The first step starts at sample pageStart - 1, whose x is -width / 750, so
                    // the trace enters from just left of the panel. On screen, larger sample
                    // values lie lower, because GDI y grows downward; for example, A[i] = 500 with
                    // height 600 and divisor 1000 gives y = 300 + GlobalCor.
                    for (int i = pageStart; i < pageEnd; i++)
                    {
                        // Sample i is drawn at x = (i - pageStart) * width / 750, so a page always
                        // fills the panel width; with width 1500, sample pageStart + 300 lands at x =
                        // 600. y is the sample scaled by panel height over the divider, then
                        // shifted by GlobalCor.
                        MoveToEx(hdc, (i - (1 + pageStart)) * panelWidth / 750, A[i - 1] * panelHeight / divisor + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (i - pageStart) * panelWidth / 750, A[i] * panelHeight / divisor + GlobalCor);
                    }
                    DeleteObject(hPen);
                }
                if (be > 0)
                {
                    if (hScrollBar1.Value > 4)
                    {
                        // Whenever the scroll value exceeds 4, LoadMon is called on MonFileName
                        // before the highlighted page is drawn.
                        MonForm1.LoadMon(MonForm1.MonFileName, 0L);
                    }
                    // This moves the page start in whole 750-sample steps, at most three each way,
                    // until be falls inside the shown page. The highlighted segment then starts on
                    // screen, and the rest of the trace uses the same pageStart.
                    if (be - pageStart < 0)
                    {
                        pageStart -= 750;
                    }
                    if (be - pageStart < 0)
                    {
                        pageStart -= 750;
                    }
                    if (be - pageStart < 0)
                    {
                        pageStart -= 750;
                    }
                    if (be - pageStart > 750)
                    {
                        pageStart += 750;
                    }
                    if (be - pageStart > 750)
                    {
                        pageStart += 750;
                    }
                    if (be - pageStart > 750)
                    {
                        pageStart += 750;
                    }
                    // This is the plain part before the highlight, from the possibly shifted
                    // pageStart up to sample be - 1.
                    for (int i = pageStart; i < be; i++)
                    {
                        MoveToEx(hdc, (i - (1 + pageStart)) * panelWidth / 750, A[i - 1] * panelHeight / divisor + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (i - pageStart) * panelWidth / 750, A[i] * panelHeight / divisor + GlobalCor);
                    }
                    DeleteObject(hPen);
                    hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor2));
                    SelectObject(hdc, hPen);
                    // The steps into samples be to en - 1 use SignalColor2. When en <= be, this
                    // loop draws nothing.
                    for (int i = be; i < en; i++)
                    {
                        MoveToEx(hdc, (i - (1 + pageStart)) * panelWidth / 750, A[i - 1] * panelHeight / divisor + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (i - pageStart) * panelWidth / 750, A[i] * panelHeight / divisor + GlobalCor);
                    }
                    DeleteObject(hPen);
                    // The arrow sits at the middle of the segment. When Q is 1 it moves to 5/16 of
                    // the segment and 75 pixels lower instead of 35. For example, be = 100 and en
                    // = 260 with pageStart = 2 put it at sample index 148, or at 148 - 30 = 148 with
                    // the 5/16 rule giving 100 + 50 - 2 = 148.
                    int arrowAt = be + (en - be) / 2 - pageStart;
                    int arrowDrop = 35;
                    if (Q == 1)
                    {
                        arrowAt = be + (en - be) * 5 / 16 - pageStart;
                        arrowDrop = 75;
                    }
                    // Three strokes leave one point that lies arrowDrop pixels below the trace
                    // value at arrowAt. They are a 50-pixel vertical shaft and two barbs reaching
                    // 20 pixels to each side and 25 down, so the tip points up at the trace. The
                    // pen is two units wider than the signal pen.
                    hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 2, 16711680);
                    SelectObject(hdc, hPen);
                    MoveToEx(hdc, arrowAt * panelWidth / 750, A[arrowAt + pageStart] * panelHeight / divisor + GlobalCor + arrowDrop, IntPtr.Zero);
                    LineTo(hdc, arrowAt * panelWidth / 750, A[arrowAt + pageStart] * panelHeight / divisor + GlobalCor + arrowDrop + 50);
                    MoveToEx(hdc, arrowAt * panelWidth / 750, A[arrowAt + pageStart] * panelHeight / divisor + GlobalCor + arrowDrop, IntPtr.Zero);
                    LineTo(hdc, arrowAt * panelWidth / 750 + 20, A[arrowAt + pageStart] * panelHeight / divisor + GlobalCor + arrowDrop + 25);
                    MoveToEx(hdc, arrowAt * panelWidth / 750, A[arrowAt + pageStart] * panelHeight / divisor + GlobalCor + arrowDrop, IntPtr.Zero);
                    LineTo(hdc, arrowAt * panelWidth / 750 - 20, A[arrowAt + pageStart] * panelHeight / divisor + GlobalCor + arrowDrop + 25);
                    DeleteObject(hPen);
                    // This switches back to SignalColor for the part after the highlight.
                    hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor));
                    SelectObject(hdc, hPen);
                    // After the segment, drawing stops at pageStart + 748 rather than pageEnd, so
                    // it covers at most the current page.
                    for (int i = en; i < pageStart + 748; i++)
                    {
                        MoveToEx(hdc, (i - (1 + pageStart)) * panelWidth / 750, A[i - 1] * panelHeight / divisor + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (i - pageStart) * panelWidth / 750, A[i] * panelHeight / divisor + GlobalCor);
                    }
                    DeleteObject(hPen);
                }
                if (Previous == 1)
                {
                    // The comparison trace is shifted down by a seventh of the primary screen's
                    // working-area height, plus the mean difference computed below.
                    int prevOffset = Screen.PrimaryScreen.WorkingArea.Height / 7;
                    // B is passed by ref, so after this assignment the caller's variable refers to
                    // the array that PreviousFilteren returns.
                    B = MonFuncties.PreviousFilteren(B, 0, 3000);
                    int sumA = 0;
                    int sumB = 0;
                    int meanDiff = 0;
                    for (int i = pageStart; i < pageEnd; i++)
                    {
                        sumA += A[i];
                        sumB += B[i];
                    }
                    // Dividing by pageEnd - pageStart (748) gives the mean difference over the shown
                    // page.
                    meanDiff = -(sumB - sumA) / (pageEnd - pageStart);
                    // meanDiff is in sample units and is added to the pixel offset without
                    // scaling. For example, if A sums 74800 more than B over 748 samples, meanDiff
                    // is 100 and B moves 100 pixels further down.
                    prevOffset += meanDiff;
                    hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness + 1, MonFuncties.intkleur(MonForm1.SignalColor1));
                    // B is drawn in SignalColor1 with the same x mapping and GlobalCor as A.
                    SelectObject(hdc, hPen);
                    for (int i = pageStart; i < pageEnd; i++)
                    {
                        MoveToEx(hdc, (i - (1 + pageStart)) * panelWidth / 750, B[i - 1] * panelHeight / divisor + GlobalCor + prevOffset, IntPtr.Zero);
                        LineTo(hdc, (i - pageStart) * panelWidth / 750, B[i] * panelHeight / divisor + GlobalCor + prevOffset);
                    }
                    DeleteObject(hPen);
                }
                // These ticks mark the six AIP sample indices on trace A, the same pairs that
                // RefDependent turns into P, QRS and T values. They are skipped for lead 14 and
                // for scroll values of 4 and up. Each tick ends 5 pixels above its trace point:
                // the AIP[0..1] ticks are 5 pixels long and drawn only when AIP[0] > 10, AIP[2..3]
                // ticks are 13 pixels, and AIP[4..5] ticks are 9.
                if (hScrollBar1.Value < 4 && lead != 14)
                {
                    hPen = CreatePen(PenStyles.PS_SOLID, 2, 16711680);
                    SelectObject(hdc, hPen);
                    if (MonForm1.AIP[0] > 10)
                    {
                        // AIP values are absolute sample indices, so subtracting pageStart places
                        // them on the current page. An index outside the page lands off the panel.
                        MoveToEx(hdc, (MonForm1.AIP[0] - pageStart) * panelWidth / 750, A[MonForm1.AIP[0]] * panelHeight / divisor - 10 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (MonForm1.AIP[0] - pageStart) * panelWidth / 750, A[MonForm1.AIP[0]] * panelHeight / divisor - 5 + GlobalCor);
                        MoveToEx(hdc, (MonForm1.AIP[1] - pageStart) * panelWidth / 750, A[MonForm1.AIP[1]] * panelHeight / divisor - 10 + GlobalCor, IntPtr.Zero);
                        LineTo(hdc, (MonForm1.AIP[1] - pageStart) * panelWidth / 750, A[MonForm1.AIP[1]] * panelHeight / divisor - 5 + GlobalCor);
                    }
                    MoveToEx(hdc, (MonForm1.AIP[2] - pageStart) * panelWidth / 750, A[MonForm1.AIP[2]] * panelHeight / divisor - 18 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[2] - pageStart) * panelWidth / 750, A[MonForm1.AIP[2]] * panelHeight / divisor - 5 + GlobalCor);
                    MoveToEx(hdc, (MonForm1.AIP[3] - pageStart) * panelWidth / 750, A[MonForm1.AIP[3]] * panelHeight / divisor - 18 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[3] - pageStart) * panelWidth / 750, A[MonForm1.AIP[3]] * panelHeight / divisor - 5 + GlobalCor);
                    MoveToEx(hdc, (MonForm1.AIP[4] - pageStart) * panelWidth / 750, A[MonForm1.AIP[4]] * panelHeight / divisor - 14 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[4] - pageStart) * panelWidth / 750, A[MonForm1.AIP[4]] * panelHeight / divisor - 5 + GlobalCor);
                    MoveToEx(hdc, (MonForm1.AIP[5] - pageStart) * panelWidth / 750, A[MonForm1.AIP[5]] * panelHeight / divisor - 14 + GlobalCor, IntPtr.Zero);
                    LineTo(hdc, (MonForm1.AIP[5] - pageStart) * panelWidth / 750, A[MonForm1.AIP[5]] * panelHeight / divisor - 5 + GlobalCor);
                    DeleteObject(hPen);
                }
            }
            finally
            {
                // Releasing in finally returns the device context to graphics even when a GDI call
                // throws.
                graphics.ReleaseHdc(hdc);
            }
            // The title starts at the horizontal middle, 20 pixels from the top. Lead values other
            // than 1 to 6 and 14 get no title.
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
            // The six small labels sit at the odd twelfths of the height, which is the middle of
            // each sixth-height band.
            graphics.DrawString("I", font, Brushes.Black, 8f, height / 12);
            graphics.DrawString("II", font, Brushes.Black, 8f, height * 3 / 12);
            graphics.DrawString("III", font, Brushes.Black, 8f, height * 5 / 12);
            graphics.DrawString("AVR", font, Brushes.Black, 8f, height * 7 / 12);
            graphics.DrawString("AVL", font, Brushes.Black, 8f, height * 9 / 12);
            graphics.DrawString("AVF", font, Brushes.Black, 8f, height * 11 / 12);
            pen = new Pen(Color.Black, 1f);
            // Short ticks width / 80 long mark the band boundaries at each sixth of the height on
            // both edges, and i = 6 is the bottom edge.
            for (int i = 1; i < 7; i++)
            {
                graphics.DrawLine(pen, 0, i * splitContainer1.Panel1.Height / 6, splitContainer1.Panel1.Width / 80, i * splitContainer1.Panel1.Height / 6);
                graphics.DrawLine(pen, splitContainer1.Panel1.Width - (splitContainer1.Panel1.Width / 80), i * splitContainer1.Panel1.Height / 6, splitContainer1.Panel1.Width, i * splitContainer1.Panel1.Height / 6);
            }
            font.Dispose();
            pen.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Fills the personal-data boxes and the six T text boxes from values held on MonForm1,
        /// clearing each T box before setting it.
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
        /// Computes heart rate, three axes and four intervals from the AIP sample indices, stores
        /// them on MonForm1, and colours each label red when its value is outside the range checked
        /// here.
        /// </summary>
        private void RefDependent(object sender, EventArgs e)
        {
            int rate = 72;
            string text = "";
            FreqLabel.ForeColor = Color.Black;
            // rate falls back to 72 when the measured frequency is 0, so RR stays finite in the
            // QTc step. The label still shows the measured value.
            MonForm1.Frequentie = MonFuncties.FrequentieBepalen();
            rate = MonForm1.Frequentie;
            if (rate == 0)
            {
                rate = 72;
            }
            // The frequency label turns red below 60 or above 99.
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
                // WaardeVoorAs is called with first argument 1 and then 6 over the range AIP[0] to
                // AIP[1]. The two results serve as the x and y of a vector whose angle is the P
                // axis.
                int pX = MonFuncties.WaardeVoorAs(1, MonForm1.AIP[0], MonForm1.AIP[1]);
                int pY = MonFuncties.WaardeVoorAs(6, MonForm1.AIP[0], MonForm1.AIP[1]);
                // Atan2 returns radians between -π and π, and the factor 57 turns them into
                // approximate degrees. Equal pX and pY give 0.785 * 57 = 44.8, shown as 45; values
                // outside 0 to 90 turn the label red.
                double pAxis = Math.Atan2(pY, pX) * 57.0;
                if (pAxis > 90.0)
                {
                    AxePLabel.ForeColor = Color.Red;
                }
                if (pAxis < 0.0)
                {
                    AxePLabel.ForeColor = Color.Red;
                }
                // The "###" format rounds to a whole number and turns 0 into an empty string. In
                // that case TryParse fails and stores 0 in Paxis.
                text = pAxis.ToString("###");
                double.TryParse(text, out MonForm1.Paxis);
                AxePLabel.Text = "P " + text + "°";
            }
            else
            {
                AxePLabel.Visible = false;
                PQLabel.Visible = false;
            }
            AxeQRSLabel.ForeColor = Color.Black;
            // The QRS axis repeats the P-axis steps over AIP[2] to AIP[3], and it is always
            // computed.
            int qrsX = MonFuncties.WaardeVoorAs(1, MonForm1.AIP[2], MonForm1.AIP[3]);
            int qrsY = MonFuncties.WaardeVoorAs(6, MonForm1.AIP[2], MonForm1.AIP[3]);
            double qrsAxis = Math.Atan2(qrsY, qrsX) * 57.0;
            if (qrsAxis > 90.0)
            {
                AxeQRSLabel.ForeColor = Color.Red;
            }
            if (qrsAxis < 0.0)
            {
                AxeQRSLabel.ForeColor = Color.Red;
            }
            text = qrsAxis.ToString("###");
            AxeQRSLabel.Text = "QRS" + text + "°";
            double.TryParse(text, out MonForm1.QRSaxis);
            AxeTLabel.ForeColor = Color.Black;
            // The T axis repeats the same steps over AIP[4] to AIP[5].
            int tX = MonFuncties.WaardeVoorAs(1, MonForm1.AIP[4], MonForm1.AIP[5]);
            int tY = MonFuncties.WaardeVoorAs(6, MonForm1.AIP[4], MonForm1.AIP[5]);
            double tAxis = Math.Atan2(tY, tX) * 57.0;
            if (tAxis > 90.0)
            {
                AxeTLabel.ForeColor = Color.Red;
            }
            if (tAxis < 0.0)
            {
                AxeTLabel.ForeColor = Color.Red;
            }
            text = tAxis.ToString("###");
            AxeTLabel.Text = "T " + text + "°";
            double.TryParse(text, out MonForm1.Taxis);
            int ms = 0;
            // When AIP[0] <= 10, PQtime and the PQ label text keep their previous values, and the
            // label is hidden above.
            if (MonForm1.AIP[0] > 10)
            {
                PQLabel.ForeColor = Color.Black;
                // Index differences become milliseconds at 10/3 ms per sample with integer
                // division, so 45 samples give 150 and 46 give 153. PQ runs from AIP[0] to AIP[2]
                // and turns red outside 120 to 200.
                ms = (MonForm1.AIP[2] - MonForm1.AIP[0]) * 10 / 3;
                if (ms < 120)
                {
                    PQLabel.ForeColor = Color.Red;
                }
                if (ms > 200)
                {
                    PQLabel.ForeColor = Color.Red;
                }
                MonForm1.PQtime = ms;
                PQLabel.Text = "PQ" + ms;
            }
            QRSLabel.ForeColor = Color.Black;
            // QRS duration runs from AIP[2] to AIP[3] and turns red above 115.
            ms = (MonForm1.AIP[3] - MonForm1.AIP[2]) * 10 / 3;
            if (ms > 115)
            {
                QRSLabel.ForeColor = Color.Red;
            }
            MonForm1.QRStime = ms;
            QTLabel.ForeColor = Color.Black;
            QRSLabel.Text = "QRS" + ms;
            // QT runs from AIP[2] to AIP[5] and turns red outside 320 to 440.
            ms = (MonForm1.AIP[5] - MonForm1.AIP[2]) * 10 / 3;
            if (ms < 320)
            {
                QTLabel.ForeColor = Color.Red;
            }
            if (ms > 440)
            {
                QTLabel.ForeColor = Color.Red;
            }
            MonForm1.QTtime = ms;
            QTLabel.Text = "QT" + ms;
            QTcLabel.ForeColor = Color.Black;
            // RR is in seconds, and QTc divides QT by its square root. At 60 per minute QTc equals
            // QT, and at 90 per minute a QT of 360 gives 360 / 0.816 = 441. QTc turns red above
            // 460.
            double rr = 60.0 / rate;
            double qtc = ms / Math.Sqrt(rr);
            if (qtc > 460.0)
            {
                QTcLabel.ForeColor = Color.Red;
            }
            MonForm1.QTcTime = qtc;
            QTcLabel.Text = "QTc" + qtc.ToString("###");
        }
    }
}
