/*
 * Menu and button handlers of the ECG viewer, all working on MonForm1's shared signal and
 * settings. The time-window handlers set ViewMode, the scroll steps and the title, then redraw
 * through FlowCanvas or FlowCanvasCondens. The filter, thickness, scale and colour handlers change
 * a shared setting, reset Done to 0 and redraw, through ViewOrientation when GlobalOne is 0 and
 * FlowCanvasEen otherwise. The report buttons save the current view, reload the block at the
 * scroll position, filter it and open PDFForm or MonImageForm as modal dialogs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Mon
{
	partial class ViewForm
	{
		// Ten sec view
		private void TenSecView(object sender, EventArgs e)
		{
			// Scroll units are 2.5 s each, four per 10 s window, so one SmallChange or LargeChange
			// moves exactly one window.
			ViewMode = 10;
			OverAllDimension = 2;
		
			hScrollBar1.SmallChange = 4;
			hScrollBar1.LargeChange = 4;

			// Scroll units become seconds by /4*10, with the integer division done first. Maximum
			// 1440 gives 3600, and Value 6 gives 6/4 = 1, so the title reads Sec 10-20.
			int AuxMax = hScrollBar1.Maximum/4*10;
			int AuxVal = hScrollBar1.Value/4*10;
			this.Text = "Sec " + AuxVal.ToString() + "-" + (AuxVal+10).ToString() + " of " + AuxMax.ToString();
		
			hScrollBar1.SmallChange = 4;
		
			Done = 0;
			comboBox1.Visible = false;
			FlowCanvas(sender,e);
		}

		// Twenty sec view
		private void TwentySecView(object sender, EventArgs e)
		{
			ViewMode = 20;
			OverAllDimension = 4;

			hScrollBar1.SmallChange = 8;
			hScrollBar1.LargeChange = 8;

			int AuxMax = hScrollBar1.Maximum/4*10;
			int AuxVal = hScrollBar1.Value/4*10;
			this.Text = "Sec " + AuxVal.ToString() + "-" + (AuxVal+20).ToString() + " of " + AuxMax.ToString();
			
			hScrollBar1.SmallChange = 8;
			
			Done = 0;
			comboBox1.Visible = false;
			FlowCanvas(sender,e);
		}

		// Thirty sec view
		private void TirtySecView(object sender, EventArgs e)
		{
			ViewMode = 30;
			OverAllDimension = 6;

			hScrollBar1.SmallChange = 12;
			hScrollBar1.LargeChange = 12;
			
			int AuxMax = hScrollBar1.Maximum/4*10;
			int AuxVal = hScrollBar1.Value/4*10;
			this.Text = "Sec " + AuxVal.ToString() + "-" + (AuxVal+30).ToString() + " of " + AuxMax.ToString();
			
			hScrollBar1.SmallChange = 12;
			
			Done = 0;
			comboBox1.Visible = false;
			FlowCanvas(sender,e);
		}

		// Sixty sec view
		private void SixtySecView(object sender, EventArgs e)
		{
			ViewMode = 60;
			OverAllDimension = 12;

			hScrollBar1.SmallChange = 24;
			hScrollBar1.LargeChange = 24;
			
			int AuxMax = hScrollBar1.Maximum/4*10;
			int AuxVal = hScrollBar1.Value/4*10;
			this.Text = "Sec " + AuxVal.ToString() + "-" + (AuxVal+60).ToString() + " of " + AuxMax.ToString();
			
			Done = 0;
			comboBox1.Visible = false;
			FlowCanvas(sender,e);
		}

		// Thirty minuts view
		private void ThirtyMinutsView(object sender, EventArgs e)
		{
			// ViewMode carries the combo choice as an offset from 1801, or from 3601 in the hour
			// view; the combo is shown only in these two condensed views.
			ViewMode = 1801 + comboBox1.SelectedIndex;
			comboBox1.Visible = true;
			
			Previous = 0;
			Done = 0;
			this.Text = " 30 min ";
			FlowCanvasCondens(sender,e,2);
		}

		// Sixty minuts view
		private void SixtyMinutsView(object sender, EventArgs e)
		{
			ViewMode = 3601 + comboBox1.SelectedIndex;
			comboBox1.Visible = true;
			
			Previous = 0;
			Done = 0;
			this.Text = " 1 HR ";
			FlowCanvasCondens(sender,e,1);	
		}
		
		// Testing function
		private void TestView(object sender, EventArgs e)
		{
			// Selects lead 14, the A14 signal, and draws it alone.
			LeadSelection = 14;
			FlowCanvasEen(sender,e);
		}
		
		// Filters button click
		private void FiltersButton_MouseClick(object sender, MouseEventArgs e)
		{
			string S730off = MonForm1.S730 + " off";
			string S730_1 = "0.005-105 Hertz -3dB";
			string S730_2 = "0.016-105 Hertz -3dB";
			string S730_3 = "0.016-40 Hertz -3dB";
			
			// The four items map to the (GlobalFilter, GlobalDriftFilter) pairs (0,0), (1,0),
			// (1,1) and (2,1), handled by F1Button to F4Button. The item matching the current pair
			// is checked, and any other pair leaves none checked.
			if (e.Button == MouseButtons.Left)
			{
				// Show contextmenu
				ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
				
				contextMenuStrip.Items.Add(S730off, null, this.F1Button);
				contextMenuStrip.Items.Add(S730_1, null, this.F2Button);
				contextMenuStrip.Items.Add(S730_2, null, this.F3Button);
				contextMenuStrip.Items.Add(S730_3, null, this.F4Button);
				
				contextMenuStrip.Show(this, new Point(FiltersButton.Left, e.Y+30));
				
				if (MonForm1.GlobalFilter == 0 && MonForm1.GlobalDriftFilter == 0)
					((ToolStripMenuItem)contextMenuStrip.Items[0]).Checked = true;
				
				if (MonForm1.GlobalFilter == 1 && MonForm1.GlobalDriftFilter == 0)
					((ToolStripMenuItem)contextMenuStrip.Items[1]).Checked = true;

				if (MonForm1.GlobalFilter == 1 && MonForm1.GlobalDriftFilter == 1)
					((ToolStripMenuItem)contextMenuStrip.Items[2]).Checked = true;

				if (MonForm1.GlobalFilter == 2 && MonForm1.GlobalDriftFilter == 1)
					((ToolStripMenuItem)contextMenuStrip.Items[3]).Checked = true;
			}
		}

		private void F1Button(object Source, EventArgs e)
		{
			// The tooltip repeats the chosen item's text, so hovering shows the active filter.
			toolTip1.SetToolTip(FiltersButton, MonForm1.S730 + " off");
			
			MonForm1.GlobalFilter = 0;
			MonForm1.GlobalDriftFilter = 0;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}
		
		private void F2Button(object Source, EventArgs e)
		{
			toolTip1.SetToolTip(FiltersButton, MonForm1.S730 + " 0.005-105 Hertz -3dB");
			
			MonForm1.GlobalFilter = 1;
			MonForm1.GlobalDriftFilter = 0;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}
		
		private void F3Button(object Source, EventArgs e)
		{
			toolTip1.SetToolTip(FiltersButton, MonForm1.S730 + " 0.016-105 Hertz -3dB");
			
			MonForm1.GlobalFilter = 1;
			MonForm1.GlobalDriftFilter = 1;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}
		
		private void F4Button(object Source, EventArgs e)
		{
			toolTip1.SetToolTip(FiltersButton, MonForm1.S730 + " 0.016-40 Hertz -3dB");
			
			MonForm1.GlobalFilter = 2;
			MonForm1.GlobalDriftFilter = 1;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}

		// Previous button
		private void PreviousButton_Click(object sender, EventArgs e)
		{
			Done = 0;
			// Previous flips between 0 and 1 on each click, and then the recording is reloaded
			// from block 0. A load error is shown and ends the handler before any redraw.
			if (Previous == 0)
				Previous = 1;
			else
				Previous = 0;
			
			try
			{
				MonForm1.LoadMon(MonForm1.MonFileName, 0);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
				return;
			} 

			try
			{
				if (GlobalOne == 0)
					ViewOrientation(sender, e);
				else
					FlowCanvasEen(sender, e);
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message);
			} 
		}
		
		// Make Pdf Report
		private void PdfButton_Click(object sender, EventArgs e)
		{
			// The text view is saved and the view is switched to all leads (GlobalOne 0,
			// LeadSelection 0) before SaveView. The loop then spins until Saved is true.
			SaveTekstView(sender, e);
			
			GlobalOne = 0;
			LeadSelection = 0;
			Saved = false;
			SaveView(sender, e);
			
			while (Saved == false) {}
			
			// The block index is the scroll value / 12, twelve 2.5 s units being 30 s, so Value 30
			// loads block 2.
			MonForm1.LoadMon(MonForm1.MonFileName, hScrollBar1.Value/12);
			
			// Only the first 3000 samples, the 10 s the PDF draws, are filtered. The drift filter
			// runs before AllesFilteren, and A14 gets the same GlobalFilter.
			int b1 = 0; int e1 = 3000;
			if (MonForm1.GlobalDriftFilter > 0)
			{
				// The tests assert that StressFilter returns the very array it was given, so
				// assigning the result back keeps A1 on the filtered data.
				MonForm1.A1 = MonFuncties.StressFilter(ref MonForm1.A1, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A2 = MonFuncties.StressFilter(ref MonForm1.A2, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A3 = MonFuncties.StressFilter(ref MonForm1.A3, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A4 = MonFuncties.StressFilter(ref MonForm1.A4, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A5 = MonFuncties.StressFilter(ref MonForm1.A5, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A6 = MonFuncties.StressFilter(ref MonForm1.A6, MonForm1.Gelijkmaker, b1, e1);
			}
			
			MonFuncties.AllesFilteren(ref MonForm1.A1, ref MonForm1.A2, ref MonForm1.A3, ref MonForm1.A4, ref MonForm1.A5, ref MonForm1.A6, MonForm1.GlobalFilter, 0, 3000);
			MonFuncties.Filteren(ref MonForm1.A14, MonForm1.GlobalFilter, 0, 3000);
			
			PDFForm PdfF = new PDFForm();
			PdfF.ShowDialog();

			while (PdfF.Visible)
				Application.DoEvents();

			// Redraws the multi-lead view, which the dialog's close left blank.
			Done = 0;
			ViewOrientation(sender, e);
		}
		
		// Make monimage report
		private void ImageButton_Click(object sender, EventArgs e)
		{
			SaveTekstView(sender, e);
			
			GlobalOne = 0;
			LeadSelection = 0;
			Saved = false;
			SaveView(sender, e);
			
			while (Saved == false) {}
			
			MonForm1.LoadMon(MonForm1.MonFileName, hScrollBar1.Value/12);
			
			// The image report filters the whole 9000-sample block rather than the first 3000.
			int b1 = 0; int e1 = 9000;
			if (MonForm1.GlobalDriftFilter > 0)
			{
				MonForm1.A1 = MonFuncties.StressFilter(ref MonForm1.A1, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A2 = MonFuncties.StressFilter(ref MonForm1.A2, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A3 = MonFuncties.StressFilter(ref MonForm1.A3, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A4 = MonFuncties.StressFilter(ref MonForm1.A4, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A5 = MonFuncties.StressFilter(ref MonForm1.A5, MonForm1.Gelijkmaker, b1, e1);
				MonForm1.A6 = MonFuncties.StressFilter(ref MonForm1.A6, MonForm1.Gelijkmaker, b1,e1);
			}
			
			MonFuncties.AllesFilteren(ref MonForm1.A1, ref MonForm1.A2, ref MonForm1.A3, ref MonForm1.A4, ref MonForm1.A5, ref MonForm1.A6, MonForm1.GlobalFilter, 0, e1);
			MonFuncties.Filteren(ref MonForm1.A14, MonForm1.GlobalFilter, 0, e1);
			
			MonImageForm MonImF = new MonImageForm();
			MonImF.ShowDialog();

			while (MonImF.Visible)
				Application.DoEvents();

			// Redraws the multi-lead view, which the dialog's close left blank.
			Done = 0;
			ViewOrientation(sender, e);
		}
		
		// Contextmenu click
		private void ActionButton_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Show contextmenu
				ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
				
				contextMenuStrip.Items.Add("Vectocardio",null, this.Vector);
				contextMenuStrip.Items.Add(MonForm1.StrValues,null, this.Vals);
				
				// Separator lines are plain items with no handler; clicking one does nothing.
				contextMenuStrip.Items.Add("_________________________", null, null);
				
				contextMenuStrip.Items.Add(MonForm1.StrIncrease, null, IncreaseSignalThickness);
				contextMenuStrip.Items.Add(MonForm1.StrDecrease, null, DecreaseSignalThickness);
				
				contextMenuStrip.Items.Add("_________________________", null, null);
				
				contextMenuStrip.Items.Add(MonForm1.StrIncreaseGrid, null, IncreaseGridThickness);
				contextMenuStrip.Items.Add(MonForm1.StrDecreaseGrid, null, DecreaseGridThickness);
				
				contextMenuStrip.Items.Add("_________________________", null, null);
				
				contextMenuStrip.Items.Add(MonForm1.S723,null, this.SignalColor_Click);
				contextMenuStrip.Items.Add(MonForm1.S727,null, this.SignalColor1_Click);
				contextMenuStrip.Items.Add(MonForm1.S728,null, this.SignalColor2_Click);
				
				contextMenuStrip.Items.Add(MonForm1.S722,null, this.GridColor_Click);
				contextMenuStrip.Items.Add(MonForm1.S724,null, this.BackColorButton_Click);
				contextMenuStrip.Items.Add(MonForm1.StrIconColor,null, this.IconColorButton_Click);
				
				contextMenuStrip.Items.Add("_________________________", null, null);

				// Extraction is offered only past the first window, once Value is above 4 scroll
				// units (10 s).
				if (hScrollBar1.Value > 4)
					contextMenuStrip.Items.Add("Extract 10 sec", null, this.Extraction);
				
				contextMenuStrip.Show(this, new Point(ActionButton.Left, e.Y+30));
			}
		}
		
		private void Extraction(object Source, EventArgs e)
		{
			// Get the actual dataTime.
			Directory.SetCurrentDirectory(MonForm1.WorkDir);

			string ModA;
            DateTime Dt = DateTime.Now;
			// Day/month/year with slashes, as the parts are split below, whatever the culture.
			string MonDate = Dt.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
			ModA = MonDate;
			string D = "";
			string M = "";
			string J = "";
			string H = "";
			int I, So, S;
			
			// With the invariant format, D is the day, M the month, J the four-digit year, and H
			// the time after the space.
			if (ModA.Contains("/"))
			{
				I = ModA.IndexOf("/");
				D = ModA.Substring(0,I);
				So = ModA.IndexOf("/",I+1);

				if (So-(I+1) > 0)
					M = ModA.Substring(I+1, So-(I+1));
				else
					M = "01";
				S = ModA.IndexOf(" ",So+1);
				J =ModA.Substring(So+1, S-(So+1));
                H = ModA.Substring(S + 1);
			}
	
			// The padding keeps one-digit parts two wide; with this format D and M already have
			// two digits.
			if (D.Trim().Length == 1)
				D = "0" + D.Trim();
	
			if (M.Trim().Length == 1)
				M = "0" + M.Trim();
	
			if (J.Trim().Length == 1)
				J = "0" + J.Trim();

			MonDate = "";
	
			// A two-character day gives year/month/day order. The next test fires only for a
			// two-digit year, which the yyyy format never produces, so the name is
			// year_month_day_HH_mm_ss.MON.
			if (D.Length == 2)
				MonDate = J.Trim() + "/" + M.Trim() + "/" + D.Trim() + " " + H.Trim();
				
			if (J.Length == 2)
				MonDate = D.Trim() + "/" + M.Trim() + "/" + J.Trim() + " " + H.Trim();

			MonDate = MonDate.Replace('/', '_');
			MonDate = MonDate.Replace(':', '_');
			MonDate = MonDate.Replace(' ', '_');
			MonDate = MonDate + ".MON";
			
			string FN = MonForm1.WorkDir + "\\" + MonDate;	
				
			Directory.SetCurrentDirectory(MonForm1.WorkDir);
			SaveExtraction(Source, e, FN);
			
			// ExtractionDone and Saved record that the 10 s extract has been written.
			MonForm1.ExtractionDone = 1;
			Saved = true;
		}
		
		private void IncreaseSignalThickness(object Source, EventArgs e)
		{
			// Signal thickness is held within 1..6, the same bounds as in ScreenForm.
			MonForm1.SignalThickness++;
			if (MonForm1.SignalThickness > 6)
				MonForm1.SignalThickness = 6;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}
		
		private void DecreaseSignalThickness(object Source, EventArgs e)
		{
			MonForm1.SignalThickness--;
			if (MonForm1.SignalThickness < 1)
				MonForm1.SignalThickness = 1;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}
		
		private void IncreaseGridThickness(object Source, EventArgs e)
		{
			MonForm1.GridThickness++;
			if (MonForm1.GridThickness > 6)
				MonForm1.GridThickness = 6;

			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}
		
		private void DecreaseGridThickness(object Source, EventArgs e)
		{
			MonForm1.GridThickness--;
			if (MonForm1.GridThickness < 1)
				MonForm1.GridThickness = 1;

			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(Source, e);
			else
				FlowCanvasEen(Source, e);
		}

		private void Vector(object sender, EventArgs e)
		{
			// The vector form opens without blocking, so the viewer stays usable beside it.
			SaveTekstView(sender, e);
			
			VectoForm VectocardioForm = new VectoForm();
			VectocardioForm.Show();
		}

		private void Vals(object sender, EventArgs e)
		{
		    ValForm ValuesForm = new ValForm();
		    // Modal, so the redraw below runs only after ValForm closes.
		    ValuesForm.ShowDialog();

			// The dialog's close repaints the viewer blank; Done = 0 redraws the view it showed.
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(sender, e);
			else
				FlowCanvasEen(sender, e);
		}
		
		private void CancelButton_Click(object sender, EventArgs e)
		{
			Previous = 0;
			this.Close();
		}

		private void PlusButton_Click(object sender, EventArgs e)
		{
			// GlobalVerticalDivider doubles up to 32, and MinButton halves it down to 2, so from 2
			// it runs 2, 4, 8, 16, 32. At a limit the handler returns without redrawing.
			if(MonForm1.GlobalVerticalDivider >= 32)
				return;
			
			MonForm1.GlobalVerticalDivider = MonForm1.GlobalVerticalDivider * 2;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(sender, e);
			else
				FlowCanvasEen(sender,e);
		}

		private void MinButton_Click(object sender, EventArgs e)
		{
			if(MonForm1.GlobalVerticalDivider <= 2)
				return;

			MonForm1.GlobalVerticalDivider = MonForm1.GlobalVerticalDivider / 2;
			
			Done = 0;
			if (GlobalOne == 0)
				ViewOrientation(sender, e);
			else
				FlowCanvasEen(sender,e);
		}

		void timer1_Tick(object sender, EventArgs e)
		{
			// Pending messages are handled first, then FlowCanvas draws once; disabling the timer
			// makes this a single delayed redraw.
			Application.DoEvents();
			FlowCanvas(sender,e);
			timer1.Enabled = false;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer components are released only when disposing from code; base.Dispose
			// always runs.
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
