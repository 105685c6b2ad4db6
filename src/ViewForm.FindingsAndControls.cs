/*
 * Checks the current measurements against per-lead thresholds, lists each finding, and handles the
 * viewer's controls for colours, line thickness, layout, scrolling, clicks and the reference,
 * print and vector dialogs. Hints fills listBox1 with finding labels and listBox2 with the
 * matching threshold text. For each finding it also writes one slot, at a shared running index,
 * into the MonForm1 arrays AfleidingGetal, XA, YA and ZA. Most control handlers change a MonForm1
 * setting, set Done to 0 and then redraw. They redraw through ViewOrientation when GlobalOne is 0,
 * and through FlowCanvasEen otherwise. Paint runs the text save or personalia step, then
 * RefDependent, then Hints, in that order.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mon
{
    public partial class ViewForm : Form
    {
        /// <summary>
        /// Runs three passes of threshold tests: Q for five leads, ST below and above for six
        /// leads, and T below and above for six leads. Each passing test adds one label to listBox1
        /// and one threshold line to listBox2. It also fills slot G of AfleidingGetal, XA, YA and
        /// ZA, then advances G. G can reach 29 (5 + 12 + 12), so those arrays need at least 29
        /// slots. Slots past the final G keep whatever an earlier call left in them.
        /// </summary>
        private void Hints(object sender, EventArgs e)
        {
            string S = MonForm1.S713;
            int G = 0;
            // Runs before the list boxes are cleared and before any measurement is read.
            MonFuncties.LocalProtocol();
            // Both lists are rebuilt from empty on every call, so repeated calls do not pile up
            // old findings.
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            if ((MonForm1.QQQQ1 * 100) > MonForm1.Q_sens1 * MonForm1.RRRR1)
            {
                S = S + " I";
                listBox1.Items.Add(S);
                // Q findings store AIP[2] and AIP[3] in XA and YA and set ZA to 1. The ST and T
                // findings below set ZA to 0.
                MonForm1.AfleidingGetal[G] = 1;
                MonForm1.XA[G] = MonForm1.AIP[2];
                MonForm1.YA[G] = MonForm1.AIP[3];
                MonForm1.ZA[G] = 1;
                G++;
                listBox2.Items.Add("Q I > " + MonForm1.Q_sens1.ToString() + " % R");
            }
            // S is reset to the base label before each lead, so every label carries a single lead
            // name.
            S = MonForm1.S713;
            if ((MonForm1.QQQQ2 * 100) > MonForm1.Q_sens2 * MonForm1.RRRR2)
            {
                S = S + " II";
                listBox1.Items.Add(S);
                MonForm1.AfleidingGetal[G] = 2;
                MonForm1.XA[G] = MonForm1.AIP[2];
                MonForm1.YA[G] = MonForm1.AIP[3];
                MonForm1.ZA[G] = 1;
                G++;
                listBox2.Items.Add("Q II > " + MonForm1.Q_sens2.ToString() + " % R");
            }
            S = MonForm1.S713;
            if ((MonForm1.QQQQ3 * 100) > MonForm1.Q_sens3 * MonForm1.RRRR3)
            {
                S = S + " III";
                listBox1.Items.Add(S);
                MonForm1.AfleidingGetal[G] = 3;
                MonForm1.XA[G] = MonForm1.AIP[2];
                MonForm1.YA[G] = MonForm1.AIP[3];
                MonForm1.ZA[G] = 1;
                G++;
                listBox2.Items.Add("Q III > " + MonForm1.Q_sens3.ToString() + " % R");
            }
            S = MonForm1.S713;
            // The Q pass tests leads 1, 2, 3, 5 and 6 only. Lead number 4 gets no Q entry here.
            if ((MonForm1.QQQQ5 * 100) > MonForm1.Q_sens5 * MonForm1.RRRR5)
            {
                S = S + " AVL";
                listBox1.Items.Add(S);
                MonForm1.AfleidingGetal[G] = 5;
                MonForm1.XA[G] = MonForm1.AIP[2];
                MonForm1.YA[G] = MonForm1.AIP[3];
                MonForm1.ZA[G] = 1;
                G++;
                listBox2.Items.Add("Q AVL > " + MonForm1.Q_sens5.ToString() + " % R");
            }
            S = MonForm1.S713;
            if ((MonForm1.QQQQ6 * 100) > MonForm1.Q_sens6 * MonForm1.RRRR6)
            { 
                S = S + " AVF"; 
                listBox1.Items.Add(S);
                MonForm1.AfleidingGetal[G] = 6;
                MonForm1.XA[G] = MonForm1.AIP[2];
                MonForm1.YA[G] = MonForm1.AIP[3];
                MonForm1.ZA[G] = 1;
                G++;
                listBox2.Items.Add("Q AVF > " + MonForm1.Q_sens6.ToString() + " % R");
            }

            // ST pass: each lead is tested against its negative limit and then its positive limit.
            // The values stored for these findings are AIP[3] and AIP[4].
            string SS = MonForm1.S714;
            // Flags when SSST1 lies below the negated ST_neg1. Example: ST_neg1 = 10 and SSST1 =
            // -15 gives -15 < -10, so it is flagged. The listBox2 text shows ST_neg1 divided by
            // 10, followed by "mm".
            if ((MonForm1.SSST1) < (-MonForm1.ST_neg1))
            {
                SS = SS + " I neg";
                MonForm1.AfleidingGetal[G] = 1;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add(" I : ST < " + (MonForm1.ST_neg1 / 10).ToString() + " mm");
            }
            // SS is not reset between this lead's negative and positive tests. If both tests pass,
            // the second label keeps the first suffix as well.
            if ((MonForm1.SSST1) > (MonForm1.ST_pos1))
            {
                SS = SS + " I pos";
                MonForm1.AfleidingGetal[G] = 1;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add(" I : ST > " + (MonForm1.ST_pos1 / 10).ToString() + " mm");
            }
            SS = MonForm1.S714;
            if ((MonForm1.SSST2) < (-MonForm1.ST_neg2))
            {
                SS = SS + " II neg";
                MonForm1.AfleidingGetal[G] = 2;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add(" II: ST < " + (MonForm1.ST_neg2 / 10).ToString() + " mm");
            }
            if ((MonForm1.SSST2) > (MonForm1.ST_pos2))
            {
                SS = SS + " II pos";
                MonForm1.AfleidingGetal[G] = 2;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add(" II: ST > " + (MonForm1.ST_pos2 / 10).ToString() + " mm");
            }
            // For lead III the lead name is put into the prefix once, ahead of both tests. Each
            // passing test then appends only " neg" or " pos".
            SS = MonForm1.S714 + " III ";
            if ((MonForm1.SSST3) < (-MonForm1.ST_neg3))
            {
                SS = SS + " neg";
                MonForm1.AfleidingGetal[G] = 3;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add("III: ST < " + (MonForm1.ST_neg3 / 10).ToString() + " mm");
            }
            if ((MonForm1.SSST3) > (MonForm1.ST_pos3))
            {
                SS = SS + " pos";
                MonForm1.AfleidingGetal[G] = 3;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add("III: ST > " + (MonForm1.ST_pos3 / 10).ToString() + " mm");
            }
            SS = MonForm1.S714;
            if ((MonForm1.SSST4) < (-MonForm1.ST_neg4))
            {
                SS = SS + " AVR neg";
                MonForm1.AfleidingGetal[G] = 4;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add(" AVR: ST < " + (MonForm1.ST_neg4 / 10).ToString() + " mm");
            }
            if ((MonForm1.SSST4) > (MonForm1.ST_pos4))
            {
                SS = SS + " AVR pos";
                MonForm1.AfleidingGetal[G] = 4;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add(" AVR: ST > " + (MonForm1.ST_pos4 / 10).ToString() + " mm");
            }
            SS = MonForm1.S714;
            if ((MonForm1.SSST5) < (-MonForm1.ST_neg5))
            {
                SS = SS + " AVL neg";
                MonForm1.AfleidingGetal[G] = 5;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add("AVL: ST < " + (MonForm1.ST_neg5 / 10).ToString() + " mm");
            }
            if ((MonForm1.SSST5) > (MonForm1.ST_pos5))
            {
                SS = SS + " AVL pos";
                MonForm1.AfleidingGetal[G] = 5;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add("AVL: ST > " + (MonForm1.ST_pos5 / 10).ToString() + " mm");
            }
            SS = MonForm1.S714;
            if ((MonForm1.SSST6) < (-MonForm1.ST_neg6))
            {
                SS = SS + " AVF neg";
                MonForm1.AfleidingGetal[G] = 6;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add("AVF: ST < " + (MonForm1.ST_neg6 / 10).ToString() + " mm");
            }
            if ((MonForm1.SSST6) > (MonForm1.ST_pos6))
            {
                SS = SS + " AVF pos";
                MonForm1.AfleidingGetal[G] = 6;
                MonForm1.XA[G] = MonForm1.AIP[3];
                MonForm1.YA[G] = MonForm1.AIP[4];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS);
                listBox2.Items.Add("AVF : ST > " + (MonForm1.ST_pos6 / 10).ToString() + " mm");
            }


            // T pass: SS1 builds the below-limit labels and SS2 builds the above-limit labels.
            // Both are reset to their base strings before each lead. The values stored for these
            // findings are AIP[4] and AIP[5].
            string SS1 = MonForm1.S715;
            string SS2 = MonForm1.S716;
            // The limit is T_neg1 percent of RRRR1, with the multiply done before the division by
            // 100. The test only counts when RRRR1 exceeds SSSS1. Example: T_neg1 = 10 and RRRR1 =
            // 1000 give a limit of 100. TTTT1 = 80 is then flagged, but only if RRRR1 > SSSS1.
            if ((MonForm1.TTTT1) < (MonForm1.T_neg1 * MonForm1.RRRR1 / 100) && MonForm1.RRRR1 > MonForm1.SSSS1)
            {
                SS1 = SS1 + " I ";
                MonForm1.AfleidingGetal[G] = 1;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS1);
                listBox2.Items.Add("I: T < " + MonForm1.T_neg1.ToString() + " %R");
            }
            // Same form as the test above, using T_pos1. Example: T_pos1 = 60 and RRRR1 = 1000
            // give a limit of 600, so TTTT1 = 700 is flagged.
            if ((MonForm1.TTTT1) > (MonForm1.T_pos1 * MonForm1.RRRR1 / 100) && MonForm1.RRRR1 > MonForm1.SSSS1)
            {
                SS2 = SS2 + " I ";
                MonForm1.AfleidingGetal[G] = 1;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS2);
                listBox2.Items.Add("I: T > " + MonForm1.T_pos1.ToString() + " %R");
            }

            SS1 = MonForm1.S715;
            SS2 = MonForm1.S716;

            if ((MonForm1.TTTT2) < (MonForm1.T_neg2 * MonForm1.RRRR2 / 100) && MonForm1.RRRR2 > MonForm1.SSSS2)
            {
                SS1 = SS1 + " II";
                MonForm1.AfleidingGetal[G] = 2;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS1);
                listBox2.Items.Add("II: T < " + MonForm1.T_neg2.ToString() + " %R");
            }
            if ((MonForm1.TTTT2) > (MonForm1.T_pos2 * MonForm1.RRRR2 / 100) && MonForm1.RRRR2 > MonForm1.SSSS2)
            {
                SS2 = SS2 + " II";
                MonForm1.AfleidingGetal[G] = 2;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS2);
                listBox2.Items.Add("II: T > " + MonForm1.T_pos2.ToString() + " %R");
            }
            SS1 = MonForm1.S715;
            SS2 = MonForm1.S716;

            if ((MonForm1.TTTT3) < (MonForm1.T_neg3 * MonForm1.RRRR3 / 100) && MonForm1.RRRR3 > MonForm1.SSSS3)
            {
                SS1 = SS1 + " III";
                MonForm1.AfleidingGetal[G] = 3;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS1);
                listBox2.Items.Add("III: T < " + MonForm1.T_neg3.ToString() + " %R");
            }
            if ((MonForm1.TTTT3) > (MonForm1.T_pos3 * MonForm1.RRRR3 / 100) && MonForm1.RRRR3 > MonForm1.SSSS3)
            {
                SS2 = SS2 + " III";
                MonForm1.AfleidingGetal[G] = 3;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS2);
                listBox2.Items.Add("III: T > " + MonForm1.T_pos3.ToString() + " %R");
            }
            SS1 = MonForm1.S715;
            SS2 = MonForm1.S716;
            if ((MonForm1.TTTT4) < (MonForm1.T_neg4 * MonForm1.RRRR4 / 100) && MonForm1.RRRR4 > MonForm1.SSSS4)
            {
                SS1 = SS1 + " AVR";
                MonForm1.AfleidingGetal[G] = 4;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS1);
                listBox2.Items.Add("AVR: T < " + MonForm1.T_neg4.ToString() + " %R");
            }
            if ((MonForm1.TTTT4) > (MonForm1.T_pos4 * MonForm1.RRRR4 / 100) && MonForm1.RRRR4 > MonForm1.SSSS4)
            {
                SS2 = SS2 + " AVR";
                MonForm1.AfleidingGetal[G] = 4;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS2);
                listBox2.Items.Add("AVR: T > " + MonForm1.T_pos4.ToString() + " %R");
            }
            SS1 = MonForm1.S715;
            SS2 = MonForm1.S716;

            if ((MonForm1.TTTT5) < (MonForm1.T_neg5 * MonForm1.RRRR5 / 100) && MonForm1.RRRR5 > MonForm1.SSSS5)
            {
                SS1 = SS1 + " AVL";
                MonForm1.AfleidingGetal[G] = 5;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS1);
                listBox2.Items.Add("AVL: T < " + MonForm1.T_neg5.ToString() + " %R");
            }
            if ((MonForm1.TTTT5) > (MonForm1.T_pos5 * MonForm1.RRRR5 / 100) && MonForm1.RRRR5 > MonForm1.SSSS5)
            {
                SS2 = SS2 + " AVL";
                MonForm1.AfleidingGetal[G] = 5;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS2);
                listBox2.Items.Add("AVL: T > " + MonForm1.T_pos5.ToString() + " %R");
            }
            SS1 = MonForm1.S715;
            SS2 = MonForm1.S716;
            if ((MonForm1.TTTT6) < (MonForm1.T_neg6 * MonForm1.RRRR6 / 100) && MonForm1.RRRR6 > MonForm1.SSSS6)
            {
                SS1 = SS1 + " AVF";
                MonForm1.AfleidingGetal[G] = 6;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS1);
                listBox2.Items.Add("AVF: T < " + MonForm1.T_neg6.ToString() + " %R");
            }
            if ((MonForm1.TTTT6) > (MonForm1.T_pos6 * MonForm1.RRRR6 / 100) && MonForm1.RRRR6 > MonForm1.SSSS6)
            {
                SS2 = SS2 + " AVF";
                MonForm1.AfleidingGetal[G] = 6;
                MonForm1.XA[G] = MonForm1.AIP[4];
                MonForm1.YA[G] = MonForm1.AIP[5];
                MonForm1.ZA[G] = 0;
                G++;
                listBox1.Items.Add(SS2);
                listBox2.Items.Add("AVF: T > " + MonForm1.T_pos6.ToString() + " %R");
            }
            SS1 = MonForm1.S715;
            SS2 = MonForm1.S716;
            // This fallback message goes into listBox1 only, so listBox2 stays empty when nothing
            // is flagged. Because of it, listBox1 always holds at least one line once this method
            // has run.
            if (listBox1.Items.Count<1)
            {
                listBox1.Items.Add("No abnormal Q,ST or T detected");
            }
        }
        /// <summary>
        /// Resets VecDrawed, then saves or asks for the patient text, then calls RefDependent and
        /// Hints in that order.
        /// </summary>
        private void Paint(object sender, EventArgs e)
        {
            VecDrawed = 0;
            // The personalia step runs only when both NameBox and BirthBox hold fewer than two
            // characters. If either one has text, the current text is saved instead.
            if (NameBox.Text.Length < 2 && BirthBox.Text.Length < 2)
            {
                Personalia(sender, e);
            }
            else
            {
                SaveTekstView(sender, e);
            }
            RefDependent(sender, e);
            Hints(sender, e);
        }
        /// <summary>
        /// Dispatches on ViewMode. The values 5, 10, 20, 30 and 60 select the matching view. The
        /// values 1801–1806 and 3601–3606 share the two minute-based views.
        /// </summary>
        private void ViewOrientation(object sender, EventArgs e)
        {
            switch (ViewMode)
            {
                case 5: FiveSecView(sender, e); break;
                case 10: TenSecView(sender, e); break;
                case 20: TwentySecView(sender, e); break;
                case 30: TirtySecView(sender, e); break;
                case 60: SixtySecView(sender, e); break;
                case 1801: case 1802: case 1803: case 1804: case 1805:case 1806: ThirtyMinutsView(sender, e); break;
                case 3601: case 3602: case 3603: case 3604: case 3605: case 3606: SixtyMinutsView(sender, e); break;
                // Any ViewMode outside the listed cases falls back to the ten-second view.
                default: TenSecView(sender, e); break;
            }
        }
        /// <summary>
        /// The chosen colour is packed as R in bits 16–23, G in bits 8–15 and B in bits 0–7, with
        /// the top byte zero. The redraw below runs even when the dialog is cancelled.
        /// </summary>
        private void SignalColor1_Click(object sender, EventArgs e)
        {
            // The stored value has no alpha byte, so Color.FromArgb(int) gives the preset colour
            // an alpha of 0. Only its R, G and B parts are read back below.
            colorDialog1.Color = Color.FromArgb(MonForm1.SignalColor1);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                byte red = colorDialog1.Color.R;
                int green = colorDialog1.Color.G;
                int blue = colorDialog1.Color.B;
                // The byte red is promoted to int before the shift. Example: R = 255, G = 128, B =
                // 0 gives 16711680 + 32768 + 0 = 16744448.
                MonForm1.SignalColor1 = (red << 16) + (green << 8) + blue;
            }
            // This reset-and-redraw tail is shared by the colour, thickness and reference
            // handlers. GlobalOne picks the view: 0 redraws the multi-lead view through
            // ViewOrientation, and anything else redraws through FlowCanvasEen.
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Same flow as SignalColor1_Click, but it edits MonForm1.SignalColor2.
        /// </summary>
        private void SignalColor2_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Color.FromArgb(MonForm1.SignalColor2);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                byte red = colorDialog1.Color.R;
                int green = colorDialog1.Color.G;
                int blue = colorDialog1.Color.B;
                MonForm1.SignalColor2 = (red << 16) + (green << 8) + blue;
            }
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Same flow as SignalColor1_Click, but it edits MonForm1.GridColor.
        /// </summary>
        private void GridColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Color.FromArgb(MonForm1.GridColor);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                byte red = colorDialog1.Color.R;
                int green = colorDialog1.Color.G;
                int blue = colorDialog1.Color.B;
                MonForm1.GridColor = (red << 16) + (green << 8) + blue;
            }
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Besides storing FondColor, this applies the colour to the form's own background straight
        /// away.
        /// </summary>
        private void BackColorButton_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Color.FromArgb(MonForm1.FondColor);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                int red = colorDialog1.Color.R;
                int green = colorDialog1.Color.G;
                int blue = colorDialog1.Color.B;
                MonForm1.FondColor = (red << 16) + (green << 8) + blue;
                // Alpha is forced to 255 here, because the packed value alone would give a fully
                // transparent colour.
                this.BackColor = Color.FromArgb(255, red, green, blue);
                // Processes pending window messages so the new background is painted before the
                // view redraw below.
                Application.DoEvents();
            }
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Stores IconColor and paints the same opaque colour onto ten toolbar buttons. The redraw
        /// below still runs if the dialog is cancelled.
        /// </summary>
        private void IconColorButton_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Color.FromArgb(MonForm1.IconColor);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                int red = colorDialog1.Color.R;
                int green = colorDialog1.Color.G;
                int blue = colorDialog1.Color.B;
                MonForm1.IconColor = (red << 16) + (green << 8) + blue;
                Color color = Color.FromArgb(255, red, green, blue);
                LeadsButton.BackColor = color;
                PreviousButton.BackColor = color;
                FiltersButton.BackColor = color;
                RefButton.BackColor = color;
                PrintButton.BackColor = color;
                PdfButton.BackColor=color;
                ImageButton.BackColor=color;
                ActionButton.BackColor = color;
                CancelButton.BackColor = color;
                QuitButton.BackColor = color;
            }
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // There is no upper bound on thickness here. Each click adds one.
            MonForm1.SignalThickness++;
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        private void button3_Click(object sender, EventArgs e)
        {
            MonForm1.SignalThickness--;
            // Decrementing from 1 gives 0, which is put back to 1, so thickness stays at least 1
            // as long as it started there.
            if (MonForm1.SignalThickness == 0) MonForm1.SignalThickness = 1;
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Takes the splitter position directly from the event's SplitX.
            splitContainer1.SplitterDistance = e.SplitX;
        }
        private void SignalColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Color.FromArgb(MonForm1.SignalColor);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                byte red = colorDialog1.Color.R;
                int green = colorDialog1.Color.G;
                int blue = colorDialog1.Color.B;
                MonForm1.SignalColor = (red << 16) + (green << 8) + blue;
            }
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Re-lays out Panel1 after the splitter moves. The name and birth rows are pinned near the
        /// left edge, with their second boxes placed right after the first. All six text boxes are
        /// set to x = 6.
        /// </summary>
        private void splitContainer1_SplitterMoved_1(object sender, SplitterEventArgs e)
        {
            NameBox.Left = 6;
            FirstNameBox.Left = 6 + NameBox.Width;
            BirthBox.Left = 10;
            IdBox.Left = 6 + BirthBox.Width;
            TtextBox1.Left = 6;
            TtextBox2.Left = 6;
            TtextBox3.Left = 6;
            TtextBox4.Left = 6;
            TtextBox5.Left = 6;
            TtextBox6.Left = 6;
            // Puts vScrollBar3 in Panel1's bottom-right corner, with a 6-pixel gap above the
            // bottom edge and flush to the right.
            vScrollBar3.Top = splitContainer1.Panel1.Bottom - (vScrollBar3.Height + 6);
            vScrollBar3.Left = splitContainer1.Panel1.Width - (vScrollBar3.Width);
            Done = 0;
            // Enables timer1 instead of redrawing directly. The new splitter distance is also kept
            // in MonForm1.SplitterDist.
            timer1.Enabled = true;
            MonForm1.SplitterDist = splitContainer1.SplitterDistance;
        }
        /// <summary>
        /// A click picks a lead from its vertical position and a location from its horizontal
        /// position. The right button then redraws through ViewOrientation and the left button
        /// through FlowCanvasEen. Other buttons only update the state.
        /// </summary>
        private void splitContainer1_Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Each scroll step stands for 2.5 seconds, so four steps make 10 seconds. Example:
            // Maximum = 48 gives 48 / 4 * 10 = 120, and Value = 3 shows "Sec 7.5-10 of 120".
            int MaxView = hScrollBar1.Maximum / 4 * 10;
            hScrollBar1.SmallChange = 1;
            hScrollBar1.LargeChange = 1;
            this.Text = "Sec " + (hScrollBar1.Value * 2.5).ToString() + "-" + (hScrollBar1.Value * 2.5 + 2.5).ToString() + " of " + MaxView.ToString();
            // LeadSelector uses sixths of the whole splitContainer1 height, with the bottom sixth
            // and below giving 6.
            if (e.Y < (splitContainer1.Height / 6)) { MonForm1.LeadSelector = 1; }
            else if (e.Y < (splitContainer1.Height * 2 / 6)) { MonForm1.LeadSelector = 2; }
            else if (e.Y < (splitContainer1.Height * 3 / 6)) { MonForm1.LeadSelector = 3; }
            else if (e.Y < (splitContainer1.Height * 4 / 6)) { MonForm1.LeadSelector = 4; }
            else if (e.Y < (splitContainer1.Height * 5 / 6)) { MonForm1.LeadSelector = 5; }
            else { MonForm1.LeadSelector = 6; }
            // Scales the click's X across Panel1's width to the range 0–2999. Example: a width of
            // 1000 and X = 500 give 1500.
            MonForm1.GlobalLocation = e.X * 3000 / splitContainer1.Panel1.Width;
            // LeadSelection uses sixths of Panel1's height with strict comparisons. A Y that lands
            // exactly on a boundary matches no test and leaves LeadSelection unchanged.
            if (e.Y < (splitContainer1.Panel1.Height / 6))
            {
                LeadSelection = 1;
            }
            if (e.Y > (splitContainer1.Panel1.Height / 6) && e.Y < (splitContainer1.Panel1.Height / 3))
            {
                LeadSelection = 2;
            }
            if (e.Y > (splitContainer1.Panel1.Height / 3) && e.Y < (splitContainer1.Panel1.Height / 2))
            {
                LeadSelection = 3;
            }
            if (e.Y > (splitContainer1.Panel1.Height / 2) && e.Y < (splitContainer1.Panel1.Height * 4 / 6))
            {
                LeadSelection = 4;
            }
            if (e.Y > (splitContainer1.Panel1.Height * 4 / 6) && e.Y < (splitContainer1.Panel1.Height * 5 / 6))
            {
                LeadSelection = 5;
            }
            if (e.Y > (splitContainer1.Panel1.Height * 5 / 6))
            {
                LeadSelection = 6;
            }
            if (e.Button == MouseButtons.Right)
            {
                ViewOrientation(sender, e);
            }
            if (e.Button == MouseButtons.Left)
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Copies the selected finding into the first of the six text boxes whose trimmed text is
        /// shorter than two characters. If all six are filled, nothing changes.
        /// </summary>
        private void ArrowLabel_Click(object sender, EventArgs e)
        {
            // With nothing selected the first line is used. That relies on listBox1 not being
            // empty, which holds once Hints has run.
            if (listBox1.SelectedIndex < 0)
            {
                listBox1.SelectedIndex = 0;
            }
            string S = listBox1.Items[listBox1.SelectedIndex].ToString();
            if (TtextBox1.Text.Trim().Length < 2) { TtextBox1.Text = S; }
            else if (TtextBox2.Text.Trim().Length < 2) { TtextBox2.Text = S; }
            else if (TtextBox3.Text.Trim().Length < 2) { TtextBox3.Text = S; }
            else if (TtextBox4.Text.Trim().Length < 2) { TtextBox4.Text = S; }
            else if (TtextBox5.Text.Trim().Length < 2) { TtextBox5.Text = S; }
            else if (TtextBox6.Text.Trim().Length < 2) { TtextBox6.Text = S; }
        }
        /// <summary>
        /// Saves the text, opens the reference dialog, then reloads the file from offset 0. It then
        /// rebuilds RefDependent and the findings before redrawing.
        /// </summary>
        private void RefButton_Click(object sender, EventArgs e)
        {
            SaveTekstView(sender, e);
            MonForm1.AutoRefDone = false;
            // AutoRefDone is set to true only when AIP[3] is above 100. Otherwise it stays false
            // for the dialog.
            if (MonForm1.AIP[3] > 100) MonForm1.AutoRefDone = true;
            // ShowDialog blocks until the form closes, so the reload below sees whatever the
            // dialog changed.
            RefForm F = new RefForm();
            F.ShowDialog();
            while (F.Visible == true)
            {
                Application.DoEvents();
            }
            MonForm1.LoadMon(MonForm1.MonFileName, 0);
            RefDependent(sender, e);
            Hints(sender, e);
            // The dialog's close repaints the viewer blank; Done = 0 redraws the view it showed.
            Done = 0;
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Maps the scroll value to a 10-second window, updates the title, tooltip and
        /// GlobalViewPosition, then redraws.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value raises ValueChanged again, so the handler re-enters once with Maximum
            // - 1. The outer call then carries on with that value, and the view is redrawn twice.
            if (hScrollBar1.Value == hScrollBar1.Maximum)
            {
                hScrollBar1.Value = hScrollBar1.Value - 1;
            }
            // VecPanel is hidden once the value passes 4. Nothing here shows it again.
            if (hScrollBar1.Value > 4)
            {
                VecPanel.Visible = false;
            }
            int MaxView = hScrollBar1.Maximum / 4 * 10;
            // The value is truncated to whole groups of four before scaling. Example: Value = 9
            // gives 9 / 4 = 2, so the window is "Sec 20-30", GlobalViewPosition is 2 and the
            // tooltip reads 22.5.
            int min = (hScrollBar1.Value) / 4 * 10;
            this.Text = "Sec " + min.ToString() + "-" + (min + 10).ToString() + "    " + MaxView.ToString();
            MonForm1.GlobalViewPosition = hScrollBar1.Value / 4;
            Done = 0;
            toolTip1.SetToolTip(this.hScrollBar1, (hScrollBar1.Value * 2.5).ToString() + "/" + (hScrollBar1.Maximum/4*10).ToString() + " sec");
            if (GlobalOne == 0)
            {
                ViewOrientation(sender, e);
            }
            else
            {
                FlowCanvasEen(sender, e);
            }
        }
        /// <summary>
        /// Saves the text and view, reloads a data block, filters it, opens the print dialog and
        /// then redraws the multi-lead view.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            SaveTekstView(sender, e);
            // GlobalOne and LeadSelection are cleared before saving. Because GlobalOne is 0, the
            // redraw at the end always goes through ViewOrientation.
            GlobalOne = 0; LeadSelection = 0;
             Saved = false;
            SaveView(sender, e);
            // This loop spins on the UI thread and returns only after SaveView has set Saved to
            // true.
            while (Saved == false) { }
            // The block to load is the scroll value divided by 12 and truncated. Example: Value =
            // 30 loads block 2.
            MonForm1.LoadMon(MonForm1.MonFileName, hScrollBar1.Value /12);
            int Start = 0;
            int N = 9000;
            // The drift filter runs only when GlobalDriftFilter > 0, and always before the general
            // filter. All six leads and A14 are filtered over the whole block, N = 9000 samples,
            // which the 30-second layout prints.
            if (MonForm1.GlobalDriftFilter > 0)
            {
                MonForm1.A1 = MonFuncties.StressFilter(ref MonForm1.A1, MonForm1.Gelijkmaker, Start, N);
                MonForm1.A2 = MonFuncties.StressFilter(ref MonForm1.A2, MonForm1.Gelijkmaker, Start, N);
                MonForm1.A3 = MonFuncties.StressFilter(ref MonForm1.A3, MonForm1.Gelijkmaker, Start, N);
                MonForm1.A4 = MonFuncties.StressFilter(ref MonForm1.A4, MonForm1.Gelijkmaker, Start, N);
                MonForm1.A5 = MonFuncties.StressFilter(ref MonForm1.A5, MonForm1.Gelijkmaker, Start, N);
                MonForm1.A6 = MonFuncties.StressFilter(ref MonForm1.A6, MonForm1.Gelijkmaker, Start, N);
            }
            MonFuncties.AllesFilteren(ref MonForm1.A1, ref MonForm1.A2, ref MonForm1.A3, ref MonForm1.A4, ref MonForm1.A5, ref MonForm1.A6,
                MonForm1.GlobalFilter, 0, N);
            MonFuncties.Filteren(ref MonForm1.A14, MonForm1.GlobalFilter, 0, N);
            // The filtered A1–A6 and A14 stay in MonForm1 for the print dialog to use.
            PrintForm P=new PrintForm(); 
            P.ShowDialog();
            while (P.Visible == true)
            {
                Application.DoEvents();
            }
            // Redraws the multi-lead view, which the dialog's close left blank.
            Done = 0;
            ViewOrientation(sender, e);
        }
        /// <summary>
        /// Saves the current text, then opens the vector form without blocking, so both forms stay
        /// usable.
        /// </summary>
        private void VectorButton_Click(object sender, EventArgs e)
        {
            SaveTekstView(sender, e);
            VectoForm F = new VectoForm();
            F.Show();
        }
        /// <summary>
        /// Stores the scroll value in FREQSENS and sets Done to 0. No redraw is started here, so
        /// the change shows on the next redraw.
        /// </summary>
        private void vScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            MonForm1.FREQSENS = vScrollBar2.Value;
            Done = 0;
        }
    }
}
