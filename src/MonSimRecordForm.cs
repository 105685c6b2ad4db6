/*
 * Replays the captured sample arrays MonForm1.A1, A2 and A14 as a moving trace of seven rows, four
 * of them derived from A1 and A2, and beside it redraws a filtered, baseline-corrected 3000-sample
 * window. MonSimRecordForm_Shown runs the loop: it walks a sample index and cleans spikes in place
 * at each step. Every 30th index goes to WisEnTeken for the left panel and every 3000th to
 * WisEnTekenZonderDrift for the right, with Application.DoEvents pumping messages and the one-shot
 * timer pacing the chunks. Drawing uses raw GDI pens on a device context borrowed from a Graphics
 * object. Almost all state is static, so chunk end points, baselines and the stop flag persist
 * between calls, and QuitButton_Click ends the run through StopAllowed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Mon
{
  public partial class MonSimRecordForm : Form
  {
    /// <summary>
    /// GeneralX is the sample index walked by the loop in MonSimRecordForm_Shown, from 0 up to
    /// Einde. DrawX is that index folded into the 0..3000 window of the left panel.
    /// </summary>
    public static Int32 GeneralX = 0, DrawX = 0;
    /// <summary>
    /// Set by QuitButton_Click and tested on every pass of the sweep loop, right after DoEvents
    /// returns, so the loop ends soon after Quit is clicked. MonSimRecordForm_Shown clears it when
    /// a run starts.
    /// </summary>
    public static bool StopAllowed = false;
    /// <summary>
    /// End points of the last segment drawn in each row (1 to 6 and 14). Being static, the first
    /// segment of a chunk starts where the previous chunk ended.
    /// </summary>
    public static Point OldPoint1;
    public static Point NewPoint1;
    public static Point OldPoint2;
    public static Point NewPoint2;
    public static Point OldPoint3;
    public static Point NewPoint3;
    public static Point OldPoint4;
    public static Point NewPoint4;
    public static Point OldPoint5;
    public static Point NewPoint5;
    public static Point OldPoint6;
    public static Point NewPoint6;
    public static Point OldPoint14;
    public static Point NewPoint14;
    public static Point DelOldPoint1;
    public static Point DelNewPoint1;
    public static Point DelOldPoint2;
    public static Point DelNewPoint2;
    public static Point DelOldPoint3;
    public static Point DelNewPoint3;
    public static Point DelOldPoint4;
    public static Point DelNewPoint4;
    public static Point DelOldPoint5;
    public static Point DelNewPoint5;
    public static Point DelOldPoint6;
    public static Point DelNewPoint6;
    public static Point DelOldPoint14;
    public static Point DelNewPoint14;
    /// <summary>
    /// Per-row baselines for the left panel, averaged over 20 samples after each short pass. Mean3
    /// to Mean6 include the same 4096 offsets as the derived rows, so the offsets cancel when
    /// WisEnTeken subtracts them.
    /// </summary>
    public static Int32 Mean1 = 0, Mean2 = 0, Mean3 = 0, Mean4 = 0, Mean5 = 0, Mean6 = 0, Mean14 = 0;
    /// <summary>
    /// Per-row baselines of the right panel, recomputed from the 3000-sample window on every full
    /// redraw in WisEnTekenZonderDrift.
    /// </summary>
    public static Int32 dMean1 = 0, dMean2 = 0, dMean3 = 0, dMean4 = 0, dMean5 = 0, dMean6 = 0, dMean14 = 0;
    /// <summary>
    /// Counts passes of the sweep loop, including paused passes; every 300 counts NewTimeLabel
    /// advances one second.
    /// </summary>
    public static Int32 Teller = 0;
    /// <summary>
    /// End index of the sweep. 301 gives the short preview pass that repeats while the form is
    /// open. StartButton_Click sets 9000 for the full recording, and QuitButton_Click compares with
    /// 9000 before resetting it to 301.
    /// </summary>
    public static Int32 Einde = 301;
    public static Int32 LeadChoice = 0;
    public static bool Monitoring = false;
    /// <summary>
    /// Cleared by StartButton_Click and set when a full 9000-sample pass completes and the sweep
    /// starts over.
    /// </summary>
    public static bool FirstTime = false;
    /// <summary>
    /// 3000-sample working copies for the right panel: A1, A2 and A14 are copied and filtered, and
    /// entries 3 to 6 are derived from them.
    /// </summary>
    public static Int32[] DelayedA1 = new Int32[3000];
    public static Int32[] DelayedA2 = new Int32[3000];
    public static Int32[] DelayedA3 = new Int32[3000];
    public static Int32[] DelayedA4 = new Int32[3000];
    public static Int32[] DelayedA5 = new Int32[3000];
    public static Int32[] DelayedA6 = new Int32[3000];
    public static Int32[] DelayedA14 = new Int32[3000];
    /// <summary>
    /// The constructor sets the 0.4 s its label shows; a time-constant button changes it.
    /// </summary>
    public static Int32 localGelijkmaker = 192;
    public static Int32 Memory1 = 0, Memory2 = 0, Memory3 = 0, Memory4 = 0, Memory5 = 0, Memory6 = 0;
    public static bool DelayedMode = false;
    public static Int32 DelayedDistance = 600;
    /// <summary>
    /// Divisor from raw units to pixels in the sweep and in the 300-sample preview: a sample 100
    /// units above its baseline is drawn 10 px above its row.
    /// </summary>
    public static Int32 RecGain = 10;
    public static bool FirstPassDelay = false;
    /// <summary>
    /// Set to 1..5 by the position buttons; DrawGrid turns it into 50, 50, 20, 10 or 1 vertical
    /// divisions.
    /// </summary>
    public static Int32 Presentation = 3;
    /// <summary>
    /// Threshold on the change in A2 over six samples that triggers a beep; the constructor derives
    /// it and keeps it in the range 8 to 20.
    /// </summary>
    public static Int32 BipLevel = 8;
    /// <summary>
    /// Colors as plain ints for CreatePen; the constructor replaces these start values with
    /// MonForm1's colors through MonFuncties.intkleur.
    /// </summary>
    private int kleursignaal = 0x00ff0000, kleurachter = 0x3fc00000, kleurgrid = 0x00ff0000;

    /// <summary>
    /// Scratch color, reused for the panel background and then for the button color.
    /// </summary>
    public Color tempcolor;

    /// <summary>
    /// Raw GDI calls used for all line drawing. Each pen is created, selected into the device
    /// context, used, then the previous object is selected back before DeleteObject, so no pen is
    /// deleted while it is still selected.
    /// </summary>
    [DllImport("gdi32.dll")]
    static extern Int32 GetDeviceCaps(IntPtr hdc, Int32 nIndex);
    [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
    static extern IntPtr MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);
    [DllImport("gdi32.dll")]
    static extern bool LineTo(IntPtr hdc, int x, int y);
    [DllImport("gdi32.dll", SetLastError = true)]
    static extern IntPtr CreatePen(PenStyles enPenStyle, Int32 nWidth, Int32 crColor);
    [DllImport("gdi32.dll", SetLastError = true)]
    static extern IntPtr CreateSolidBrush(BrushStyles enBrushStyle, Int32 crColor);
    [DllImport("gdi32.dll", SetLastError = true)]
    static extern bool DeleteObject(IntPtr hObject);
    [DllImport("gdi32.dll", CharSet = CharSet.Auto)]
    static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);
    [DllImport("gdi32.dll", SetLastError = true)]
    static extern bool Rectangle(IntPtr hdc, Int32 X1, Int32 Y1, Int32 X2, Int32 Y2);
    [DllImport("gdi32.dll", SetLastError = true)]
    public static extern int SetTextColor(IntPtr hDC, int crColor);
    [DllImport("gdi32.dll", SetLastError = true)]
    public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);

    //Constructor
    public MonSimRecordForm(int distRec)
    {
      int bipStep, largestStep;
      // Must come first: every following line reads or moves controls that InitializeComponent
      // creates.
      InitializeComponent();
      kleurachter = MonFuncties.intkleur(MonForm1.FondColor);
      kleursignaal = MonFuncties.intkleur(MonForm1.SignalColor);
      kleurgrid = MonFuncties.intkleur(MonForm1.GridColor);
      tempcolor = MonFuncties.kleur(MonForm1.FondColor);
      BackColor = tempcolor;
      this.splitContainer1.Panel1.BackColor = tempcolor;
      this.splitContainer1.Panel2.BackColor = tempcolor;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      StartButton.BackColor = tempcolor;
      QuitButton.BackColor = tempcolor;
      PauseCheckBox.BackColor = tempcolor;
      Text = MonForm1.S600; // Record in English
      StartButton.Text = MonForm1.S590; // Start in English
      this.TCgroupBox.Left = distRec + 40;
      this.TCgroupBox.Text = MonForm1.S880 + " 0.4 sec"; // Time constant in English
      localGelijkmaker = 36;
      toolTip1.SetToolTip(this.TCgroupBox, MonForm1.S880); // Time constant in English
      toolTip1.SetToolTip(this.QuitButton, MonForm1.S70); // Quit in English
      QuitButton.Text = MonForm1.S70; // Quit in English

      // The split container spans the working area's full width. Its height leaves room for the
      // status label, the Quit button and 20 px: a working height of 1040 with heights 20 and 51
      // gives 969.
      splitContainer1.Left = 1;
      splitContainer1.Top = 55;
      splitContainer1.SplitterWidth = 8;
      splitContainer1.Width = Screen.PrimaryScreen.WorkingArea.Width;
      splitContainer1.Height = Screen.PrimaryScreen.WorkingArea.Height - (StatusLabel.Height + QuitButton.Height + 20);
      // distRec becomes the width of the left sweep panel; Panel2 takes the rest.
      splitContainer1.SplitterDistance = distRec;
      this.groupBox1.Left = this.Width / 2 - this.groupBox1.Width / 2;
      // Quit sits 20 px from the right edge of the working area, and the time-constant box sits 40
      // px left of it; this replaces the earlier placement from distRec.
      this.QuitButton.Left = Screen.PrimaryScreen.WorkingArea.Width - (QuitButton.Width + 20);
      this.TCgroupBox.Left = this.QuitButton.Left - (this.TCgroupBox.Width + 40);
      this.label3.Left = 10;
      this.label4.Left = 10;
      this.label5.Left = 10;
      this.LoadTextBox.Left = 10 + label3.Width;
      this.RRSTextBox.Left = 10 + label3.Width;
      this.RRDTextBox.Left = 10 + label3.Width;
      // The hidden label and text-box pairs stack upward from the bottom of Panel2 at 8, 7 and 6
      // label heights.
      this.label3.Top = splitContainer1.Panel2.Height - label3.Height * 8;
      this.label4.Top = splitContainer1.Panel2.Height - label3.Height * 7;
      this.label5.Top = splitContainer1.Panel2.Height - label3.Height * 6;
      this.LoadTextBox.Top = splitContainer1.Panel2.Height - label3.Height * 8;
      this.RRSTextBox.Top = splitContainer1.Panel2.Height - label3.Height * 7;
      this.RRDTextBox.Top = splitContainer1.Panel2.Height - label3.Height * 6;
      // Panel1 plus Panel2 width measured from the splitter is the right end of the container, so
      // the label sits 100 px from it. Its top is 1/15 of Panel2's height down: for a height of
      // 900 that is 900 - 840 = 60.
      this.FreqLabel.Left = splitContainer1.SplitterDistance + splitContainer1.Panel2.Width - 100;
      this.FreqLabel.Top = splitContainer1.Panel2.Height - (splitContainer1.Panel2.Height * 14 / 15);
      this.NewTimeLabel.Left = this.FreqLabel.Left;
      // Near the bottom of Panel2: for a height of 900 the top is 900 - 50 = 850.
      this.NewTimeLabel.Top = splitContainer1.Panel2.Height - (splitContainer1.Panel2.Height / 18);
      this.StatusLabel.Top = splitContainer1.Top + splitContainer1.Height - this.StatusLabel.Height;
      this.StatusLabel.Left = splitContainer1.SplitterDistance + 20;

      this.StatusLabel.Text = "V:2 div/mv  H:  div/sec";
      Int32 loc_X = 20;
      // Row labels go at odd multiples of 1/16 of Panel1's height: for 800 px, loc_Y is 50 and the
      // tops are 50, 150, ..., 550.
      Int32 loc_Y = splitContainer1.Panel1.Height / 16;

      label6.Left = loc_X;
      label6.Top = loc_Y;

      label7.Left = loc_X;
      label7.Top = loc_Y * 3;

      label8.Left = loc_X;
      label8.Top = loc_Y * 5;

      label9.Left = loc_X;
      label9.Top = loc_Y * 7;

      label10.Left = loc_X;
      label10.Top = loc_Y * 9;

      label11.Left = loc_X;
      label11.Top = loc_Y * 11;

      bipStep = 0;
      largestStep = 0;
      // Scans A2 over indices 98..2899 for the largest change across two samples.
      for (Int32 j = 100; j < 2900; j++)
      {
        if (largestStep < Math.Abs(MonForm1.A2[j] - MonForm1.A2[j - 2]))
        {
          largestStep = Math.Abs(MonForm1.A2[j] - MonForm1.A2[j - 2]);
        }
      }
      // This pass only raises bipStep while it is still below the largest step found by the first
      // pass.
      for (Int32 j = 100; j < 2900; j++)
      {
        if (bipStep < Math.Abs(MonForm1.A2[j] - MonForm1.A2[j - 2]) && bipStep < largestStep)
        {
          bipStep = Math.Abs(MonForm1.A2[j] - MonForm1.A2[j - 2]);
        }
      }
      // Half the chosen step, kept within 8..20: a step of 50 gives 25, clamped to 20; a step of
      // 10 gives 5, raised to 8.
      BipLevel = bipStep / 2;
      if (BipLevel < 8)
        BipLevel = 8;
      if (BipLevel > 20)
        BipLevel = 20;
    }

    /// <summary>
    /// Entered when the form is first shown and re-entered by StartButton_Click. It does not return
    /// until Quit, because the outer loop repeats the short pass indefinitely and replays a full
    /// recording from the start.
    /// </summary>
    void MonSimRecordForm_Shown(object sender, EventArgs e)
    {
      Teller = 0;
      StopAllowed = false;
      OldPoint1.X = 0;
      OldPoint1.Y = 100;
      NewPoint1.X = 0;
      // Sets where the first segment of row 1 starts; later segments start from the previous end
      // point.
      NewPoint1.Y = splitContainer1.Panel1.Height * 3 / 4;

      // Graphics for Panel1 is created once here and shared by every WisEnTeken call of this run.
      timer1.Enabled = true;

      Graphics g = splitContainer1.Panel1.CreateGraphics();
      while (true)
      {
        GeneralX = 0;
        DrawX = 0;
        while (GeneralX < Einde)
        {
          // Keeps the UI responsive so Quit, Pause, Start and the timer are handled between
          // samples.
          Application.DoEvents();
          if (StopAllowed)
          {
            g.Dispose();
            break;
          }
          // Counts every pass, including paused ones, so the time label keeps running while the
          // trace is paused.
          Teller++;
          if (Teller % 300 == 0)
          {
            NewTimeLabel.Text = (Teller / 300).ToString() + " sec";
          }
          // Undoes the increment at the end of the pass, so while paused the loop runs in place at
          // the same index.
          if (PauseCheckBox.Checked)
            GeneralX--;
          // Spikes are removed in MonForm1's arrays themselves before this index is drawn, so
          // later passes and the right panel see the cleaned data.
          CheckForSpikes(GeneralX);

          // Only every 30th index draws. DrawX folds the index into 0..3000: 7500 becomes 4500 and
          // then 1500, and 4200 becomes 1200.
          if (GeneralX % 30 == 0)
          {
            DrawX = GeneralX;
            if (GeneralX > 6000)
            {
              DrawX = GeneralX - 3000;
            }
            if (DrawX > 3000)
              DrawX -= 3000;
            WisEnTeken(GeneralX, g);
            // Re-arms the one-shot timer and spins on DoEvents until its Tick disables it. No
            // Interval is set, so it uses the WinForms default of 100 ms, giving 30 samples per
            // 100 ms, the 300 per second that the time label assumes.
            timer1.Enabled = true;
            while (timer1.Enabled)
            {
              Application.DoEvents();
            }
            Int32 i = 0;
            // Beeps once if any of the last 32 samples differs from the sample six before it by
            // more than BipLevel. GeneralX is a multiple of 30 here, so the first index tested is
            // 60, where i starts at 28 and i - 6 is 22.
            if (BipCheckBox.Checked)
            {
              if (GeneralX >30+6)
              {
                i = GeneralX - 30 - 2;
                while (i < GeneralX)
                {
                  if ((Math.Abs(MonForm1.A2[i] - MonForm1.A2[i - 6]) > BipLevel))
                  {
                    // Console.Beep blocks for its 150 ms, which delays the sweep by the same
                    // amount.
                    Console.Beep(600, 150);
                    break;
                  }
                  i++;
                }
              }
            }
          }

          // Redraws the right panel at index 0 and at every 3000th index. A short pass (Einde 301)
          // reaches only index 0 and draws the 300-sample preview. A full pass shows the window
          // just completed: 3000 gives 0..2999, and index 0 maps to 6000..8999.
          if (GeneralX % 3000 == 0)
          {
            if (Einde < 302)
              WisEnTekenZonderDrift(300);
            else
              WisEnTekenZonderDrift(GeneralX);
          }

          // The index stops advancing at 9000, the largest Einde.
          if (GeneralX < 9000)
            GeneralX++;
        }
        if (StopAllowed)
          break;
        // After a short pass, baselines are taken from the 20 samples at 30, 40, ..., 220. With A1
        // and A2 both at 2048, the per-sample terms are 4096 for row 3, 2048 for row 4 and 3072
        // for rows 5 and 6.
        if (Einde == 301)
        {
          Mean1 = 0;
          Mean2 = 0;
          Mean3 = 0;
          Mean4 = 0;
          Mean5 = 0;
          Mean6 = 0;
          Mean14 = 0;
          for (int j = 30; j < 230; j+=10)
          {
            Mean1 += MonForm1.A1[j];
            Mean2 += MonForm1.A2[j];
            Mean3 = Mean3 + MonForm1.A2[j] + 4096 - MonForm1.A1[j];
            Mean4 = Mean4 + (4096 - MonForm1.A1[j] + (4096 - MonForm1.A2[j])) / 2;
            Mean5 = Mean5 + (4096 + 2 * MonForm1.A1[j] - MonForm1.A2[j]) / 2;
            Mean6 = Mean6 + (4096 + 2 * MonForm1.A2[j] - MonForm1.A1[j]) / 2;
          Mean14 += MonForm1.A14[j];
          }
          Mean1 /= 20;
          Mean2 /= 20;
          Mean3 /= 20;
          Mean4 /= 20;
          Mean5 /= 20;
          Mean6 /= 20;
          Mean14 /= 20;
        }
        else
        {
          // A full pass replays from the start rather than stopping.
          FirstTime = true;
          GeneralX = 0;
        }
      }
      // Reached only after StopAllowed is seen in the outer loop.
      g.Dispose();
    }

    /// <summary>
    /// Removes single-sample spikes in A1 and A2 in place; A14 is not checked, and indices up to 6
    /// are skipped. If the jump into x exceeds 240 and the jump into x - 1 exceeded 200, then x - 1
    /// is the spike and takes the value at x - 2. Otherwise x takes the value at x - 1. For
    /// example, 2000, 2500, 2010 becomes 2000, 2000, 2010.
    /// </summary>
    void CheckForSpikes(Int32 x)
    {
      if (x > 6)
      {
        if (Math.Abs(MonForm1.A1[x] - MonForm1.A1[x - 1]) > 240)
        {
          if (Math.Abs(MonForm1.A1[x - 1] - MonForm1.A1[x - 2]) > 200)
          {
            MonForm1.A1[x - 1] = MonForm1.A1[x - 2];
          }
          else
            MonForm1.A1[x] = MonForm1.A1[x - 1];
        }
        if (Math.Abs(MonForm1.A2[x] - MonForm1.A2[x - 1]) > 240)
        {
          if (Math.Abs(MonForm1.A2[x - 1] - MonForm1.A2[x - 2]) > 200)
          {
            MonForm1.A2[x - 1] = MonForm1.A2[x - 2];
            return;
          }
          else
            MonForm1.A2[x] = MonForm1.A2[x - 1];
        }
      }
    }

    void StartButton_Click(object sender, EventArgs e)
    {
      FirstTime = false;
      // Switches the sweep to the full 9000-sample recording.
      Einde = 9000;
      // Runs inside the DoEvents of the sweep already in progress, so that sweep waits on the
      // stack beneath the new one. When Quit sets StopAllowed, the inner sweep exits first and
      // then the outer one.
      MonSimRecordForm_Shown(sender, e); // Stuur de record form als van voren af aan

    }

    /// <summary>
    /// Draws one chunk of 24 segments per row on Panel1, ending at GeneralX. Rows sit at GH times
    /// 3, 5, ..., 15, where GH is 1/18 of the panel height. Samples are smoothed with Filtertje,
    /// then III, aVR, aVL and aVF are derived from the smoothed A1 and A2.
    /// </summary>
    public void WisEnTeken(Int32 locx, Graphics g)
    {
      Int32 i;
      Int32 GH = splitContainer1.Panel1.Height / 18;
      Int32[] LocalA1 = new Int32[36];
      Int32[] LocalA2 = new Int32[36];
      Int32[] LocalA3 = new Int32[36];
      Int32[] LocalA4 = new Int32[36];
      Int32[] LocalA5 = new Int32[36];
      Int32[] LocalA6 = new Int32[36];
      Int32[] LocalA14 = new Int32[36]; 
      IntPtr hdc = g.GetHdc();
      IntPtr hPen;
      IntPtr hOld;
      // At the first chunk of a sweep, a 26 px background stroke clears the left edge of the
      // panel.
      if (locx == 30)
      {
          hPen = CreatePen(PenStyles.PS_SOLID, 26, kleurachter);
          hOld = SelectObject(hdc, hPen);
          MoveToEx(hdc, 12, 0, IntPtr.Zero);
          LineTo(hdc, 12, splitContainer1.Panel1.Height);
          SelectObject(hdc, hOld);
          DeleteObject(hPen);
     }
      // From index 36 on, 35 samples from locx - 36 onward are copied and smoothed. Filtertje
      // fills entries 0..29, and the drawing loop below reads only 0..23.
      if (locx > 35)
      {
        // set up the array
        
        for (i = 0; i < 35; i++)
        {
          LocalA1[i] = MonForm1.A1[locx + i - 36];
        }
        for (i = 0; i < 35; i++)
        {
          LocalA2[i] = MonForm1.A2[locx + i - 36];
        }
        for (i = 0; i < 35; i++)
        {
          LocalA14[i] = MonForm1.A14[locx + i - 36];
        }
        LocalA1 = Filtertje(ref LocalA1, 36);
        LocalA2 = Filtertje(ref LocalA2, 36);
        LocalA14 = Filtertje(ref LocalA14, 36);
        for (i = 0; i < 36; i++)
        {//III
          LocalA3[i] = LocalA2[i] + 4096 - LocalA1[i];
        }
        for (i = 0; i < 36; i++)
        {//Goldberger aVR
          LocalA4[i] = (4096 - LocalA1[i] + (4096 - LocalA2[i])) / 2;
        }
        for (i = 0; i < 36; i++)
        {//Goldberger aVL
          LocalA5[i] = (4096 + 2 * LocalA1[i] - LocalA2[i]) / 2;
        }
        for (i = 0; i < 36; i++)
        {//Goldberger aVF
          LocalA6[i] = (4096 + 2 * LocalA2[i] - LocalA1[i]) / 2;
        }
      }
      OldPoint1.Y = LocalA1[0] + GH * 3 - Mean1 / 10;
      OldPoint2.Y = LocalA2[0] + GH * 5 - Mean2 / 10;
      OldPoint3.Y = LocalA3[0] + GH * 7 - Mean3 / 10;
      OldPoint4.Y = LocalA4[0] + GH * 9 - Mean4 / 10;
      OldPoint5.Y = LocalA5[0] + GH * 11 - Mean5 / 10;
      OldPoint6.Y = LocalA6[0] + GH * 13 - Mean6 / 10;
      OldPoint14.X = LocalA14[0] + GH * 14 - Mean14 / 10;
      for (i = 0; i < 24; i++)
      {
        // Each step starts from the previous end point, including the one left by the previous
        // chunk.
        OldPoint1.X = NewPoint1.X;
        OldPoint1.Y = NewPoint1.Y;
        OldPoint2.X = NewPoint2.X;
        OldPoint2.Y = NewPoint2.Y;
        OldPoint3.X = NewPoint3.X;
        OldPoint3.Y = NewPoint3.Y;
        OldPoint4.X = NewPoint4.X;
        OldPoint4.Y = NewPoint4.Y;
        OldPoint5.X = NewPoint5.X;
        OldPoint5.Y = NewPoint5.Y;
        OldPoint6.X = NewPoint6.X;
        OldPoint6.Y = NewPoint6.Y;
        OldPoint14.X = NewPoint14.X;
        OldPoint14.Y = NewPoint14.Y;
        Int32 DrawX = GeneralX;
        if (GeneralX > 6000)
        {
          DrawX = GeneralX - 3000;
        }
        if (DrawX > 3000)
          DrawX -= 3000;
        // Maps sample positions to pixels across the panel width, starting 25 samples behind
        // DrawX: width 600, DrawX 1500, i 0 gives 1475 * 600 / 3000 = 295.
        NewPoint1.X = (DrawX + i - 25) * (splitContainer1.Panel1.Width) / 3000;
        NewPoint2.X = NewPoint1.X;
        NewPoint3.X = NewPoint1.X;
        NewPoint4.X = NewPoint1.X;
        NewPoint5.X = NewPoint1.X;
        NewPoint6.X = NewPoint1.X;
        NewPoint14.X = NewPoint1.X;
        if (GeneralX > 30)
        {
          // A 4 px background stroke 4 px ahead of the pen wipes the old trace just before it is
          // overwritten.
          hPen = CreatePen(PenStyles.PS_SOLID, 4, kleurachter);
            hOld = SelectObject(hdc, hPen);
          MoveToEx(hdc, NewPoint1.X + 4, 0, IntPtr.Zero);
          LineTo(hdc, NewPoint1.X + 4, splitContainer1.Panel1.Height);
          SelectObject(hdc, hOld);
          DeleteObject(hPen);
          hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, kleursignaal);
          hOld = SelectObject(hdc, hPen);
          // Each row is the baseline-corrected value over RecGain plus its row offset: value 2100,
          // mean 2000, RecGain 10 and GH 50 give 10 + 150 = 160 for row 1.
          NewPoint1.Y = (LocalA1[i] - Mean1) / RecGain + GH * 3;
          NewPoint2.Y = (LocalA2[i] - Mean2) / RecGain + GH * 5;
          NewPoint3.Y = (LocalA3[i] - Mean3) / RecGain + GH * 7;
          NewPoint4.Y = (LocalA4[i] - Mean4) / RecGain + GH * 9;
          NewPoint5.Y = (LocalA5[i] - Mean5) / RecGain + GH * 11;
          NewPoint6.Y = (LocalA6[i] - Mean6) / RecGain + GH * 13;
          NewPoint14.Y = (LocalA14[i] - Mean14) / RecGain + GH * 15;
          // When row 1's start lies more than 300 px below its end, and past x = 10, the start is
          // moved to y = 75.
          if (OldPoint1.X > 10 && OldPoint1.Y > NewPoint1.Y + 300)
            OldPoint1.Y = 75;
          // Segments are drawn only when the two ends are less than 10 px apart horizontally. This
          // drops the step where the position wraps from the right edge back to the left.
          if (Math.Abs(OldPoint1.X - NewPoint1.X) < 10)
          {
            MoveToEx(hdc, OldPoint1.X, OldPoint1.Y, IntPtr.Zero);
            LineTo(hdc, NewPoint1.X, NewPoint1.Y);
            MoveToEx(hdc, OldPoint2.X, OldPoint2.Y, IntPtr.Zero);
            LineTo(hdc, NewPoint2.X, NewPoint2.Y);
            MoveToEx(hdc, OldPoint3.X, OldPoint3.Y, IntPtr.Zero);
            LineTo(hdc, NewPoint3.X, NewPoint3.Y);
            MoveToEx(hdc, OldPoint4.X, OldPoint4.Y, IntPtr.Zero);
            LineTo(hdc, NewPoint4.X, NewPoint4.Y);
            MoveToEx(hdc, OldPoint5.X, OldPoint5.Y, IntPtr.Zero);
            LineTo(hdc, NewPoint5.X, NewPoint5.Y);
            MoveToEx(hdc, OldPoint6.X, OldPoint6.Y, IntPtr.Zero);
            LineTo(hdc, NewPoint6.X, NewPoint6.Y);
            MoveToEx(hdc, OldPoint14.X, OldPoint14.Y, IntPtr.Zero);
            LineTo(hdc, NewPoint14.X, NewPoint14.Y);
          }
          SelectObject(hdc, hOld);
          DeleteObject(hPen);
        }
      }
      // The device context must be released before the shared Graphics object is used again or
      // disposed.
      g.ReleaseHdc(hdc);
    }

    /// <summary>
    /// Redraws Panel2 in one of two ways. An argument of 300 draws the raw short-pass preview. Any
    /// other argument draws a filtered 3000-sample window that ends at that index, where 0 stands
    /// for 9000. If Graphics cannot be created, it returns without drawing.
    /// </summary>
    void WisEnTekenZonderDrift(Int32 Eindx)
    {
      Graphics g;
      try
      {
        g = splitContainer1.Panel2.CreateGraphics();
      }
      catch
      {
        return; 
      }
      Int32 i,j;
      Int32 GH = splitContainer1.Panel2.Height / 20;
      IntPtr hdc;
      IntPtr hPen;
      IntPtr hOld;
      Int32 rowstart = 0;
      Int32 rowend = 0;
      Int32 mean1 = 0, mean2 = 0, mean14 = 0;

      // DrawGrid also fills the background, so the previous picture is erased first.
      DrawGrid(g);
      // Preview: baselines come from the 20 samples at 50, 60, ..., 240. Derived rows are built
      // from raw differences with these baselines folded in, so no 4096 offset is needed. Rows sit
      // at multiples of 1/20 of the height, and x = i / 3 packs 3 samples per pixel into 100 px.
      if (Eindx == 300)
      {
        for (i = 50; i < 250; i+=10)
        {
          mean1 += MonForm1.A1[i];
          mean2 += MonForm1.A2[i];
          mean14 += MonForm1.A14[i];
        }
        mean1 /= 20;
        mean2 /= 20;
        mean14 /= 20;
        hdc = g.GetHdc();
        hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, kleursignaal);
        hOld = SelectObject(hdc, hPen);
        MoveToEx(hdc, 0, (MonForm1.A1[1] - mean1) / RecGain + GH * 3, IntPtr.Zero);
        for (i = 0; i < Eindx; i++)
        {
          LineTo(hdc, i / 3, (MonForm1.A1[i] - mean1) / RecGain + GH * 3);
        }
        MoveToEx(hdc, 0, (MonForm1.A2[1] - mean2) / RecGain + GH * 5, IntPtr.Zero);
        for (i = 0; i < Eindx; i++)
        {
          LineTo(hdc, i / 3, (MonForm1.A2[i] - mean2) / RecGain + GH * 5);
        }
        MoveToEx(hdc, 0, (MonForm1.A2[1] - MonForm1.A1[1] + mean1 - mean2) / RecGain + GH * 7, IntPtr.Zero);
        for (i = 0; i < Eindx; i++)
        {
          LineTo(hdc, i / 3, (MonForm1.A2[i] - MonForm1.A1[i] + mean1 - mean2) / RecGain + GH * 7);
        }
        MoveToEx(hdc, 0, (-MonForm1.A1[1] - MonForm1.A2[1] + mean1 + mean2) / 2 / RecGain + GH * 9, IntPtr.Zero);
        for (i = 0; i < Eindx; i++)
        {
          LineTo(hdc, i / 3, (-MonForm1.A1[i] - MonForm1.A2[i] + mean1 + mean2) / 2 / RecGain + GH * 9);
        }
        MoveToEx(hdc, 0, (2 * MonForm1.A1[1] - MonForm1.A2[1] - 2 * mean1 + mean2) / 2 / RecGain + GH * 11, IntPtr.Zero);
        for (i = 0; i < Eindx; i++)
        {
          LineTo(hdc, i / 3, (2 * MonForm1.A1[i] - MonForm1.A2[i] - 2 * mean1 + mean2) / 2 / RecGain + GH * 11);
        }
        MoveToEx(hdc, 0, (2 * MonForm1.A2[1] - MonForm1.A1[1] - 2 * mean2 + mean1) / 2 / RecGain + GH * 13, IntPtr.Zero);
        for (i = 0; i < Eindx; i++)
        {
          LineTo(hdc, i / 3, (2 * MonForm1.A2[i] - MonForm1.A1[i] - 2 * mean2 + mean1) / 2 / RecGain + GH * 13);
        }
        MoveToEx(hdc, 0, (MonForm1.A14[1] - mean14) / RecGain + GH * 15, IntPtr.Zero);
        for (i = 0; i < Eindx; i++)
        {
          LineTo(hdc, i / 3, (MonForm1.A14[i] - mean14) / RecGain + GH * 15);
        }
        SelectObject(hdc, hOld);
        DeleteObject(hPen);
        g.ReleaseHdc(hdc);
        g.Dispose();
        return;
      }
      Int32 j2;
      if (Eindx == 0)
        Eindx = 9000;
      j2 = 0;
      // Copies the 3000 samples that end just before Eindx: 9000 gives 6000..8999.
      for (i = Eindx-3000; i < Eindx; i++)
      {
        DelayedA1[j2] = MonForm1.A1[i];
        j2++;
      }
      j2 = 0;
      for (i = Eindx - 3000; i < Eindx; i++)
      {
          DelayedA2[j2] = MonForm1.A2[i];
        j2++;
      }
      j2 = 0;
      for (i = Eindx - 3000; i < Eindx; i++)
      {
        DelayedA14[j2] = MonForm1.A14[i];
        j2++;
      }

      // TempFilteren and then StressFilter run over the whole window; the StressFilter step takes
      // localGelijkmaker, the value set by the time-constant buttons.
      if (Eindx > 400)
      {
        MonFuncties.TempFilteren(ref DelayedA1, 1, 0, 3000);
        MonFuncties.TempFilteren(ref DelayedA2, 1, 0, 3000);
        MonFuncties.TempFilteren(ref DelayedA14, 1, 0, 3000);

        DelayedA1 = MonFuncties.StressFilter(ref DelayedA1, localGelijkmaker, 0, 3000);
        DelayedA2 = MonFuncties.StressFilter(ref DelayedA2, localGelijkmaker, 0, 3000);
        DelayedA14 = MonFuncties.StressFilter(ref DelayedA14, localGelijkmaker, 0, 3000);
      }

      // Derived rows are built after filtering, from the filtered A1 and A2. Constant offsets
      // cancel because dMean is subtracted below.
      for (i = 0; i < 3000; i++)
      {//III
        DelayedA3[i] = DelayedA2[i] - DelayedA1[i];
      }
      for (i = 0; i < 3000; i++)
      {//Goldberger aVR, 2 to compensate for increase of size formula
        DelayedA4[i] = (4096 - DelayedA1[i] + (4096 - DelayedA2[i]))/2;
      }
      for (i = 0; i < 3000; i++)
      {//Goldberger aVL, 2 to compensate for increase of size formula
        DelayedA5[i] = (2 * DelayedA1[i] - DelayedA2[i]) / 2 ;
      }
      for (i = 0; i < 3000; i++)
      {//Goldberger aVF, 2 to compensate for increase of size formula
        DelayedA6[i] = (2 * DelayedA2[i] - DelayedA1[i]) / 2;
      }
      
      dMean1 = 0;
      dMean2 = 0;
      dMean3 = 0;
      dMean4 = 0;
      dMean5 = 0;
      dMean6 = 0;
      dMean14 = 0;
      // Baselines come from the 20 samples at 20, 30, ..., 210 of the window.
      for (j = 20; j < 220; j += 10)
      {
        dMean1 += DelayedA1[j];
        dMean2 += DelayedA2[j];
        dMean3 += DelayedA3[j];
        dMean4 += DelayedA4[j];
        dMean5 += DelayedA5[j];
        dMean6 += DelayedA6[j];
        dMean14 += DelayedA14[j];
      }
      dMean1 /= 20;
      dMean2 /= 20;
      dMean3 /= 20;
      dMean4 /= 20;
      dMean5 /= 20;
      dMean6 /= 20;
      dMean14 /= 20;

      // Height is PH (1/9 of the panel) per GlobalDivider units. Rows sit at odd multiples of
      // 1/18, the same layout as the sweep.
      Int32 PH = splitContainer1.Panel2.Height / 9;

      GH = splitContainer1.Panel2.Height / 18;

      {
        hdc = g.GetHdc();
        hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.SignalThickness, kleursignaal);
        hOld = SelectObject(hdc, hPen);
        for (j = 1; j < 3000; j++)
        {
          // Maps window positions to pixels: with width 1200, j = 1500 gives x = 600.
          rowstart = (j-1) * splitContainer1.Panel2.Width / 3000;
          rowend = j * splitContainer1.Panel2.Width / 3000;
          // A value 100 above its baseline, with PH 100 and GlobalDivider 200, draws 50 px from
          // its row; row 1 sits at 3 * GH, or 150 for a 900 px panel.
          MoveToEx(hdc, rowstart, (DelayedA1[j - 1] - dMean1) * PH / MonForm1.GlobalDivider + GH * 3, IntPtr.Zero);
          LineTo(hdc, rowend, (DelayedA1[j] - dMean1) * PH / MonForm1.GlobalDivider + GH * 3);
          MoveToEx(hdc, rowstart, (DelayedA2[j - 1] - dMean2) * PH / MonForm1.GlobalDivider + GH * 5, IntPtr.Zero);
          LineTo(hdc, rowend, (DelayedA2[j] - dMean2) * PH / MonForm1.GlobalDivider + GH * 5);
          MoveToEx(hdc, rowstart, (DelayedA3[j - 1] - dMean3) * PH / MonForm1.GlobalDivider + GH * 7, IntPtr.Zero);
          LineTo(hdc, rowend, (DelayedA3[j] - dMean3) * PH / MonForm1.GlobalDivider + GH * 7);
          MoveToEx(hdc, rowstart, (DelayedA4[j - 1] - dMean4) * PH / MonForm1.GlobalDivider + GH * 9, IntPtr.Zero);
          LineTo(hdc, rowend, (DelayedA4[j] - dMean4) * PH / MonForm1.GlobalDivider + GH * 9);
          MoveToEx(hdc, rowstart, (DelayedA5[j - 1] - dMean5) * PH / MonForm1.GlobalDivider + GH * 11, IntPtr.Zero);
          LineTo(hdc, rowend, (DelayedA5[j] - dMean5) * PH / MonForm1.GlobalDivider + GH * 11);
          MoveToEx(hdc, rowstart, (DelayedA6[j - 1] - dMean6) * PH / MonForm1.GlobalDivider + GH * 13, IntPtr.Zero);
          LineTo(hdc, rowend, (DelayedA6[j] - dMean6) * PH / MonForm1.GlobalDivider + GH * 13);
          MoveToEx(hdc, rowstart, (DelayedA14[j - 1] - dMean14) * PH / MonForm1.GlobalDivider + GH * 15, IntPtr.Zero);
          LineTo(hdc, rowend, (DelayedA14[j] - dMean14) * PH / MonForm1.GlobalDivider + GH * 15);
        }
        SelectObject(hdc, hOld);
        DeleteObject(hPen);
        g.ReleaseHdc(hdc);
        g.Dispose();
      }
      // Updated only after a full redraw; the preview path returns before this line.
      FreqLabel.Text = MonFuncties.FrequentieBepalen().ToString() + "/min";
    }

    private void DrawGrid(Graphics g)
    {
      SolidBrush MyBrush = new SolidBrush(MonFuncties.kleur(MonForm1.FondColor));
      Rectangle r1 = new Rectangle(0,0,splitContainer1.Panel2.Width, splitContainer1.Panel2.Height);
      g.FillRectangle(MyBrush, r1);
      MyBrush.Dispose();
      Int32 i;

      IntPtr hdc;
      IntPtr hPen;
      IntPtr hOld;
      hdc = g.GetHdc();
      hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
      hOld = SelectObject(hdc, hPen);
      Int32 horpos = 0;
      Int32 horstep = 50;
      switch (Presentation)
      {
        case 1:
          horstep = 50; break;
        case 2:
          horstep = 50; break;
        case 3:
          horstep = 20; break;
        case 4:
          horstep = 10; break;
        case 5:
          horstep = 1; break;
      }
      Int32 bottom = splitContainer1.Panel2.Height;
      for (i = 1; i < horstep; i++)
      {
        horpos = i * splitContainer1.Panel2.Width / horstep;
        MoveToEx(hdc, horpos, 0, IntPtr.Zero);
        LineTo(hdc, horpos, bottom);
      }
      Int32 right = splitContainer1.Panel2.Width;
      for (i = 1; i < 40; i++)
      {
        horpos = i * splitContainer1.Panel2.Height / 40;
        MoveToEx(hdc, 0, horpos, IntPtr.Zero);
        LineTo(hdc, right, horpos);
      }
      SelectObject(hdc, hOld);
      DeleteObject(hPen);
      g.ReleaseHdc(hdc);
    }

    private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
    {
      // Also stores the distance in MonForm1.SplitterDistRec.
      splitContainer1.SplitterDistance = e.SplitX;
      MonForm1.SplitterDistRec = splitContainer1.SplitterDistance;
    }

    //filteren
    static Int32[]  Filtertje(ref Int32[] A, Int32 stop)
    {
      Int32 i;
      Int32[] AA = new Int32[36];
      for (i = stop - 36; i < stop - 6; i++)
      {
        AA[i] = (A[i + 1] + A[i + 2] + A[i + 3] + A[i + 4] + A[i + 5] + A[i + 6]) / 6;
      }
      return AA;
    }

    private void QuitButton_Click(object sender, EventArgs e)
    {
      // Disabling the timer also ends any busy-wait on it in the sweep loop.
      timer1.Enabled = false;
      GeneralX = 0;
      // Marks MonForm1.Recorded only when a full recording was started.
      if (Einde == 9000)
      {
        MonForm1.Recorded = 1;
      }
      Einde = 301;
      // The sweep loop sees this when the click handler returns to its DoEvents, then disposes its
      // Graphics and exits.
      StopAllowed = true;
      // Pause is cleared so the next opening of the form starts unpaused.
      PauseCheckBox.Checked = false;
      Directory.SetCurrentDirectory(MonForm1.WorkDir);
      ActiveForm.Close();
    }

    private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
    {

    }

    private void TCradioButton1_CheckedChanged(object sender, EventArgs e)
    {
      // Same label and value as TCbutton1_Click, without changing button colors.
      TCgroupBox.Text = MonForm1.S880 + " 0.2 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 18;
    }

    private void TCradioButton2_CheckedChanged(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 0.4 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 36;
    }

    private void TCradioButton3_CheckedChanged(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 0.8 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 72;
    }

    private void TCradioButton4_CheckedChanged(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 1.6 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 144;
    }

    private void TCradioButton5_CheckedChanged(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 3.2 sec"; // Time constant in English
      DelayedMode = false;
      localGelijkmaker = 288;
    }

    /// <summary>
    /// Each time-constant button highlights itself, resets the other six to the icon color and sets
    /// localGelijkmaker to 90 times the seconds shown (0.2 s gives 18, 3.2 s gives 288). The new
    /// value applies from the next right-panel redraw. Only the 3.2 s choice clears DelayedMode.
    /// </summary>
    private void TCbutton1_Click(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 0.2 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 18;
      TCbutton1.BackColor = Color.Lime;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      TCbutton2.BackColor = tempcolor;
      TCbutton3.BackColor = tempcolor;
      TCbutton4.BackColor = tempcolor;
      TCbutton5.BackColor = tempcolor;
      TCbutton6.BackColor = tempcolor;
      TCbutton7.BackColor = tempcolor;
    }

    private void TCbutton2_Click(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 0.4 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 36;
      TCbutton2.BackColor = Color.Lime;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      TCbutton1.BackColor = tempcolor;
      TCbutton3.BackColor = tempcolor;
      TCbutton4.BackColor = tempcolor;
      TCbutton5.BackColor = tempcolor;
      TCbutton6.BackColor = tempcolor;
      TCbutton7.BackColor = tempcolor;
    }

    private void TCbutton3_Click(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 0.6 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 54;
      TCbutton3.BackColor = Color.Lime;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      TCbutton1.BackColor = tempcolor;
      TCbutton2.BackColor = tempcolor;
      TCbutton4.BackColor = tempcolor;
      TCbutton5.BackColor = tempcolor;
      TCbutton6.BackColor = tempcolor;
      TCbutton7.BackColor = tempcolor;
    }

    private void TCbutton4_Click(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 0.8 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 72;
      TCbutton4.BackColor = Color.Lime;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      TCbutton1.BackColor = tempcolor;
      TCbutton2.BackColor = tempcolor;
      TCbutton3.BackColor = tempcolor;
      TCbutton5.BackColor = tempcolor;
      TCbutton6.BackColor = tempcolor;
      TCbutton7.BackColor = tempcolor;
    }

    private void TCbutton5_Click(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 1.2 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 108;
      TCbutton5.BackColor = Color.Lime;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      TCbutton1.BackColor = tempcolor;
      TCbutton2.BackColor = tempcolor;
      TCbutton3.BackColor = tempcolor;
      TCbutton4.BackColor = tempcolor;
      TCbutton6.BackColor = tempcolor;
      TCbutton7.BackColor = tempcolor;
    }

    private void TCbutton6_Click(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 1.6 sec"; // Time constant in English
      DelayedMode = true;
      localGelijkmaker = 144;
      TCbutton6.BackColor = Color.Lime;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      TCbutton1.BackColor = tempcolor;
      TCbutton2.BackColor = tempcolor;
      TCbutton3.BackColor = tempcolor;
      TCbutton4.BackColor = tempcolor;
      TCbutton5.BackColor = tempcolor;
      TCbutton7.BackColor = tempcolor;
    }

    private void TCbutton7_Click(object sender, EventArgs e)
    {
      TCgroupBox.Text = MonForm1.S880 + " 3.2 sec"; // Time constant in English
      DelayedMode = false;
      localGelijkmaker = 288;
      TCbutton7.BackColor = Color.Lime;
      tempcolor = MonFuncties.kleur(MonForm1.IconColor);
      TCbutton1.BackColor = tempcolor;
      TCbutton2.BackColor = tempcolor;
      TCbutton3.BackColor = tempcolor;
      TCbutton4.BackColor = tempcolor;
      TCbutton5.BackColor = tempcolor;
      TCbutton6.BackColor = tempcolor;
    }

    private void ReButton_Click(object sender, EventArgs e)
    {
      // Gives the whole width to the left panel.
      splitContainer1.SplitterDistance = this.Width;
    }

    private void LiButton_Click(object sender, EventArgs e)
    {
      // Splits the form in half and moves the time-constant box 40 px past the splitter.
      splitContainer1.SplitterDistance = this.Width / 2;
      TCgroupBox.Left = splitContainer1.SplitterDistance + 40; 
    }

    /// <summary>
    /// Each position button moves the splitter to 0, 1/4, 1/2, 3/4 or the full form width. It also
    /// sets the scale text and Presentation, and Presentation changes the grid only at the next
    /// right-panel redraw.
    /// </summary>
    private void PosButton1_Click(object sender, EventArgs e)
    {
      splitContainer1.SplitterDistance = 0;
      StatusLabel.Left = 40;
      StatusLabel.Text = "V:2 div/mv  H:5 div/sec";
      Presentation = 1;
    }

    private void PosButton2_Click(object sender, EventArgs e)
    {
      splitContainer1.SplitterDistance = this.Width / 4;
      StatusLabel.Left = this.Width / 4 + 20;
      StatusLabel.Text = "V:2 div/mv  H:5 div/sec";
      Presentation = 2;
    }

    private void PosButton3_Click(object sender, EventArgs e)
    {
      splitContainer1.SplitterDistance = this.Width / 2;
      StatusLabel.Left = this.Width * 2 / 4 + 20;
      StatusLabel.Text = "V:2 div/mv  H:2 div/sec";
      Presentation = 3;
    }

    private void PosButton4_Click(object sender, EventArgs e)
    {
      splitContainer1.SplitterDistance = this.Width * 3 / 4;
      Presentation = 4;
      StatusLabel.Text = "V:2 div/mv  H:1 div/sec";
      StatusLabel.Left = this.Width * 3 / 4 + 20;
    }

    private void PosButton5_Click(object sender, EventArgs e)
    {
      splitContainer1.SplitterDistance = this.Width;
      StatusLabel.Left = this.Width + 20;
      StatusLabel.Text = "V:2 div/mv  H:0 div/sec";
      Presentation = 5;
    }

    /// <summary>
    /// One-shot: disabling the timer ends the busy-wait in MonSimRecordForm_Shown.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      timer1.Enabled = false;
    }

    /// <summary>
    /// The checkbox state is read directly by the sweep loop, so this handler has nothing to do.
    /// </summary>
    private void BipCheckBox_CheckedChanged(object sender, EventArgs e)
    {

    }
  }
}
