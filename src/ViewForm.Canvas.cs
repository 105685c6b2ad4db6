/*
 * Renders 9000-sample blocks of lead data, loaded through MonForm1.LoadMon, onto
 * splitContainer1.Panel1. FlowCanvas draws all six leads (I, II, III, AVR, AVL, AVF) in stacked
 * lanes over a grid, and can add the matching previous recording in a second color.
 * FlowCanvasCondens draws one lead as a compressed strip, two blocks per one-minute line.
 * FlowCanvasEen picks a short window of one lead, removes its mean, filters it and hands it to
 * One. The horizontal scroll bar picks the block and the offset inside it, and FlowCanvas and
 * FlowCanvasCondens draw only while Done is not 1, then set it to 1. Graphics calls and Win32 GDI
 * pen calls are kept in separate stretches between GetHdc and ReleaseHdc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon 
{
	public partial class ViewForm : Form
	{
		/// <summary>
		/// Draws one screen of all six leads for the current scroll position: block number Value /
		/// 12, start sample from Value % 3, and screen length from OverAllDimension; returns
		/// without drawing when Done is 1.
		/// </summary>
		private void FlowCanvas(object sender, EventArgs e)
		{
			// First sample drawn at the left edge: 0, 3000 or 6000 from Value % 3, later capped or
			// reset by OverAllDimension; e.g. Value 7 gives 7 % 3 = 1, so index 3000 in block 0.
			int index = 0;
			int z = 0;
			int leftEdge;
			// Vertical scale divisor used as (sample - mean) * height / divisor; a larger
			// GlobalVerticalDivider gives a smaller divisor and taller traces, and HeightCheckBox
			// doubles divisor, halving the trace height.
			int divisor = ((MonForm1.GlobalDivider * 4) * 16) / MonForm1.GlobalVerticalDivider;
			if (HeightCheckBox.Checked)
			{
				divisor *= 2;
			}
			int height = splitContainer1.Panel1.Height;
			// Stays 0 for the current traces; the overlay reuses it for each lead's mean offset.
			int shift = 0;
			int halfWidth = splitContainer1.Panel1.Width / 2;
			// Lane height for one lead: 23/144 of the panel, so six lanes cover 138/144 of the
			// height; with a 720-pixel panel laneHeight is 115 and inset is 40.
			int laneHeight = (splitContainer1.Panel1.Height * 23) / 144;
			// Used both as the label offset inside a lane and as the extra downward offset of the
			// previous-recording overlay.
			int inset = splitContainer1.Panel1.Height / 18;
			GlobalOne = 0;
			int begin = 0;
			// begin and end cover the whole block, so copying and filtering always handle all 9000
			// samples.
			int end = 9000;
			VecDrawed = 0;
			if (Done != 1)
			{
				if ((hScrollBar1.Value % 3) == 0)
				{
					index = 0;
				}
				if ((hScrollBar1.Value % 3) == 1)
				{
					index = 3000;
				}
				if ((hScrollBar1.Value % 3) == 2)
				{
					index = 6000;
				}
				// For any Value below 12, Value / 12 is also 0, so both branches load block 0; the
				// split only decides whether Paint runs first, and only when no previous recording
				// is shown.
				if (hScrollBar1.Value < 12)
				{
					MonForm1.LoadMon(MonForm1.MonFileName, 0);
					if (Previous == 0)
					{
						Paint(sender, e);
					}
				}
				else
				{
					MonForm1.LoadMon(MonForm1.MonFileName, hScrollBar1.Value / 12);
				}
				// Copies the loaded block into the form's own arrays; the filter calls below work
				// on these through ref.
				for (z = begin; z < end; z++)
				{
					A1[z] = MonForm1.A1[z];
				}
				for (z = begin; z < end; z++)
				{
					A2[z] = MonForm1.A2[z];
				}
				for (z = begin; z < end; z++)
				{
					A3[z] = MonForm1.A3[z];
				}
				for (z = begin; z < end; z++)
				{
					A4[z] = MonForm1.A4[z];
				}
				for (z = begin; z < end; z++)
				{
					A5[z] = MonForm1.A5[z];
				}
				for (z = begin; z < end; z++)
				{
					A6[z] = MonForm1.A6[z];
				}
				// A14 is copied and filtered with Filteren but is not drawn by this method.
				for (z = 0; z < 9000; z++)
				{
					A14[z] = MonForm1.A14[z];
				}
				// With Previous set, B1 to B6 are copied into NB1 to NB6 as the overlay source.
				if (Previous == 1)
				{
					for (z = begin; z < end; z++)
					{
						NB1[z] = MonForm1.B1[z];
					}
					for (z = begin; z < end; z++)
					{
						NB2[z] = MonForm1.B2[z];
					}
					for (z = begin; z < end; z++)
					{
						NB3[z] = MonForm1.B3[z];
					}
					for (z = begin; z < end; z++)
					{
						NB4[z] = MonForm1.B4[z];
					}
					for (z = begin; z < end; z++)
					{
						NB5[z] = MonForm1.B5[z];
					}
					for (z = begin; z < end; z++)
					{
						NB6[z] = MonForm1.B6[z];
					}
					// With GlobalFilter 1 the raw copies are replaced by PreviousFilteren results;
					// the drift filter runs on them only when both flags are 1, so for NB the
					// order is main filter first, then drift filter.
					if (MonForm1.GlobalFilter == 1)
					{
						NB1 = MonFuncties.PreviousFilteren(MonForm1.B1, begin, end);
						NB2 = MonFuncties.PreviousFilteren(MonForm1.B2, begin, end);
						NB3 = MonFuncties.PreviousFilteren(MonForm1.B3, begin, end);
						NB4 = MonFuncties.PreviousFilteren(MonForm1.B4, begin, end);
						NB5 = MonFuncties.PreviousFilteren(MonForm1.B5, begin, end);
						NB6 = MonFuncties.PreviousFilteren(MonForm1.B6, begin, end);
						if (MonForm1.GlobalDriftFilter == 1)
						{
							NB1 = MonFuncties.StressFilter(ref NB1, MonForm1.Gelijkmaker, begin, end);
							NB2 = MonFuncties.StressFilter(ref NB2, MonForm1.Gelijkmaker, begin, end);
							NB3 = MonFuncties.StressFilter(ref NB3, MonForm1.Gelijkmaker, begin, end);
							NB4 = MonFuncties.StressFilter(ref NB4, MonForm1.Gelijkmaker, begin, end);
							NB5 = MonFuncties.StressFilter(ref NB5, MonForm1.Gelijkmaker, begin, end);
							NB6 = MonFuncties.StressFilter(ref NB6, MonForm1.Gelijkmaker, begin, end);
						}
					}
					// Overlay baselines come from samples 10 to 1480 only, a narrower range than
					// the 50 to 8950 used for the current traces.
					meanPrev1 = MonFuncties.MeanBepalen(ref NB1, 10, 1480, 2);
					meanPrev2 = MonFuncties.MeanBepalen(ref NB2, 10, 1480, 2);
					meanPrev3 = MonFuncties.MeanBepalen(ref NB3, 10, 1480, 2);
					meanPrev4 = MonFuncties.MeanBepalen(ref NB4, 10, 1480, 2);
					meanPrev5 = MonFuncties.MeanBepalen(ref NB5, 10, 1480, 2);
					meanPrev6 = MonFuncties.MeanBepalen(ref NB6, 10, 1480, 2);
				}
				// For the current traces the order is reversed from NB: drift filter first, then
				// AllesFilteren at level GlobalFilter.
				if (MonForm1.GlobalDriftFilter == 1)
				{
					A1 = MonFuncties.StressFilter(ref A1, MonForm1.Gelijkmaker, begin, end);
					A2 = MonFuncties.StressFilter(ref A2, MonForm1.Gelijkmaker, begin, end);
					A3 = MonFuncties.StressFilter(ref A3, MonForm1.Gelijkmaker, begin, end);
					A4 = MonFuncties.StressFilter(ref A4, MonForm1.Gelijkmaker, begin, end);
					A5 = MonFuncties.StressFilter(ref A5, MonForm1.Gelijkmaker, begin, end);
					A6 = MonFuncties.StressFilter(ref A6, MonForm1.Gelijkmaker, begin, end);
				}
				MonFuncties.AllesFilteren(ref A1, ref A2, ref A3, ref A4, ref A5, ref A6, MonForm1.GlobalFilter, begin, end);
				MonFuncties.Filteren(ref A14, MonForm1.GlobalFilter, 0, 9000);
				// These means centre each lead on its lane; 50 samples at each end of the block
				// are left out.
				mean1 = MonFuncties.MeanBepalen(ref A1, begin + 50, end - 50, 2);
				mean2 = MonFuncties.MeanBepalen(ref A2, begin + 50, end - 50, 2);
				mean3 = MonFuncties.MeanBepalen(ref A3, begin + 50, end - 50, 2);
				mean4 = MonFuncties.MeanBepalen(ref A4, begin + 50, end - 50, 2);
				mean5 = MonFuncties.MeanBepalen(ref A5, begin + 50, end - 50, 2);
				mean6 = MonFuncties.MeanBepalen(ref A6, begin + 50, end - 50, 2);
				// Background fill uses Graphics, so it must happen before GetHdc takes the device
				// context.
				Graphics graphics = splitContainer1.Panel1.CreateGraphics();
				SolidBrush brush = new SolidBrush(MonFuncties.kleur(MonForm1.FondColor));
				Rectangle rect = new Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);
				graphics.FillRectangle(brush, rect);
				brush.Dispose();
				leftEdge = 0;
				z = 0;
				// Between GetHdc and ReleaseHdc Graphics methods cannot be used, so the grid is
				// drawn with GDI pens and the lead names wait until the handle is released.
				IntPtr hDC = graphics.GetHdc();
				IntPtr hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
				SelectObject(hDC, hPen);
				int pos = 0;
				int divisions = 50;
				// Rebuilt from empty on every draw; filter pairs not listed, such as GlobalFilter
				// 0 with drift 1, add no filter text.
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
				// divisions is the number of vertical grid divisions; it only changes for
				// OverAllDimension 1, 2, 4, 6 or 12, otherwise the default of 50 stays.
				if (OverAllDimension == 1)
				{
					// divisions always equals screen time over time per division: 25 × 200 ms = 5
					// s, 50 × 200 ms = 10 s, 40 × 500 ms = 20 s, 30 × 1 s = 30 s, 60 × 1 s = 60 s.
					StatusLabel.Text = StatusLabel.Text + "  Hor200ms/div 5sec/screen ";
					divisions = 25;
				}
				if (OverAllDimension == 2)
				{
					divisions = 50;
					StatusLabel.Text = StatusLabel.Text + "  Hor200ms/div 10sec/screen";
				}
				if (OverAllDimension == 4)
				{
					divisions = 40;
					StatusLabel.Text = StatusLabel.Text + "  Hor500ms/div 20sec/screen";
				}
				if (OverAllDimension == 6)
				{
					divisions = 30;
					StatusLabel.Text = StatusLabel.Text + "  Hor1sec/div 30sec/screen";
				}
				if (OverAllDimension == 12)
				{
					divisions = 60;
					StatusLabel.Text = StatusLabel.Text + "   Hor1sec/div 60sec/screen";
				}
				// The text depends only on GlobalVerticalDivider; the HeightCheckBox doubling is
				// not shown, and unlisted values show the same text as 16.
				switch (MonForm1.GlobalVerticalDivider)
				{
					case 32:
						StatusLabel.Text = StatusLabel.Text + " Vert:4div/millivolt";
						break;

					case 16:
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
				z = 1;
				// Draws divisions - 1 vertical lines; the panel edges are not drawn. With width
				// 1000 and divisions 40 a line falls every 25 pixels, 39 lines in all.
				while (z < divisions)
				{
					pos = (z * splitContainer1.Panel1.Width) / divisions;
					MoveToEx(hDC, pos, 0, IntPtr.Zero);
					LineTo(hDC, pos, gridHeight);
					z++;
				}
				int width = splitContainer1.Panel1.Width;
				z = 1;
				// 35 horizontal lines split the height into 36 rows, six rows per sixth of the
				// panel.
				while (z < 36)
				{
					pos = (z * splitContainer1.Panel1.Height) / 36;
					MoveToEx(hDC, 0, pos, IntPtr.Zero);
					LineTo(hDC, width, pos);
					z++;
				}
				DeleteObject(hPen);
				// COLORREF 0 is black; this width-2 pen draws the lane tick marks.
				hPen = CreatePen(PenStyles.PS_SOLID, 2, 0);
				SelectObject(hDC, hPen);
				// Ticks sit at each sixth of the height, z = 6 being the bottom edge; the left
				// tick is Width/60 long, the right Width/50.
				for (z = 1; z < 7; z++)
				{
					MoveToEx(hDC, leftEdge, (z * splitContainer1.Panel1.Height) / 6, IntPtr.Zero);
					LineTo(hDC, splitContainer1.Panel1.Width / 60, (z * splitContainer1.Panel1.Height) / 6);
					MoveToEx(hDC, splitContainer1.Panel1.Width - (splitContainer1.Panel1.Width / 50), (z * splitContainer1.Panel1.Height) / 6, IntPtr.Zero);
					LineTo(hDC, splitContainer1.Panel1.Width, (z * splitContainer1.Panel1.Height) / 6);
				}
				DeleteObject(hPen);
				// The handle must be back with Graphics before DrawString can run.
				graphics.ReleaseHdc(hDC);
				Font font = new Font("Arial", 10f);
				vScrollBar2.Visible = false;
				// Each lead name is placed inset below the top of its lane, laneHeight apart.
				graphics.DrawString("I", font, Brushes.Black, 8f, inset);
				graphics.DrawString("II", font, Brushes.Black, 8f, laneHeight + inset);
				graphics.DrawString("III", font, Brushes.Black, 8f, (laneHeight * 2) + inset);
				graphics.DrawString("AVR", font, Brushes.Black, 8f, (laneHeight * 3) + inset);
				graphics.DrawString("AVL", font, Brushes.Black, 8f, (laneHeight * 4) + inset);
				graphics.DrawString("AVF", font, Brushes.Black, 8f, (laneHeight * 5) + inset);
				font.Dispose();
				// prevStart stays 0, so the overlay reads NB at the same sample index z as the
				// traces.
				int prevStart = 0;
				int px = 0;
				Point old1 = new Point(0, 0);
				Point new1 = new Point(0, 0);
				Point old2 = new Point(0, 0);
				Point new2 = new Point(0, 0);
				Point old3 = new Point(0, 0);
				Point new3 = new Point(0, 0);
				Point old4 = new Point(0, 0);
				Point new4 = new Point(0, 0);
				Point old5 = new Point(0, 0);
				Point new5 = new Point(0, 0);
				Point old6 = new Point(0, 0);
				Point new6 = new Point(0, 0);
				old1.X = px;
				old2.X = px;
				old3.X = px;
				old4.X = px;
				old5.X = px;
				old6.X = px;
				// Seeds the first points at x 0 with sample index + 1, so the loop's first segment
				// starts at the left edge; lane k is centred at laneHeight × (2k + 1) / 2.
				z = index + 3;
				// Example: sample 1020, mean 1000, height 720, divisor 160 gives 20 × 720 / 160 =
				// 90, plus laneHeight/2 = 57, so y 147; samples above the mean go lower on screen
				// because GDI y grows downward.
				new1.Y = (((((A1[z - 2] - mean1) * height) / divisor) + (laneHeight / 2)) + shift);
				new2.Y = (((((A2[z - 2] - mean2) * height) / divisor) + ((laneHeight * 3) / 2)) + shift);
				new3.Y = (((((A3[z - 2] - mean3) * height) / divisor) + ((laneHeight * 5) / 2)) + shift);
				new4.Y = (((((A4[z - 2] - mean4) * height) / divisor) + ((laneHeight * 7) / 2)) + shift);
				new5.Y = (((((A5[z - 2] - mean5) * height) / divisor) + ((laneHeight * 9) / 2)) + shift);
				new6.Y = (((((A6[z - 2] - mean6) * height) / divisor) + ((laneHeight * 11) / 2)) + shift);
				hDC = graphics.GetHdc();
				hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, MonFuncties.intkleur(MonForm1.SignalColor));
				SelectObject(hDC, hPen);
				// count is how many samples one pass draws: 1498, 3002 or 5998 for 5, 10 or 20
				// seconds, and 8990 for 30 or 60 seconds, which also forces the start to 0. For
				// OverAllDimension 4 the start is capped at 3000 so index + count stays within
				// 9000.
				int count = 9000;
				if (OverAllDimension == 1)
				{
					count = 1498;
				}
				if (OverAllDimension == 2)
				{
					count = 3002;
				}
				if (OverAllDimension == 4)
				{
					if (index > 3000)
					{
						index = 3000;
					}
					count = 5998;
				}
				if (OverAllDimension == 6)
				{
					index = 0;
					count = 8990;
				}
				if (OverAllDimension == 12)
				{
					index = 0;
					count = 8990;
				}
				// Left pixel of the current pass: 0 for the first pass, half the width for the
				// second pass of the 60-second view.
				int xStart = 0;
				// Runs once, except in the 60-second view, where a second pass draws the next
				// block into the right half of the panel after xStart is set to half the width.
				while (true)
				{
					// Sample z - 2 is drawn, so samples index + 2 through index + count - 3
					// appear; with index 3000 and count 1498 that is 3002 to 4495.
					z = index + 4;
					while (z < (index + count))
					{
						// Half the panel width spans 750 * OverAllDimension samples; at
						// OverAllDimension 2 and width 1000, 1500 samples span 500 pixels.
						px = xStart + (((z - (1 + index)) * halfWidth) / (750 * OverAllDimension));
						// Each step turns the last point into the start of a one-segment line per
						// lead; in the second pass the first start is the last point of the first
						// pass, so the trace joins across the middle.
						old1.X = new1.X;
						old1.Y = new1.Y;
						old2.X = new2.X;
						old2.Y = new2.Y;
						old3.X = new3.X;
						old3.Y = new3.Y;
						old4.X = new4.X;
						old4.Y = new4.Y;
						old5.X = new5.X;
						old5.Y = new5.Y;
						old6.X = new6.X;
						old6.Y = new6.Y;
						new1.X = px;
						new2.X = px;
						new3.X = px;
						new4.X = px;
						new5.X = px;
						new6.X = px;
						new1.Y = (((((A1[z - 2] - mean1) * height) / divisor) + (laneHeight / 2)) + shift);
						new2.Y = ((((A2[z - 2] - mean2) * height) / divisor) + ((laneHeight + (laneHeight / 2)) + shift));
						new3.Y = ((((A3[z - 2] - mean3) * height) / divisor) + (((laneHeight * 2) + (laneHeight / 2)) + shift));
						new4.Y = ((((A4[z - 2] - mean4) * height) / divisor) + (((laneHeight * 3) + (laneHeight / 2)) + shift));
						new5.Y = ((((A5[z - 2] - mean5) * height) / divisor) + (((laneHeight * 4) + (laneHeight / 2)) + shift));
						new6.Y = ((((A6[z - 2] - mean6) * height) / divisor) + (((laneHeight * 5) + (laneHeight / 2)) + shift));
						MoveToEx(hDC, old1.X, old1.Y, IntPtr.Zero);
						LineTo(hDC, new1.X, new1.Y);
						MoveToEx(hDC, old2.X, old2.Y, IntPtr.Zero);
						LineTo(hDC, new2.X, new2.Y);
						MoveToEx(hDC, old3.X, old3.Y, IntPtr.Zero);
						LineTo(hDC, new3.X, new3.Y);
						MoveToEx(hDC, old4.X, old4.Y, IntPtr.Zero);
						LineTo(hDC, new4.X, new4.Y);
						MoveToEx(hDC, old5.X, old5.Y, IntPtr.Zero);
						LineTo(hDC, new5.X, new5.Y);
						MoveToEx(hDC, old6.X, old6.Y, IntPtr.Zero);
						LineTo(hDC, new6.X, new6.Y);
						z++;
					}
					// Every view but the 60-second one stops after one pass, and that view stops
					// after its second pass once xStart is nonzero.
					if ((OverAllDimension != 12) || (xStart != 0))
					{
						break;
					}
					// The next block is loaded only when the scroll bar is at least 12 steps
					// from its maximum; otherwise the same data is drawn again on the right half.
					if (hScrollBar1.Value < (hScrollBar1.Maximum - 12))
					{
						MonForm1.LoadMon(MonForm1.MonFileName, hScrollBar1.Value / 12 + 1);
						// Copied and filtered as the first block was.
						for (z = begin; z < end; z++)
						{
							A1[z] = MonForm1.A1[z];
							A2[z] = MonForm1.A2[z];
							A3[z] = MonForm1.A3[z];
							A4[z] = MonForm1.A4[z];
							A5[z] = MonForm1.A5[z];
							A6[z] = MonForm1.A6[z];
						}
						if (MonForm1.GlobalDriftFilter == 1)
						{
							A1 = MonFuncties.StressFilter(ref A1, MonForm1.Gelijkmaker, begin, end);
							A2 = MonFuncties.StressFilter(ref A2, MonForm1.Gelijkmaker, begin, end);
							A3 = MonFuncties.StressFilter(ref A3, MonForm1.Gelijkmaker, begin, end);
							A4 = MonFuncties.StressFilter(ref A4, MonForm1.Gelijkmaker, begin, end);
							A5 = MonFuncties.StressFilter(ref A5, MonForm1.Gelijkmaker, begin, end);
							A6 = MonFuncties.StressFilter(ref A6, MonForm1.Gelijkmaker, begin, end);
						}
						// mean1 to mean6 are not recomputed here, so the right half is centred
						// with the first block's means.
						MonFuncties.AllesFilteren(ref A1, ref A2, ref A3, ref A4, ref A5, ref A6, MonForm1.GlobalFilter, begin, end);
					}
					// Once this is nonzero, the check above ends the loop after the next pass.
					xStart = splitContainer1.Panel1.Width / 2;
				}
				// Only the trace pen is freed; the handle stays held for the overlay.
				DeleteObject(hPen);
				// The overlay is drawn in SignalColor1; each lead is shifted by minus its
				// previous-recording mean and by inset, so it sits lower than the current trace.
				if (Previous == 1)
				{
					hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, MonFuncties.intkleur(MonForm1.SignalColor1));
					SelectObject(hDC, hPen);
					shift = 0;
					// The overlay starts at the left edge with sample index, as the traces do.
					int prevXStart = -(index * halfWidth) / (750 * OverAllDimension);
					while (true)
					{
						z = index + 2;
						// The same samples as the traces of this view.
						while (z < (index + count - 2))
						{
							// Recomputed per lead: the lead's sample scaled by height / divisor,
							// plus its lane centre, inset and this negative mean offset.
							shift = -meanPrev1 * height / divisor;
							MoveToEx(hDC, prevXStart + (((z - 2) * halfWidth) / (750 * OverAllDimension)), (((NB1[(z - 2) + prevStart] * height) / divisor) + (laneHeight / 2)) + inset + shift, IntPtr.Zero);
							LineTo(hDC, prevXStart + ((z * halfWidth) / (750 * OverAllDimension)), (((NB1[z + prevStart] * height) / divisor) + (laneHeight / 2)) + inset + shift);
							shift = -meanPrev2 * height / divisor;
							MoveToEx(hDC, prevXStart + (((z - 2) * halfWidth) / (750 * OverAllDimension)), ((((NB2[(z - 2) + prevStart] * height) / divisor) + laneHeight) + (laneHeight / 2)) + inset + shift, IntPtr.Zero);
							LineTo(hDC, prevXStart + ((z * halfWidth) / (750 * OverAllDimension)), ((((NB2[z + prevStart] * height) / divisor) + laneHeight) + (laneHeight / 2)) + inset + shift);
							shift = -meanPrev3 * height / divisor;
							MoveToEx(hDC, prevXStart + (((z - 2) * halfWidth) / (750 * OverAllDimension)), (((NB3[(z - 2) + prevStart] * height) / divisor) + ((laneHeight * 2) + (laneHeight / 2))) + inset + shift, IntPtr.Zero);
							LineTo(hDC, prevXStart + ((z * halfWidth) / (750 * OverAllDimension)), (((NB3[z + prevStart] * height) / divisor) + ((laneHeight * 2) + (laneHeight / 2))) + inset + shift);
							shift = -meanPrev4 * height / divisor;
							MoveToEx(hDC, prevXStart + (((z - 2) * halfWidth) / (750 * OverAllDimension)), ((((NB4[(z - 2) + prevStart] * height) / divisor) + (laneHeight * 3)) + (laneHeight / 2)) + inset + shift, IntPtr.Zero);
							LineTo(hDC, prevXStart + ((z * halfWidth) / (750 * OverAllDimension)), ((((NB4[z + prevStart] * height) / divisor) + (laneHeight * 3)) + (laneHeight / 2)) + inset + shift);
							shift = -meanPrev5 * height / divisor;
							MoveToEx(hDC, prevXStart + (((z - 2) * halfWidth) / (750 * OverAllDimension)), (((NB5[(z - 2) + prevStart] * height) / divisor) + ((laneHeight * 4) + (laneHeight / 2))) + inset + shift, IntPtr.Zero);
							LineTo(hDC, prevXStart + ((z * halfWidth) / (750 * OverAllDimension)), (((NB5[z + prevStart] * height) / divisor) + ((laneHeight * 4) + (laneHeight / 2))) + inset + shift);
							shift = -meanPrev6 * height / divisor;
							MoveToEx(hDC, prevXStart + (((z - 2) * halfWidth) / (750 * OverAllDimension)), (((NB6[(z - 2) + prevStart] * height) / divisor) + ((laneHeight * 5) + (laneHeight / 2))) + inset + shift, IntPtr.Zero);
							LineTo(hDC, prevXStart + ((z * halfWidth) / (750 * OverAllDimension)), (((NB6[z + prevStart] * height) / divisor) + ((laneHeight * 5) + (laneHeight / 2))) + inset + shift);
							z++;
						}
						if ((OverAllDimension != 12) || (prevXStart != 0))
						{
							break;
						}
						// This second pass reads NB1 to NB6 without recopying them after the load.
						if (hScrollBar1.Value < (hScrollBar1.Maximum - 4))
						{
							MonForm1.LoadMon(MonForm1.OldMonFileName, hScrollBar1.Value / 12);
						}
						prevXStart = splitContainer1.Panel1.Width / 2;
					}
					DeleteObject(hPen);
				}
				// The handle is released and the Graphics disposed before DrawVecPanel runs; Done
				// = 1 then makes repeat calls skip drawing while it stays 1.
				graphics.ReleaseHdc(hDC);
				graphics.Dispose();
				DrawVecPanel(sender, e);
				Done = 1;
			}
		}
		/// <summary>
		/// Draws the lead chosen in comboBox1 block by block from the scroll position, each
		/// 9000-sample block over half the width, so two blocks make one line; mode sets the
		/// spacing between lines and must not be 0, since 61 is divided by it.
		/// </summary>
		private void FlowCanvasCondens(object sender, EventArgs e, int mode)
		{
			// Local buffer, all zeros until the first block is copied in.
			int[] samples = new int[9000];
			// Starting at 4 means sample z - 2 starts at 2.
			int begin = 4;
			int end = 9000;
			int px = 0;
			int xStart = 0;
			int pos = 0;
			int divisions = 60;
			int z;
			// Uses 12 where FlowCanvas uses 4, so with the same settings the traces are a third as
			// tall; e.g. GlobalDivider 10 and GlobalVerticalDivider 16 give 120 here against 40
			// there.
			int divisor = ((MonForm1.GlobalDivider * 12) * 16) / MonForm1.GlobalVerticalDivider;
			if (HeightCheckBox.Checked)
			{
				divisor *= 2;
			}
			int height = splitContainer1.Panel1.Height;
			int halfWidth = splitContainer1.Panel1.Width / 2;
			// The panel is split into 61 line slots; lineY is the baseline of the current line.
			int lineY = splitContainer1.Panel1.Height / 61;
			int labelY = splitContainer1.Panel1.Height / 24;
			GlobalOne = 0;
			StatusLabel.Visible = true;
			if (Done != 1)
			{
				Graphics graphics = splitContainer1.Panel1.CreateGraphics();
				SolidBrush brush = new SolidBrush(MonFuncties.kleur(MonForm1.FondColor));
				Rectangle rect = new Rectangle(0, 0, splitContainer1.Panel1.Width, splitContainer1.Panel1.Height);
				graphics.FillRectangle(brush, rect);
				brush.Dispose();
				IntPtr hDC = graphics.GetHdc();
				IntPtr hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
				SelectObject(hDC, hPen);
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
				int k = 1;
				while (k < divisions)
				{
					pos = (k * splitContainer1.Panel1.Width) / divisions;
					MoveToEx(hDC, pos, 0, IntPtr.Zero);
					LineTo(hDC, pos, gridHeight);
					k++;
				}
				DeleteObject(hPen);
				graphics.ReleaseHdc(hDC);
				Font font = new Font("Arial", 14f);
				vScrollBar2.Visible = false;
				// A SelectedIndex outside 0 to 5 draws no lead name.
				switch ((comboBox1.SelectedIndex + 1))
				{
					case 1:
						graphics.DrawString("I", font, Brushes.Black, 8f, labelY);
						break;

					case 2:
						graphics.DrawString("II", font, Brushes.Black, 8f, 10f);
						break;

					case 3:
						graphics.DrawString("III", font, Brushes.Black, 8f, labelY);
						break;

					case 4:
						graphics.DrawString("AVR", font, Brushes.Black, 8f, labelY);
						break;

					case 5:
						graphics.DrawString("AVL", font, Brushes.Black, 8f, labelY);
						break;

					case 6:
						graphics.DrawString("AVF", font, Brushes.Black, 8f, labelY);
						break;
				}
				font.Dispose();
				font = new Font("Arial", 6f);
				// Line labels 1 to 61 / mode, each mode slots apart, matching lineY moving by
				// Height * mode / 60 after each full line.
				for (k = 1; k < ((61 / mode) + 1); k++)
				{
					graphics.DrawString(k.ToString(), font, Brushes.Black, 8f, (k * lineY) * mode);
				}
				font.Dispose();
				font = new Font("Arial", 8f);
				// MIN sits at the 60th of the 61 slots.
				graphics.DrawString("MIN", font, Brushes.Black, 18f, 60 * lineY);
				font.Dispose();
				Point point = new Point(0, 0);
				z = begin + 3;
				// samples is still all zero here, so this point only sets a starting Y; it is not
				// used to move the pen.
				point.Y = ((((samples[z - 2] - this.mean1) * height) / divisor) + (lineY * mode));
				hDC = graphics.GetHdc();
				hPen = CreatePen(PenStyles.PS_SOLID, 1, MonFuncties.intkleur(MonForm1.SignalColor));
				SelectObject(hDC, hPen);
				// Overwrites shared settings that stay changed after return; unless LoadMon
				// changes them, the drift branch below is skipped and Filteren gets level 0, while
				// the status text already shows the earlier filter choice.
				OverAllDimension = 12;
				MonForm1.GlobalFilter = 0;
				MonForm1.GlobalDriftFilter = 0;
				// Starts at the block the scroll position selects, and stops when LoadMon does not
				// return 1 or the end of the scroll range is reached.
				int block = (hScrollBar1.Value / 12);
				// Stops when LoadMon returns anything but 1, or when block + 1 reaches
				// hScrollBar1.Maximum.
				do
				{
					if (MonForm1.LoadMon(MonForm1.MonFileName, block) != 1)
					{
						break;
					}
					// With a SelectedIndex outside 0 to 5 nothing is copied, so samples keep the
					// previous block, or zeros for the first.
					switch ((comboBox1.SelectedIndex + 1))
					{
						case 1:
							for (z = 0; z < 9000; z++)
							{
								samples[z] = MonForm1.A1[z];
							}
							break;

						case 2:
							for (z = 0; z < 9000; z++)
							{
								samples[z] = MonForm1.A2[z];
							}
							break;

						case 3:
							for (z = 0; z < 9000; z++)
							{
								samples[z] = MonForm1.A3[z];
							}
							break;

						case 4:
							for (z = 0; z < 9000; z++)
							{
								samples[z] = MonForm1.A4[z];
							}
							break;

						case 5:
							for (z = 0; z < 9000; z++)
							{
								samples[z] = MonForm1.A5[z];
							}
							break;

						case 6:
							for (z = 0; z < 9000; z++)
							{
								samples[z] = MonForm1.A6[z];
							}
							break;
					}
					if (MonForm1.GlobalDriftFilter == 1)
					{
						samples = MonFuncties.StressFilter(ref samples, MonForm1.Gelijkmaker, 0, 9000);
					}
					MonFuncties.Filteren(ref samples, MonForm1.GlobalFilter, 0, 9000);
					// The baseline is recomputed for each block from its first 900 samples only.
					mean1 = MonFuncties.MeanBepalen(ref samples, 0, 900, 2);
					// With OverAllDimension 12 one block spans halfWidth: for halfWidth 500, z = 4
					// gives x 0 and z = 8999 gives 8998 × 500 / 9000 = 499.
					for (z = begin; z < end; z++)
					{
						px = xStart + (((z - 1) * halfWidth) / (750 * OverAllDimension));
						point.X = px;
						point.Y = (((samples[z - 2] - this.mean1) * height) / divisor) + lineY;
						// LineTo continues from the pen's current point, so the right-half block
						// joins the left-half block's last point.
						LineTo(hDC, point.X, point.Y);
					}
					if (xStart == 0)
					{
						xStart = splitContainer1.Panel1.Width / 2;
					}
					else
					{
						// Example: height 610 and mode 2 move the line down 20 pixels.
						lineY += (splitContainer1.Panel1.Height * mode) / 60;
						xStart = 0;
						// Puts the pen at the left edge at the last y, so the next line's first
						// segment starts at x 0.
						MoveToEx(hDC, 0, point.Y, IntPtr.Zero);
					}
					// Loop ends when LoadMon fails or block + 1 reaches hScrollBar1.Maximum.
					block++;
				}
				while ((block + 1) < hScrollBar1.Maximum);
				DeleteObject(hPen);
				graphics.ReleaseHdc(hDC);
				graphics.Dispose();
				Done = 1;
			}
		}
		/// <summary>
		/// Shows one lead (LeadSelection 1 to 6 or 14) over a window of 900 to 1000 samples picked
		/// by Value % 4, mean removed and filtered, then passes it with NB1 to One.
		/// </summary>
		private void FlowCanvasEen(object sender, EventArgs e)
		{
			int z;
			int[] samples = new int[9000];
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
			// Value 4 to 11 also gives Value / 12 = 0, so block 0 is loaded for every Value below
			// 12.
			if (hScrollBar1.Value < 4)
			{
				MonForm1.LoadMon(MonForm1.MonFileName, 0);
			}
			else
			{
				MonForm1.LoadMon(MonForm1.MonFileName, hScrollBar1.Value / 12);
			}
			// A LeadSelection not listed leaves samples all zero and NB1 untouched; with Previous
			// set, NB1 gets the previous recording's matching lead, whichever lead that is.
			switch (LeadSelection)
			{
				case 1:
					for (z = 0; z < 9000; z++)
					{
						samples[z] = MonForm1.A1[z];
					}
					if (Previous == 1)
					{
						for (z = 0; z < 9000; z++)
						{
							NB1[z] = MonForm1.B1[z];
						}
					}
					break;

				case 2:
					for (z = 0; z < 9000; z++)
					{
						samples[z] = MonForm1.A2[z];
					}
					if (Previous == 1)
					{
						for (z = 0; z < 9000; z++)
						{
							NB1[z] = MonForm1.B2[z];
						}
					}
					break;

				case 3:
					for (z = 0; z < 9000; z++)
					{
						samples[z] = MonForm1.A3[z];
					}
					if (Previous == 1)
					{
						for (z = 0; z < 9000; z++)
						{
							NB1[z] = MonForm1.B3[z];
						}
					}
					break;

				case 4:
					for (z = 0; z < 9000; z++)
					{
						samples[z] = MonForm1.A4[z];
					}
					if (Previous == 1)
					{
						for (z = 0; z < 9000; z++)
						{
							NB1[z] = MonForm1.B4[z];
						}
					}
					break;

				case 5:
					for (z = 0; z < 9000; z++)
					{
						samples[z] = MonForm1.A5[z];
					}
					if (Previous == 1)
					{
						for (z = 0; z < 9000; z++)
						{
							NB1[z] = MonForm1.B5[z];
						}
					}
					break;

				case 6:
					for (z = 0; z < 9000; z++)
					{
						samples[z] = MonForm1.A6[z];
					}
					if (Previous == 1)
					{
						for (z = 0; z < 9000; z++)
						{
							NB1[z] = MonForm1.B6[z];
						}
					}
					break;

				case 14:
					for (z = 0; z < 9000; z++)
					{
						samples[z] = MonForm1.A14[z];
					}
					if (Previous == 1)
					{
						for (z = 0; z < 9000; z++)
						{
							NB1[z] = MonForm1.B14[z];
						}
					}
					break;
			}
			int index = 0;
			int end = 3000;
			// The four windows overlap and lie within the first 3000 samples; e.g. Value 6 gives 6
			// % 4 = 2, so samples 1250 to 2250. The default end of 3000 is always replaced.
			if ((hScrollBar1.Value % 4) == 0)
			{
				index = 0;
				end = 900;
			}
			if ((hScrollBar1.Value % 4) == 1)
			{
				index = 500;
				end = 1500;
			}
			if ((hScrollBar1.Value % 4) == 2)
			{
				index = 1250;
				end = 2250;
			}
			if ((hScrollBar1.Value % 4) == 3)
			{
				index = 2050;
				end = 3000;
			}
			if (MonForm1.GlobalDriftFilter == 1)
			{
				// Lead 14 uses a fixed 125 in place of Gelijkmaker; leads 1 to 6 take Gelijkmaker.
				if (LeadSelection < 13)
				{
					samples = MonFuncties.StressFilter(ref samples, MonForm1.Gelijkmaker, index, end);
				}
				else
				{
					samples = MonFuncties.StressFilter(ref samples, 125, index, end);
				}
			}
			// For window 2 the mean covers samples 1300 to 2200.
			mean1 = MonFuncties.MeanBepalen(ref samples, index + 50, end - 50, 2);
			// Only the window is shifted to zero mean, and the filter then runs on the shifted
			// window alone; samples outside it keep their raw values.
			for (z = index; z < end; z++)
			{
				samples[z] -= mean1;
			}
			MonFuncties.Filteren(ref samples, MonForm1.GlobalFilter, index, end);
			One(ref samples, ref NB1, LeadSelection, 0, 0, 0);
		}
	}
}
