using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon 
{
	public partial class ViewForm : Form
	{
		/// <summary>
		/// Draws the six-lead view into Panel1 for the block selected by hScrollBar1; runs only
		/// while Done is not 1 and sets Done to 1 at the end, so a redraw needs Done reset first.
		/// </summary>
		private void FlowCanvas(object sender, EventArgs e)
		{
			int index = 0;
			int num2 = 0;
			int num3;
			// Vertical scale divisor used as (sample - mean) * height / num4; a larger
			// GlobalVerticalDivider gives a smaller num4 and taller traces, and HeightCheckBox
			// doubles num4, halving the trace height.
			int num4 = ((MonForm1.GlobalDivider * 4) * 0x10) / MonForm1.GlobalVerticalDivider;
			if (HeightCheckBox.Checked)
			{
				num4 *= 2;
			}
			int height = splitContainer1.Panel1.Height;
			int num6 = 0;
			int x = splitContainer1.Panel1.Width / 2;
			// Lane height for one lead: 23/144 of the panel, so six lanes cover 138/144 of the
			// height; with a 720-pixel panel num8 is 115 and num9 is 40.
			int num8 = (splitContainer1.Panel1.Height * 0x17) / 0x90;
			int num9 = splitContainer1.Panel1.Height / 0x12;
			GlobalOne = 0;
			int num10 = 0;
			int num11 = 0x2328;
			VecDrawed = 0;
			if (Done != 1)
			{
				// Each loaded block holds 9000 samples; the scroll value picks a 3000-sample start
				// within it (0, 3000 or 6000) and value / 12 picks the block to load.
				if ((hScrollBar1.Value % 3) == 0)
				{
					index = 0;
				}
				if ((hScrollBar1.Value % 3) == 1)
				{
					index = 0xbb8;
				}
				if ((hScrollBar1.Value % 3) == 2)
				{
					index = 0x1770;
				}
				// Below 12 the first block is loaded; when no previous recording is overlaid,
				// Paint is also called here.
				if (hScrollBar1.Value < 12)
				{
					MonForm1.LoadMon(MonForm1.MonFileName, (long)0L);
					if (Previous == 0)
					{
						Paint(sender, e);
					}
				}
				else
				{
					MonForm1.LoadMon(MonForm1.MonFileName, (long)(hScrollBar1.Value / 12));
				}
				// The loaded samples are copied into this form's own arrays, so the filters below
				// change these copies and leave MonForm1.A1..A6 unchanged.
				for (num2 = num10; num2 < num11; num2++)
				{
					A1[num2] = MonForm1.A1[num2];
				}
				for (num2 = num10; num2 < num11; num2++)
				{
					A2[num2] = MonForm1.A2[num2];
				}
				for (num2 = num10; num2 < num11; num2++)
				{
					A3[num2] = MonForm1.A3[num2];
				}
				for (num2 = num10; num2 < num11; num2++)
				{
					A4[num2] = MonForm1.A4[num2];
				}
				for (num2 = num10; num2 < num11; num2++)
				{
					A5[num2] = MonForm1.A5[num2];
				}
				for (num2 = num10; num2 < num11; num2++)
				{
					A6[num2] = MonForm1.A6[num2];
				}
				for (num2 = 0; num2 < 0x2328; num2++)
				{
					A14[num2] = MonForm1.A14[num2];
				}
				// The previous recording is copied and filtered the same way, but its baseline is
				// taken over samples 10 to 1480 only.
				if (Previous == 1)
				{
					for (num2 = num10; num2 < num11; num2++)
					{
						NB1[num2] = MonForm1.B1[num2];
					}
					for (num2 = num10; num2 < num11; num2++)
					{
						NB2[num2] = MonForm1.B2[num2];
					}
					for (num2 = num10; num2 < num11; num2++)
					{
						NB3[num2] = MonForm1.B3[num2];
					}
					for (num2 = num10; num2 < num11; num2++)
					{
						NB4[num2] = MonForm1.B4[num2];
					}
					for (num2 = num10; num2 < num11; num2++)
					{
						NB5[num2] = MonForm1.B5[num2];
					}
					for (num2 = num10; num2 < num11; num2++)
					{
						NB6[num2] = MonForm1.B6[num2];
					}
					// The NB arrays are replaced by the filter results, so the earlier copies only
					// matter when GlobalFilter is not 1.
					if (MonForm1.GlobalFilter == 1)
					{
						NB1 = MonFuncties.PreviousFilteren(MonForm1.B1, num10, num11);
						NB2 = MonFuncties.PreviousFilteren(MonForm1.B2, num10, num11);
						NB3 = MonFuncties.PreviousFilteren(MonForm1.B3, num10, num11);
						NB4 = MonFuncties.PreviousFilteren(MonForm1.B4, num10, num11);
						NB5 = MonFuncties.PreviousFilteren(MonForm1.B5, num10, num11);
						NB6 = MonFuncties.PreviousFilteren(MonForm1.B6, num10, num11);
						if (MonForm1.GlobalDriftFilter == 1)
						{
							NB1 = MonFuncties.StressFilter(ref NB1, MonForm1.Gelijkmaker, num10, num11);
							NB2 = MonFuncties.StressFilter(ref NB2, MonForm1.Gelijkmaker, num10, num11);
							NB3 = MonFuncties.StressFilter(ref NB3, MonForm1.Gelijkmaker, num10, num11);
							NB4 = MonFuncties.StressFilter(ref NB4, MonForm1.Gelijkmaker, num10, num11);
							NB5 = MonFuncties.StressFilter(ref NB5, MonForm1.Gelijkmaker, num10, num11);
							NB6 = MonFuncties.StressFilter(ref NB6, MonForm1.Gelijkmaker, num10, num11);
						}
					}
					meanPrev1 = MonFuncties.MeanBepalen(ref NB1, 10, 0x5c8, 2);
					meanPrev2 = MonFuncties.MeanBepalen(ref NB2, 10, 0x5c8, 2);
					meanPrev3 = MonFuncties.MeanBepalen(ref NB3, 10, 0x5c8, 2);
					meanPrev4 = MonFuncties.MeanBepalen(ref NB4, 10, 0x5c8, 2);
					meanPrev5 = MonFuncties.MeanBepalen(ref NB5, 10, 0x5c8, 2);
					meanPrev6 = MonFuncties.MeanBepalen(ref NB6, 10, 0x5c8, 2);
				}
				// The drift filter runs before AllesFilteren, so the main filter works on already
				// drift-corrected data.
				if (MonForm1.GlobalDriftFilter == 1)
				{
					A1 = MonFuncties.StressFilter(ref A1, MonForm1.Gelijkmaker, num10, num11);
					A2 = MonFuncties.StressFilter(ref A2, MonForm1.Gelijkmaker, num10, num11);
					A3 = MonFuncties.StressFilter(ref A3, MonForm1.Gelijkmaker, num10, num11);
					A4 = MonFuncties.StressFilter(ref A4, MonForm1.Gelijkmaker, num10, num11);
					A5 = MonFuncties.StressFilter(ref A5, MonForm1.Gelijkmaker, num10, num11);
					A6 = MonFuncties.StressFilter(ref A6, MonForm1.Gelijkmaker, num10, num11);
				}
				MonFuncties.AllesFilteren(ref A1, ref A2, ref A3, ref A4, ref A5, ref A6, MonForm1.GlobalFilter, num10, num11);
				MonFuncties.Filteren(ref A14, MonForm1.GlobalFilter, 0, 0x2328);
				mean1 = MonFuncties.MeanBepalen(ref A1, num10 + 50, num11 - 50, 2);
				mean2 = MonFuncties.MeanBepalen(ref A2, num10 + 50, num11 - 50, 2);
				mean3 = MonFuncties.MeanBepalen(ref A3, num10 + 50, num11 - 50, 2);
				mean4 = MonFuncties.MeanBepalen(ref A4, num10 + 50, num11 - 50, 2);
				mean5 = MonFuncties.MeanBepalen(ref A5, num10 + 50, num11 - 50, 2);
				mean6 = MonFuncties.MeanBepalen(ref A6, num10 + 50, num11 - 50, 2);
				// The panel is painted directly with CreateGraphics rather than in a Paint
				// handler, so anything that repaints the panel will overwrite this drawing.
				Graphics graphics = splitContainer1.Panel1.CreateGraphics();
				SolidBrush brush = new SolidBrush(MonFuncties.kleur(MonForm1.FondColor));
				Rectangle rect = new Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);
				graphics.FillRectangle(brush, rect);
				brush.Dispose();
				num3 = 0;
				num2 = 0;
				// GDI pen drawing needs the HDC; while it is held, Graphics drawing must not be
				// used, which is why ReleaseHdc comes before the DrawString calls.
				IntPtr ptr = graphics.GetHdc();
				IntPtr ptr2 = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
				SelectObject(ptr, ptr2);
				int num12 = 0;
				int num13 = 50;
				StatusLabel.Text = "";
				if ((MonForm1.GlobalFilter == 0) && (MonForm1.GlobalDriftFilter == 0))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrNoFilter;
				}
				if ((MonForm1.GlobalFilter == 1) && (MonForm1.GlobalDriftFilter == 0))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter1;
				}
				if ((MonForm1.GlobalFilter == 1) && (MonForm1.GlobalDriftFilter == 1))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter2;
				}
				if ((MonForm1.GlobalFilter == 2) && (MonForm1.GlobalDriftFilter == 1))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter3;
				}
				// num13 is the number of vertical grid divisions; it only changes for
				// OverAllDimension 1, 2, 4, 6 or 12, otherwise the default of 50 stays.
				if (OverAllDimension == 1)
				{
					StatusLabel.Text = StatusLabel.Text + "  Hor200ms/div 5sec/screen ";
					num13 = 0x19;
				}
				if (OverAllDimension == 2)
				{
					num13 = 50;
					StatusLabel.Text = StatusLabel.Text + "  Hor200ms/div 10sec/screen";
				}
				if (OverAllDimension == 4)
				{
					num13 = 40;
					StatusLabel.Text = StatusLabel.Text + "  Hor500ms/div 20sec/screen";
				}
				if (OverAllDimension == 6)
				{
					num13 = 30;
					StatusLabel.Text = StatusLabel.Text + "  Hor1sec/div 30sec/screen";
				}
				if (OverAllDimension == 12)
				{
					num13 = 60;
					StatusLabel.Text = StatusLabel.Text + "   Hor1sec/div 60sec/screen";
				}
				// Maps the vertical divider to the status text; an unlisted value shows the same
				// text as 16.
				switch (MonForm1.GlobalVerticalDivider)
				{
					case 0x20:
						StatusLabel.Text = StatusLabel.Text + " Vert:4div/millivolt";
						break;

					case 0x10:
						StatusLabel.Text = StatusLabel.Text + " Vert:2div/millivolt";
						break;

					case 8:
						StatusLabel.Text = StatusLabel.Text + " Vert:1div/millivolt";
						break;

					case 4:
						StatusLabel.Text = StatusLabel.Text + " Vert:0.5div/millivolt";
						break;

					case 2:
						StatusLabel.Text = StatusLabel.Text + " Vert:0.25div/millivolt";
						break;

					case 1:
						StatusLabel.Text = StatusLabel.Text + " Vert:0.125div/millivolt";
						break;

					default:
						StatusLabel.Text = StatusLabel.Text + " Vert:2div/millivolt";
						break;
				}
				int gridHeight = splitContainer1.Panel1.Height;
				num2 = 1;
				while (num2 < num13)
				{
					num12 = (num2 * splitContainer1.Panel1.Width) / num13;
					MoveToEx(ptr, num12, 0, IntPtr.Zero);
					LineTo(ptr, num12, gridHeight);
					num2++;
				}
				int width = splitContainer1.Panel1.Width;
				num2 = 1;
				// 36 horizontal grid rows, 6 for each of the six lead lanes.
				while (num2 < 0x24)
				{
					num12 = (num2 * splitContainer1.Panel1.Height) / 0x24;
					MoveToEx(ptr, 0, num12, IntPtr.Zero);
					LineTo(ptr, width, num12);
					num2++;
				}
				DeleteObject(ptr2);
				ptr2 = CreatePen(PenStyles.PS_SOLID, 2, 0);
				SelectObject(ptr, ptr2);
				// Short black ticks at both panel edges mark the bottom of each sixth of the
				// panel.
				for (num2 = 1; num2 < 7; num2++)
				{
					MoveToEx(ptr, num3, (num2 * splitContainer1.Panel1.Height) / 6, IntPtr.Zero);
					LineTo(ptr, splitContainer1.Panel1.Width / 60, (num2 * splitContainer1.Panel1.Height) / 6);
					MoveToEx(ptr, (int)(splitContainer1.Panel1.Width - (splitContainer1.Panel1.Width / 50)), (num2 * splitContainer1.Panel1.Height) / 6, IntPtr.Zero);
					LineTo(ptr, splitContainer1.Panel1.Width, (num2 * splitContainer1.Panel1.Height) / 6);
				}
				DeleteObject(ptr2);
				graphics.ReleaseHdc(ptr);
				Font font = new Font("Arial", 10f);
				vScrollBar2.Visible = false;
				// Each lead name is placed num9 below the top of its lane, num8 apart.
				graphics.DrawString("I", font, Brushes.Black, 8f, (float)num9);
				graphics.DrawString("II", font, Brushes.Black, 8f, (float)(num8 + num9));
				graphics.DrawString("III", font, Brushes.Black, 8f, (float)((num8 * 2) + num9));
				graphics.DrawString("AVR", font, Brushes.Black, 8f, (float)((num8 * 3) + num9));
				graphics.DrawString("AVL", font, Brushes.Black, 8f, (float)((num8 * 4) + num9));
				graphics.DrawString("AVF", font, Brushes.Black, 8f, (float)((num8 * 5) + num9));
				font.Dispose();
				int num15 = 0;
				int num16 = 0;
				Point point = new Point(0, 0);
				Point point2 = new Point(0, 0);
				Point point3 = new Point(0, 0);
				Point point4 = new Point(0, 0);
				Point point5 = new Point(0, 0);
				Point point6 = new Point(0, 0);
				Point point7 = new Point(0, 0);
				Point point8 = new Point(0, 0);
				Point point9 = new Point(0, 0);
				Point point10 = new Point(0, 0);
				Point point11 = new Point(0, 0);
				Point point12 = new Point(0, 0);
				point.X = num16;
				point3.X = num16;
				point5.X = num16;
				point7.X = num16;
				point9.X = num16;
				point11.X = num16;
				// The first point of each lead is set before the loop so the first segment starts
				// at the trace rather than at 0,0.
				num2 = index + 3;
				point2.Y = (((((A1[num2 - 2] - mean1) * height) / num4) + (num8 / 2)) + num6);
				point4.Y = (((((A2[num2 - 2] - mean2) * height) / num4) + ((num8 * 3) / 2)) + num6);
				point6.Y = (((((A3[num2 - 2] - mean3) * height) / num4) + ((num8 * 5) / 2)) + num6);
				point8.Y = (((((A4[num2 - 2] - mean4) * height) / num4) + ((num8 * 7) / 2)) + num6);
				point10.Y = (((((A5[num2 - 2] - mean5) * height) / num4) + ((num8 * 9) / 2)) + num6);
				point12.Y = (((((A6[num2 - 2] - mean6) * height) / num4) + ((num8 * 11) / 2)) + num6);
				ptr = graphics.GetHdc();
				ptr2 = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, MonFuncties.intkleur(MonForm1.SignalColor));
				SelectObject(ptr, ptr2);
				// num17 is how many samples one pass draws: 1498, 3002 or 5998 for 5, 10 or 20
				// seconds, and 8990 for 30 or 60 seconds, which also forces the start to 0. For
				// OverAllDimension 4 the start is capped at 3000 so index + num17 stays within
				// 9000.
				int num17 = 0x2328;
				if (OverAllDimension == 1)
				{
					num17 = 0x5da;
				}
				if (OverAllDimension == 2)
				{
					num17 = 0xbba;
				}
				if (OverAllDimension == 4)
				{
					if (index > 0xbb8)
					{
						index = 0xbb8;
					}
					num17 = 0x176e;
				}
				if (OverAllDimension == 6)
				{
					index = 0;
					num17 = 0x231e;
				}
				if (OverAllDimension == 12)
				{
					index = 0;
					num17 = 0x231e;
				}
				int num18 = 0;
				// Runs once, except in the 60-second view, where a second pass draws the next
				// block into the right half of the panel after num18 is set to half the width.
				while (true)
				{
					num2 = index + 4;
					while (num2 < (index + num17))
					{
						// x is half the panel width per 750 * OverAllDimension samples; at
						// OverAllDimension 2 and width 1000, 1500 samples span 500 pixels.
						num16 = num18 + (((num2 - (1 + index)) * x) / (750 * OverAllDimension));
						// Each segment runs from the previous point to the new one, so the lead
						// traces stay continuous.
						point.X = point2.X;
						point.Y = point2.Y;
						point3.X = point4.X;
						point3.Y = point4.Y;
						point5.X = point6.X;
						point5.Y = point6.Y;
						point7.X = point8.X;
						point7.Y = point8.Y;
						point9.X = point10.X;
						point9.Y = point10.Y;
						point11.X = point12.X;
						point11.Y = point12.Y;
						point2.X = num16;
						point4.X = num16;
						point6.X = num16;
						point8.X = num16;
						point10.X = num16;
						point12.X = num16;
						point2.Y = (((((A1[num2 - 2] - mean1) * height) / num4) + (num8 / 2)) + num6);
						point4.Y = ((((A2[num2 - 2] - mean2) * height) / num4) + ((num8 + (num8 / 2)) + num6));
						point6.Y = ((((A3[num2 - 2] - mean3) * height) / num4) + (((num8 * 2) + (num8 / 2)) + num6));
						point8.Y = ((((A4[num2 - 2] - mean4) * height) / num4) + (((num8 * 3) + (num8 / 2)) + num6));
						point10.Y = ((((A5[num2 - 2] - mean5) * height) / num4) + (((num8 * 4) + (num8 / 2)) + num6));
						point12.Y = ((((A6[num2 - 2] - mean6) * height) / num4) + (((num8 * 5) + (num8 / 2)) + num6));
						MoveToEx(ptr, point.X, point.Y, IntPtr.Zero);
						LineTo(ptr, point2.X, point2.Y);
						MoveToEx(ptr, point3.X, point3.Y, IntPtr.Zero);
						LineTo(ptr, point4.X, point4.Y);
						MoveToEx(ptr, point5.X, point5.Y, IntPtr.Zero);
						LineTo(ptr, point6.X, point6.Y);
						MoveToEx(ptr, point7.X, point7.Y, IntPtr.Zero);
						LineTo(ptr, point8.X, point8.Y);
						MoveToEx(ptr, point9.X, point9.Y, IntPtr.Zero);
						LineTo(ptr, point10.X, point10.Y);
						MoveToEx(ptr, point11.X, point11.Y, IntPtr.Zero);
						LineTo(ptr, point12.X, point12.Y);
						num2++;
					}
					if ((OverAllDimension != 12) || (num18 != 0))
					{
						break;
					}
					// The next block is loaded only when the scroll bar is at least 12 steps
					// from its maximum; otherwise the same data is drawn again on the right half.
					if (hScrollBar1.Value < (hScrollBar1.Maximum - 12))
					{
						MonForm1.LoadMon(MonForm1.MonFileName, (long)(hScrollBar1.Value / 12) + 1);
						// Copied and filtered as the first block was.
						for (num2 = num10; num2 < num11; num2++)
						{
							A1[num2] = MonForm1.A1[num2];
							A2[num2] = MonForm1.A2[num2];
							A3[num2] = MonForm1.A3[num2];
							A4[num2] = MonForm1.A4[num2];
							A5[num2] = MonForm1.A5[num2];
							A6[num2] = MonForm1.A6[num2];
						}
						if (MonForm1.GlobalDriftFilter == 1)
						{
							A1 = MonFuncties.StressFilter(ref A1, MonForm1.Gelijkmaker, num10, num11);
							A2 = MonFuncties.StressFilter(ref A2, MonForm1.Gelijkmaker, num10, num11);
							A3 = MonFuncties.StressFilter(ref A3, MonForm1.Gelijkmaker, num10, num11);
							A4 = MonFuncties.StressFilter(ref A4, MonForm1.Gelijkmaker, num10, num11);
							A5 = MonFuncties.StressFilter(ref A5, MonForm1.Gelijkmaker, num10, num11);
							A6 = MonFuncties.StressFilter(ref A6, MonForm1.Gelijkmaker, num10, num11);
						}
						MonFuncties.AllesFilteren(ref A1, ref A2, ref A3, ref A4, ref A5, ref A6, MonForm1.GlobalFilter, num10, num11);
					}
					num18 = splitContainer1.Panel1.Width / 2;
				}
				DeleteObject(ptr2);
				// The overlay is drawn in SignalColor1; each lead is shifted by minus its
				// previous-recording mean and by num9, so it sits lower than the current trace.
				if (Previous == 1)
				{
					ptr2 = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, MonFuncties.intkleur(MonForm1.SignalColor1));
					SelectObject(ptr, ptr2);
					num6 = 0;
					// The overlay starts at the left edge with sample index, as the traces do.
					int num19 = -(index * x) / (750 * OverAllDimension);
					while (true)
					{
						num2 = index + 2;
						// The same samples as the traces of this view.
						while (num2 < (index + num17 - 2))
						{
							num6 = -meanPrev1 * height / num4;
							MoveToEx(ptr, num19 + (((num2 - 2) * x) / (750 * OverAllDimension)), (((NB1[(num2 - 2) + num15] * height) / num4) + (num8 / 2)) + num9 + num6, IntPtr.Zero);
							LineTo(ptr, num19 + ((num2 * x) / (750 * OverAllDimension)), (((NB1[num2 + num15] * height) / num4) + (num8 / 2)) + num9 + num6);
							num6 = -meanPrev2 * height / num4;
							MoveToEx(ptr, num19 + (((num2 - 2) * x) / (750 * OverAllDimension)), ((((NB2[(num2 - 2) + num15] * height) / num4) + num8) + (num8 / 2)) + num9 + num6, IntPtr.Zero);
							LineTo(ptr, num19 + ((num2 * x) / (750 * OverAllDimension)), ((((NB2[num2 + num15] * height) / num4) + num8) + (num8 / 2)) + num9 + num6);
							num6 = -meanPrev3 * height / num4;
							MoveToEx(ptr, num19 + (((num2 - 2) * x) / (750 * OverAllDimension)), (((NB3[(num2 - 2) + num15] * height) / num4) + ((num8 * 2) + (num8 / 2))) + num9 + num6, IntPtr.Zero);
							LineTo(ptr, num19 + ((num2 * x) / (750 * OverAllDimension)), (((NB3[num2 + num15] * height) / num4) + ((num8 * 2) + (num8 / 2))) + num9 + num6);
							num6 = -meanPrev4 * height / num4;
							MoveToEx(ptr, num19 + (((num2 - 2) * x) / (750 * OverAllDimension)), ((((NB4[(num2 - 2) + num15] * height) / num4) + (num8 * 3)) + (num8 / 2)) + num9 + num6, IntPtr.Zero);
							LineTo(ptr, num19 + ((num2 * x) / (750 * OverAllDimension)), ((((NB4[num2 + num15] * height) / num4) + (num8 * 3)) + (num8 / 2)) + num9 + num6);
							num6 = -meanPrev5 * height / num4;
							MoveToEx(ptr, num19 + (((num2 - 2) * x) / (750 * OverAllDimension)), (((NB5[(num2 - 2) + num15] * height) / num4) + ((num8 * 4) + (num8 / 2))) + num9 + num6, IntPtr.Zero);
							LineTo(ptr, num19 + ((num2 * x) / (750 * OverAllDimension)), (((NB5[num2 + num15] * height) / num4) + ((num8 * 4) + (num8 / 2))) + num9 + num6);
							num6 = -meanPrev6 * height / num4;
							MoveToEx(ptr, num19 + (((num2 - 2) * x) / (750 * OverAllDimension)), (((NB6[(num2 - 2) + num15] * height) / num4) + ((num8 * 5) + (num8 / 2))) + num9 + num6, IntPtr.Zero);
							LineTo(ptr, num19 + ((num2 * x) / (750 * OverAllDimension)), (((NB6[num2 + num15] * height) / num4) + ((num8 * 5) + (num8 / 2))) + num9 + num6);
							num2++;
						}
						if ((OverAllDimension != 12) || (num19 != 0))
						{
							break;
						}
						if (hScrollBar1.Value < (hScrollBar1.Maximum - 4))
						{
							// The second half of the overlay loads the block from OldMonFileName,
							// using a stricter bound than the current recording, Maximum - 4.
							MonForm1.LoadMon(MonForm1.OldMonFileName, (long)(hScrollBar1.Value / 12));
						}
						num19 = splitContainer1.Panel1.Width / 2;
					}
					DeleteObject(ptr2);
				}
				graphics.ReleaseHdc(ptr);
				graphics.Dispose();
				// The vector panel is redrawn after the traces and released handles, before Done
				// is set.
				DrawVecPanel(sender, e);
				Done = 1;
			}
		}
		/// <summary>
		/// Condensed one-lead view: each loaded block fills half a line, so a line holds two
		/// blocks, one minute. mode sets the line spacing and the label step.
		/// </summary>
		private void FlowCanvasCondens(object sender, EventArgs e, int mode)
		{
			int[] numArray = new int[0x2328];
			int num = 4;
			int num2 = 0x2328;
			int num3 = 0;
			int num4 = 0;
			int num5 = 0;
			int num6 = 60;
			int num8;
			// Uses 12 instead of the 4 used in FlowCanvas, so traces are three times flatter and
			// fit the thin lines.
			int num7 = ((MonForm1.GlobalDivider * 12) * 0x10) / MonForm1.GlobalVerticalDivider;
			if (HeightCheckBox.Checked)
			{
				num7 *= 2;
			}
			int height = splitContainer1.Panel1.Height;
			int x = splitContainer1.Panel1.Width / 2;
			// The panel is split into 61 line slots; num10 is the baseline of the current line.
			int num10 = splitContainer1.Panel1.Height / 0x3d;
			int num11 = splitContainer1.Panel1.Height / 0x18;
			GlobalOne = 0;
			StatusLabel.Visible = true;
			if (Done != 1)
			{
				Graphics graphics = splitContainer1.Panel1.CreateGraphics();
				SolidBrush brush = new SolidBrush(MonFuncties.kleur(MonForm1.FondColor));
				Rectangle rect = new Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);
				graphics.FillRectangle(brush, rect);
				brush.Dispose();
				IntPtr ptr = graphics.GetHdc();
				IntPtr ptr2 = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
				SelectObject(ptr, ptr2);
				StatusLabel.Text = "  Hor 1sec/div - 1min/line ";
				if ((MonForm1.GlobalFilter == 0) && (MonForm1.GlobalDriftFilter == 0))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrNoFilter;
				}
				if ((MonForm1.GlobalFilter == 1) && (MonForm1.GlobalDriftFilter == 0))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter1;
				}
				if ((MonForm1.GlobalFilter == 1) && (MonForm1.GlobalDriftFilter == 1))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter2;
				}
				if ((MonForm1.GlobalFilter == 2) && (MonForm1.GlobalDriftFilter == 1))
				{
					StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter3;
				}
				int gridHeight = splitContainer1.Panel1.Height;
				int num14 = 1;
				while (num14 < num6)
				{
					num5 = (num14 * splitContainer1.Panel1.Width) / num6;
					MoveToEx(ptr, num5, 0, IntPtr.Zero);
					LineTo(ptr, num5, gridHeight);
					num14++;
				}
				DeleteObject(ptr2);
				graphics.ReleaseHdc(ptr);
				Font font = new Font("Arial", 14f);
				vScrollBar2.Visible = false;
				switch ((comboBox1.SelectedIndex + 1))
				{
					case 1:
						graphics.DrawString("I", font, Brushes.Black, 8f, (float)num11);
						break;

					case 2:
						graphics.DrawString("II", font, Brushes.Black, 8f, 10f);
						break;

					case 3:
						graphics.DrawString("III", font, Brushes.Black, 8f, (float)num11);
						break;

					case 4:
						graphics.DrawString("AVR", font, Brushes.Black, 8f, (float)num11);
						break;

					case 5:
						graphics.DrawString("AVL", font, Brushes.Black, 8f, (float)num11);
						break;

					case 6:
						graphics.DrawString("AVF", font, Brushes.Black, 8f, (float)num11);
						break;
				}
				font.Dispose();
				font = new Font("Arial", 6f);
				// Line labels 1 to 61 / mode, each mode slots apart, matching num10 moving by
				// Height * mode / 60 after each full line.
				for (num14 = 1; num14 < ((0x3d / mode) + 1); num14++)
				{
					graphics.DrawString(num14.ToString(), font, Brushes.Black, 8f, (float)((num14 * num10) * mode));
				}
				font.Dispose();
				font = new Font("Arial", 8f);
				graphics.DrawString("MIN", font, Brushes.Black, 18f, (float)(60 * num10));
				font.Dispose();
				Point point = new Point(0, 0);
				num8 = num + 3;
				// numArray is still all zero here, so this point only sets a starting Y; it is not
				// used to move the pen.
				point.Y = ((((numArray[num8 - 2] - this.mean1) * height) / num7) + (num10 * mode));
				ptr = graphics.GetHdc();
				ptr2 = CreatePen(PenStyles.PS_SOLID, 1, MonFuncties.intkleur(MonForm1.SignalColor));
				SelectObject(ptr, ptr2);
				// These lines change shared state: the view is set to 60 seconds and both filters
				// are turned off, and that stays in effect after this method returns.
				OverAllDimension = 12;
				MonForm1.GlobalFilter = 0;
				MonForm1.GlobalDriftFilter = 0;
				// Starts at the block the scroll position selects, and stops when LoadMon does not
				// return 1 or the end of the scroll range is reached.
				int num15 = (hScrollBar1.Value / 12);
				do
				{
					if (MonForm1.LoadMon(MonForm1.MonFileName, (long)num15) != 1)
					{
						break;
					}
					switch ((comboBox1.SelectedIndex + 1))
					{
						case 1:
							for (num8 = 0; num8 < 0x2328; num8++)
							{
								numArray[num8] = MonForm1.A1[num8];
							}
							break;

						case 2:
							for (num8 = 0; num8 < 0x2328; num8++)
							{
								numArray[num8] = MonForm1.A2[num8];
							}
							break;

						case 3:
							for (num8 = 0; num8 < 0x2328; num8++)
							{
								numArray[num8] = MonForm1.A3[num8];
							}
							break;

						case 4:
							for (num8 = 0; num8 < 0x2328; num8++)
							{
								numArray[num8] = MonForm1.A4[num8];
							}
							break;

						case 5:
							for (num8 = 0; num8 < 0x2328; num8++)
							{
								numArray[num8] = MonForm1.A5[num8];
							}
							break;

						case 6:
							for (num8 = 0; num8 < 0x2328; num8++)
							{
								numArray[num8] = MonForm1.A6[num8];
							}
							break;
					}
					// GlobalDriftFilter was just set to 0, so in this method this branch does not
					// run.
					if (MonForm1.GlobalDriftFilter == 1)
					{
						numArray = MonFuncties.StressFilter(ref numArray, MonForm1.Gelijkmaker, 0, 0x2328);
					}
					MonFuncties.Filteren(ref numArray, MonForm1.GlobalFilter, 0, 0x2328);
					mean1 = MonFuncties.MeanBepalen(ref numArray, 0, 900, 2);
					for (num8 = num; num8 < num2; num8++)
					{
						num3 = num4 + (((num8 - 1) * x) / (750 * OverAllDimension));
						point.X = num3;
						point.Y = (((numArray[num8 - 2] - this.mean1) * height) / num7) + num10;
						// LineTo continues from the last pen position, so each block joins on to
						// the one before it.
						LineTo(ptr, point.X, point.Y);
					}
					// The first block of a line goes to the left half; after the second, the
					// method moves to the next line and the pen jumps to its left edge.
					if (num4 == 0)
					{
						num4 = splitContainer1.Panel1.Width / 2;
					}
					else
					{
						num10 += (splitContainer1.Panel1.Height * mode) / 60;
						num4 = 0;
						MoveToEx(ptr, 0, point.Y, IntPtr.Zero);
					}
					num15++;
				}
				while ((num15 + 1) < hScrollBar1.Maximum);
				DeleteObject(ptr2);
				graphics.ReleaseHdc(ptr);
				graphics.Dispose();
				Done = 1;
			}
		}
		/// <summary>
		/// Single-lead detail view for LeadSelection 1 to 6 or 14; the previous recording's
		/// matching lead always goes into NB1, and the drawing is done by One.
		/// </summary>
		private void FlowCanvasEen(object sender, EventArgs e)
		{
			int num2;
			int[] numArray = new int[0x2328];
			StatusLabel.Text = "";
			if ((MonForm1.GlobalFilter == 0) && (MonForm1.GlobalDriftFilter == 0))
			{
				StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrNoFilter;
			}
			if ((MonForm1.GlobalFilter == 1) && (MonForm1.GlobalDriftFilter == 0))
			{
				StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter1;
			}
			if ((MonForm1.GlobalFilter == 1) && (MonForm1.GlobalDriftFilter == 1))
			{
				StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter2;
			}
			if ((MonForm1.GlobalFilter == 2) && (MonForm1.GlobalDriftFilter == 1))
			{
				StatusLabel.Text = StatusLabel.Text + " " + MonForm1.StrFilter3;
			}
			StatusLabel.Text = StatusLabel.Text + "  Hor:25mm/sec Vert:10mm/millivolt";
			// The scroll value selects the 9000-sample block with value / 12, and value % 4
			// selects a window within it.
			if (hScrollBar1.Value < 4)
			{
				MonForm1.LoadMon(MonForm1.MonFileName, (long)0L);
			}
			else
			{
				MonForm1.LoadMon(MonForm1.MonFileName, (long)(hScrollBar1.Value / 12));
			}
			switch (LeadSelection)
			{
				case 1:
					for (num2 = 0; num2 < 0x2328; num2++)
					{
						numArray[num2] = MonForm1.A1[num2];
					}
					if (Previous == 1)
					{
						for (num2 = 0; num2 < 0x2328; num2++)
						{
							NB1[num2] = MonForm1.B1[num2];
						}
					}
					break;

				case 2:
					for (num2 = 0; num2 < 0x2328; num2++)
					{
						numArray[num2] = MonForm1.A2[num2];
					}
					if (Previous == 1)
					{
						for (num2 = 0; num2 < 0x2328; num2++)
						{
							NB1[num2] = MonForm1.B2[num2];
						}
					}
					break;

				case 3:
					for (num2 = 0; num2 < 0x2328; num2++)
					{
						numArray[num2] = MonForm1.A3[num2];
					}
					if (Previous == 1)
					{
						for (num2 = 0; num2 < 0x2328; num2++)
						{
							NB1[num2] = MonForm1.B3[num2];
						}
					}
					break;

				case 4:
					for (num2 = 0; num2 < 0x2328; num2++)
					{
						numArray[num2] = MonForm1.A4[num2];
					}
					if (Previous == 1)
					{
						for (num2 = 0; num2 < 0x2328; num2++)
						{
							NB1[num2] = MonForm1.B4[num2];
						}
					}
					break;

				case 5:
					for (num2 = 0; num2 < 0x2328; num2++)
					{
						numArray[num2] = MonForm1.A5[num2];
					}
					if (Previous == 1)
					{
						for (num2 = 0; num2 < 0x2328; num2++)
						{
							NB1[num2] = MonForm1.B5[num2];
						}
					}
					break;

				case 6:
					for (num2 = 0; num2 < 0x2328; num2++)
					{
						numArray[num2] = MonForm1.A6[num2];
					}
					if (Previous == 1)
					{
						for (num2 = 0; num2 < 0x2328; num2++)
						{
							NB1[num2] = MonForm1.B6[num2];
						}
					}
					break;

				case 14:
					for (num2 = 0; num2 < 0x2328; num2++)
					{
						numArray[num2] = MonForm1.A14[num2];
					}
					if (Previous == 1)
					{
						for (num2 = 0; num2 < 0x2328; num2++)
						{
							NB1[num2] = MonForm1.B14[num2];
						}
					}
					break;
			}
			// Windows are 0–900, 500–1500, 1250–2250 and 2050–3000, so they overlap and only the
			// first 3000 samples of a block are ever shown.
			int index = 0;
			int num5 = 0xbb8;
			if ((hScrollBar1.Value % 4) == 0)
			{
				index = 0;
				num5 = 900;
			}
			if ((hScrollBar1.Value % 4) == 1)
			{
				index = 500;
				num5 = 0x5dc;
			}
			if ((hScrollBar1.Value % 4) == 2)
			{
				index = 0x4e2;
				num5 = 0x8ca;
			}
			if ((hScrollBar1.Value % 4) == 3)
			{
				index = 0x802;
				num5 = 0xbb8;
			}
			if (MonForm1.GlobalDriftFilter == 1)
			{
				// Lead 14 always uses the fixed drift setting 125 instead of Gelijkmaker.
				if (LeadSelection < 13)
				{
					numArray = MonFuncties.StressFilter(ref numArray, MonForm1.Gelijkmaker, index, num5);
				}
				else
				{
					numArray = MonFuncties.StressFilter(ref numArray, 0x7d, index, num5);
				}
			}
			// The mean is removed before Filteren, so the filter works on data centred on zero;
			// the previous trace in NB1 is passed to One without this step.
			mean1 = MonFuncties.MeanBepalen(ref numArray, index + 50, num5 - 50, 2);
			for (num2 = index; num2 < num5; num2++)
			{
				numArray[num2] -= mean1;
			}
			MonFuncties.Filteren(ref numArray, MonForm1.GlobalFilter, index, num5);
			One(ref numArray, ref NB1, LeadSelection, 0, 0, 0);
		}
	}
}
