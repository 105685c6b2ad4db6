/*
 * Lets the user choose grid style, colours, line thicknesses, image format and a file-name pattern
 * for a picture of the loaded recording, previews those choices on a small panel, and on Start
 * renders the picture into a 3000×2000 bitmap and saves it. Every setting lives in static fields
 * of MonForm1, which the handlers read and write directly, so the form itself keeps little state
 * beyond the bitmap and the Extension format code. Rendering uses raw GDI calls on the bitmap's
 * device context. The 10 s and 30 s prints combine a grid routine, six traces, a vector plot and a
 * text block, while the condensed print draws 30 rows of a single lead. SetImageName rebuilds the
 * file name whenever the format or the pattern changes, and StartButton_Click saves under the
 * installation directory in the format selected by Extension.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;


namespace Mon
{
  /// <summary>
  /// A form whose controls edit shared MonForm1 settings and whose Start button writes the image
  /// file.
  /// </summary>
  public class MonImageForm : System.Windows.Forms.Form {
  /// <summary>
  /// GDI font parameters passed to CreateFont in TextOutPut; FW_HEAVY fills the weight argument,
  /// and the others are zero or family flags.
  /// </summary>
  private const int FW_HEAVY = 300;
  private const int ANSI_CHARSET = 0;
  private const int OUT_DEFAULT_PRECIS = 0;
  private const int CLIP_DEFAULT_PRECIS = 0;
  private const int DEFAULT_QUALITY = 0;
  private const int DEFAULT_PITCH = 0;
  private const int FF_SWISS = 32;
  private const int TRANSPARENT = 1;

  /// <summary>
  /// Static flag that the Quit button sets to 1.
  /// </summary>
  public static int Done;

  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.GroupBox groupBox2;
  private System.Windows.Forms.RadioButton GridRadioButtonE;
  private System.Windows.Forms.Label label9;
  private System.Windows.Forms.RadioButton GridRadioButtonD;
  private System.Windows.Forms.RadioButton GridRadioButtonC;
  private System.Windows.Forms.RadioButton GridRadioButtonB;
  private System.Windows.Forms.RadioButton GridRadioButtonA;
  private System.Windows.Forms.ComboBox comboBox1;
  private System.Windows.Forms.ComboBox comboBox3;
  private System.Windows.Forms.Button ImageSignalColorButton;
  private System.Windows.Forms.RadioButton radioButton3;
  private System.Windows.Forms.Label label1;
  private System.Windows.Forms.VScrollBar vScrollBar1;
  private System.Windows.Forms.RadioButton radioButton2;
  private System.Windows.Forms.RadioButton radioButton1;
  private System.Windows.Forms.Label label3;
  private System.Windows.Forms.TextBox FileNameTextBox;
  private System.Windows.Forms.VScrollBar vScrollBar2;
  private System.Windows.Forms.Label label2;
  private System.Windows.Forms.Button ImageGridColorButton;
  private System.Windows.Forms.Panel panel1;
  private System.Windows.Forms.GroupBox groupBox1;
  private System.Windows.Forms.Label label4;
  private System.Windows.Forms.Button StartButton;
  private System.Windows.Forms.Button QuitButton;
  private System.Windows.Forms.ColorDialog colorDialog1;
  private System.Windows.Forms.ToolTip toolTip1;
  private System.Windows.Forms.Label TypeImageLabel;
  private System.Windows.Forms.GroupBox groupBox3;
  private System.Windows.Forms.RadioButton RbGIF;
  private System.Windows.Forms.RadioButton RbTIFF;
  private System.Windows.Forms.RadioButton RbBMP;
  private System.Windows.Forms.RadioButton RbJPG;
  private System.Windows.Forms.RadioButton RbPNG;
  private System.Windows.Forms.Label SizeLabel;
  private System.Windows.Forms.Label ReadyLabel;
  private System.Windows.Forms.CheckBox checkBoxLaunch;
  private System.Windows.Forms.Button InfoButton;
  private System.Windows.Forms.Label GridStyleLabel;

  /// <summary>
  /// GDI entry points for drawing on the bitmap's device context. Every pen or font they create is
  /// selected in, used, then selected out again before DeleteObject frees it.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern IntPtr CreateFont(int H, int W, int E, int O, int FW,int I,int u,int S,int C,int OP,int CP,int Q,int PAF,string F);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern IntPtr MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern bool LineTo(IntPtr hdc, int x, int y);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern IntPtr CreatePen( PenStyles enPenStyle,int nWidth,int crColor);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern IntPtr CreateSolidBrush(BrushStyles enBrushStyle, int crColor);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern bool DeleteObject(IntPtr hObject);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  static extern bool Rectangle(IntPtr hdc,int X1, int Y1, int X2, int Y2);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  public static extern int SetTextColor(IntPtr hDC,int crColor);
  [System.Runtime.InteropServices.DllImport("gdi32.dll")]
  public static extern bool TextOut(IntPtr hdc,int nXStart,int nYStart, string lpString, int cbString);

  /// <summary>
  /// Off-screen canvas for every print mode; the hard-coded 3000 and 2000 in the print routines
  /// match its size. It is reused across Start clicks, cleared to white each time, and freed in
  /// Dispose.
  /// </summary>
  private Bitmap VirtualBitmap = new Bitmap(3000, 2000);
  /// <summary>
  /// Save-format code 1..5 (PNG, JPEG, BMP, TIFF, GIF) read by StartButton_Click.
  /// RbPNG_CheckedChanged keeps it at ImgType + 1, and any other value saves as PNG.
  /// </summary>
  private int Extension = 1;

  /// <summary>
  /// Builds the controls, then pushes the MonForm1 settings into them. Several of these assignments
  /// fire handlers that write back to MonForm1 and redraw the preview, so the order of the steps
  /// below matters.
  /// </summary>
  public MonImageForm(){


    InitializeComponent();

    // MonFuncties.kleur turns the stored settings into the Colors used for the form background and
    // its controls.
    this.BackColor = MonFuncties.kleur(MonForm1.FondColor);
    Color IColor = MonFuncties.kleur(MonForm1.IconColor);
    label3.BackColor = IColor;
    QuitButton.BackColor = IColor;
    StartButton.BackColor = IColor;
    ImageSignalColorButton.BackColor = IColor;
    ImageGridColorButton.BackColor = IColor;
    groupBox1.BackColor = IColor;
    groupBox2.BackColor = IColor;

    // The labels must hold the stored thicknesses before any grid button is checked, because
    // checking one runs DrawPreview, which parses these labels back into
    // MonForm1.ImageSignalThickness and ImageGridThickness.
    label1.Text = MonForm1.ImageSignalThickness.ToString();
    label2.Text = MonForm1.ImageGridThickness.ToString();

    // At most one of these matches. A style outside 0..4 checks no button, so the preview then
    // shows no grid.
    if(MonForm1.ImageGridStyle == 0)GridRadioButtonA.Checked = true;
    if(MonForm1.ImageGridStyle == 1)GridRadioButtonB.Checked = true;
    if(MonForm1.ImageGridStyle == 2)GridRadioButtonC.Checked = true;
    if(MonForm1.ImageGridStyle == 3)GridRadioButtonD.Checked = true;
    if(MonForm1.ImageGridStyle == 4)GridRadioButtonE.Checked = true;
    // The format buttons rebuild the name and store the pattern index before the combo box has
    // items: the stored pattern is kept here for the end of the constructor.
    int NamePattern = MonForm1.PDFIndex;
    // Checking any format button other than the designer-default PNG fires RbPNG_CheckedChanged,
    // which sets Extension to ImgType + 1 and runs SetImageName. With ImgType 0 nothing fires and
    // Extension keeps its initial 1.
    if(MonForm1.ImgType == 0)RbPNG.Checked = true;
    if(MonForm1.ImgType == 1)RbJPG.Checked = true;
    if(MonForm1.ImgType == 2)RbBMP.Checked = true;
    if(MonForm1.ImgType == 3)RbTIFF.Checked = true;
    if(MonForm1.ImgType == 4)RbGIF.Checked = true;

    toolTip1.SetToolTip(this.label1,MonForm1.S726);
    toolTip1.SetToolTip(this.label2,MonForm1.S725);

    // The title is the S120 text plus " image", with every '&' replaced by a space.
    string S = MonForm1.S120 + " image";
    S = S.Replace('&',' ');
    this.Text =  "   " + S;
    string S1 = "";
    string S2 = "";
    System.IO.FileInfo  Input  = new System.IO.FileInfo(MonForm1.MonFileName);
    S = Input.Name;
    // Interim name built from Extension. For example, "rec.mon" with Extension 2 gives S =
    // "rec.jpg". If the name carries neither ".MON" nor ".mon", cases 2 to 5 leave it unchanged,
    // while case 1 always appends ".png".
    switch(Extension){

    case 1:
      S = S.Replace(".MON","");
      S = S.Replace(".mon","");
      S1 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim();
      S2 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim() + S;
      S2 = S2.Replace("/","_");
      S += ".png";
      S1 += ".png";
      S2 += ".png";
      break;
    case 2:
      S = S.Replace(".MON",".jpg");
      S = S.Replace(".mon",".jpg");
      S1 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim()+".jpg";
      S2 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim() + S;
      S2 = S2.Replace("/","_");
      break;
    case 3:
      S = S.Replace(".MON",".bmp");
      S = S.Replace(".mon",".bmp");
      S1 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim()+".bmp";
      S2 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim() + S;
      S2 = S2.Replace("/","_");
      break;
    case 4:
      S = S.Replace(".MON",".tiff");
      S = S.Replace(".mon",".tiff");
      S1 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim()+".tiff";
      S2 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim() + S;
      S2 = S2.Replace("/","_");
      break;
    case 5:
      S = S.Replace(".MON",".gif");
      S = S.Replace(".mon",".gif");
      S1 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim()+".gif";
      S2 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim() + "_" + S;
      S2 = S2.Replace("/","_");
      break;
    }

    // The scroll bars run 1..19 and show 20 minus the thickness, so a stored thickness of 1 gives
    // Value 19, and a thickness outside 1..19 makes the assignment throw. A changed value fires
    // the ValueChanged handler, which redraws the preview.
    vScrollBar1.Value = 20 - MonForm1.ImageSignalThickness;
    vScrollBar2.Value = 20 - MonForm1.ImageGridThickness;
    // comboBox3 has no selection yet, so the index checks below find -1, and this interim name
    // stands until the pattern is selected at the end.
    FileNameTextBox.Text = S;
    if(comboBox3.SelectedIndex == 0)FileNameTextBox.Text = S;
    if(comboBox3.SelectedIndex == 1)FileNameTextBox.Text = S1;
    if(comboBox3.SelectedIndex == 2)FileNameTextBox.Text = S2;
    StartButton.Text = MonForm1.S721;
    ImageGridColorButton.Text = MonForm1.S722;
    GridStyleLabel.Text = MonForm1.S733;
    ImageSignalColorButton.Text = MonForm1.S723;
    toolTip1.SetToolTip(this.vScrollBar1,MonForm1.S726);
    toolTip1.SetToolTip(this.vScrollBar2,MonForm1.S725);
    toolTip1.SetToolTip(this.label1,MonForm1.S726);
    toolTip1.SetToolTip(this.label2,MonForm1.S725);
    toolTip1.SetToolTip(this.QuitButton,MonForm1.S70);
    QuitButton.Text = MonForm1.S70;

    StartButton.Focus();

    // The designer item texts are replaced with MonForm1.S840..S842. Their order must match
    // SetImageName: index 0 is the recording name, 1 the patient name, 2 both.
    comboBox3.Items.Clear();
    comboBox3.Items.Add(MonForm1.S840);
    comboBox3.Items.Add(MonForm1.S841);
    comboBox3.Items.Add(MonForm1.S842);
    // The stored pattern must be -1..2, or this throws. Any other value differs from the -1 left by
    // Items.Clear, so the change event fires and sets the final file name.
    comboBox3.SelectedIndex = NamePattern;
  }


  private void QuitButton_Click(object sender, System.EventArgs e)
  {
    Done = 1;
    this.Close();
  }

  /// <summary>
  /// Every change of the pattern, including the one made in code at the end of the constructor,
  /// rebuilds the file name.
  /// </summary>
  private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e){
    SetImageName(sender,e);
  }
  
  /// <summary>
  /// Builds three candidate names from the recording's file name and the patient's names, picks one
  /// by comboBox3's index, and stores that index as MonForm1.PDFIndex. Example with file "rec.mon",
  /// names "N" and "F", and ImgType 2: S = "rec.bmp", S1 = "N_F.bmp", S2 = "N_F_rec.bmp". With
  /// index -1 the text box keeps its text, yet -1 is still stored.
  /// </summary>
  private void SetImageName(object sender, System.EventArgs e){

    string S = "";
    string S1 = "";
    string S2 = "";

    System.IO.FileInfo  Input  = new System.IO.FileInfo(MonForm1.MonFileName);
    S = Input.Name;
    // Only the exact ".MON" and ".mon" spellings are removed, and Replace removes them wherever
    // they occur in the name, not only at the end.
    S = S.Replace(".MON","");
    S = S.Replace(".mon","");
    S1 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim();
    // Slashes in the patient fields become underscores so they cannot act as path separators; the
    // recording name in S is not changed this way.
    S1 = S1.Replace("/","_");
    S2 = MonForm1.PatientName.Trim() + "_" + MonForm1.PatientFirstName.Trim() + "_" + S;
    S2 = S2.Replace("/","_");
    // Keyed on ImgType 0..4, in the same order as the format buttons. Any other value falls back
    // to PNG, as StartButton_Click does for an unknown Extension.
    switch (MonForm1.ImgType){

    case 0:
      S += ".png";
      S1 += ".png";
      S2 += ".png";
      break;
    case 1:
      S += ".jpg";
      S1 += ".jpg";
      S2 += ".jpg";
      break;
    case 2:
      S += ".bmp";
      S1 += ".bmp";
      S2 += ".bmp";
      break;
    case 3:
      S += ".tiff";
      S1 += ".tiff";
      S2 += ".tiff";
      break;
    case 4:
      S += ".gif";
      S1 += ".gif";
      S2 += ".gif";
      break;
    default:
      S += ".png";
      S1 += ".png";
      S2 += ".png";
      break;
    }
    if(comboBox3.SelectedIndex == 0)FileNameTextBox.Text = S;
    if(comboBox3.SelectedIndex == 1)FileNameTextBox.Text = S1;
    if(comboBox3.SelectedIndex == 2)FileNameTextBox.Text = S2;
    // Written on every call, so the chosen pattern is in MonForm1 when the constructor next
    // restores it.
    MonForm1.PDFIndex = comboBox3.SelectedIndex;
  }
  
  private void ImageGridColorButton_Click(object sender, System.EventArgs e)
  {
    
    // The setting is an ARGB int, and Color.FromArgb and ToArgb convert it both ways, so alpha is
    // kept.
    colorDialog1.Color = Color.FromArgb(MonForm1.ImageGridColor);
    if(colorDialog1.ShowDialog() == DialogResult.OK){
	    
      MonForm1.ImageGridColor = colorDialog1.Color.ToArgb();
    }
    // Redraws even when the dialog is cancelled; the stored colour is then unchanged.
    this.DrawPreview(sender,e);
    
  }
  
  private void ImageSignalColorButton_Click(object sender, System.EventArgs e)
  {
    
    colorDialog1.Color = Color.FromArgb(MonForm1.ImageSignalColor);
    if(colorDialog1.ShowDialog() == DialogResult.OK){
	    
      MonForm1.ImageSignalColor = colorDialog1.Color.ToArgb();
    }
    this.DrawPreview(sender,e);
    
  }
  
  /// <summary>
  /// Draws the preview of grid style, colours and thicknesses straight onto panel1.
  /// </summary>
  private void DrawPreview (object sender, System.EventArgs e)
  {
    // Lets pending window messages run before drawing. This method runs from the form's Shown
    // event and from handlers that fire during the constructor as well as on user changes.
    Application.DoEvents();
    int I=0,J=0;
    float X=0, Y=0;
    float PW = panel1.Width;
    float PH = panel1.Height;

    // The labels hold the thicknesses: only the designer, the constructor and the scroll handlers
    // write them, always as integer text.
    MonForm1.ImageSignalThickness = int.Parse(label1.Text);
    MonForm1.ImageGridThickness = int.Parse(label2.Text);

    // Draws on the panel's current surface; the picture is refreshed by calling this method again
    // after each settings change.
    Graphics graphics = this.panel1.CreateGraphics();

    SolidBrush B = new SolidBrush(this.panel1.BackColor);
    Rectangle rect = new Rectangle(0,0,(int)PW,(int)PH);
    graphics.FillRectangle(B,rect);
    B.Dispose();

    Pen P = new Pen(Color.FromArgb(MonForm1.ImageGridColor), MonForm1.ImageGridThickness);
    Pen P2 = new Pen(Color.FromArgb(MonForm1.ImageSignalColor), MonForm1.ImageSignalThickness);
    
    // Style B draws a full line grid of 60 columns by 20 rows, about 8.45 px apart on the 507 px
    // panel. Style A draws no grid, only the cleared background.
    if(GridRadioButtonB.Checked){
      
      for(I=0;I<60;I++){
	X = I * PW / 60;
	graphics.DrawLine(P,X,0,X,PH);
      }
      for(J=0;J<20;J++){
	Y = J * PH / 20;
	graphics.DrawLine(P,0,Y,PW,Y);
      }
    }
    
    // Styles C, D and E draw a small cross at each of the 60×20 points. At every fifth point in
    // both directions the arms grow to 3×Len (Len 1, 3 or 7), doubled at every tenth, where D and
    // E also draw full lines through the point. For E at I = 10, J = 10 that gives Len 14 and arms
    // of 42 px.
    if(GridRadioButtonC.Checked || GridRadioButtonD.Checked || GridRadioButtonE.Checked){
      
      for(I=0;I<60;I++){
	for(J=0;J<20;J++){
	  X = I * PW / 60;
	  // The +1 keeps the top row of crosses one pixel below the panel's edge.
	  Y = J * PH / 20 + 1;
	  if(I%5 == 0 && J % 5 == 0){
	    
	    int Len = 1;
	    if(GridRadioButtonD.Checked)Len = 3;
	    if(GridRadioButtonE.Checked)Len = 7;
	    if(I%10 == 0 && J % 10 == 0){

	      Len *= 2;
            if(GridRadioButtonD.Checked || GridRadioButtonE.Checked){
              graphics.DrawLine(P,0,J * PH / 20 + 1,PW,J * PH / 20 + 1);
              graphics.DrawLine(P,I * PW / 60,0,I * PW / 60,PH);
            }
	    }
	    graphics.DrawLine(P,X,Y - 3*Len,X,Y + 3*Len);
	    graphics.DrawLine(P,X - 3*Len,Y,X + 3*Len,Y);
	  }else{
	    graphics.DrawLine(P,X,Y-1,X,Y+1);
	    graphics.DrawLine(P,X-1,Y,X+1,Y);
	  }
	}
      }
    }
    
    P.Dispose();

    // A fixed 25-point preview shape in units of PH/21. It is only a sample curve for showing
    // colour and thickness.
    int[] AC = new int[25];
    AC[0] = 18;
    AC[1] = 18;
    AC[2] = 18;
    AC[3] = 16;
    AC[4] = 16;
    AC[5] = 18;
    AC[6] = 18;
    AC[7] = 4;
    AC[8] = 19;
    AC[9] = 18;
    AC[10] = 18;
    AC[11] = 16;
    AC[12] = 14;
    AC[13] = 14;
    AC[14] = 16;
    AC[15] = 18;
    AC[16] = 18;
    AC[17] = 18;
    AC[18] = 18;
    AC[19] = 18;
    AC[20] = 18;
    AC[21] = 18;
    AC[22] = 18;
    AC[23] = 18;
    AC[24] = 18;
    

    // The 24 segments step by PW/48, so this copy fills the left half of the panel.
    for(I=1;I<25;I++)
      graphics.DrawLine(P2,(I-1)*PW/48,AC[I-1] * PH/21,I*PW/48,AC[I]*PH/21);

    // The second copy starts at (I+23)·PW/48, which is PW/2 for I = 1, and repeats the same 24
    // segments across the right half.
    for(I=1;I<25;I++)
      graphics.DrawLine(P2,(I+23)*PW/48,AC[I-1] * PH/21,(I+24)*PW/48,AC[I]*PH/21);
    
    P2.Dispose();
    
    graphics.Dispose();
    
    // Returns keyboard focus to the Start button after each redraw.
    StartButton.Focus();
  }
  
  /// <summary>
  /// Scroll value v maps to thickness 20 − v, so the range 1..19 gives thicknesses 19..1; for
  /// example, Value 18 gives 2. The label is written first because DrawPreview reads the thickness
  /// back from it.
  /// </summary>
  private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
  {
    label1.Text = (20-vScrollBar1.Value).ToString();
    MonForm1.ImageSignalThickness = int.Parse(label1.Text);

    this.DrawPreview(sender,e);
  }
  
  /// <summary>
  /// Same mapping for the grid pen's thickness.
  /// </summary>
  private void vScrollBar2_ValueChanged(object sender, System.EventArgs e)
  {
    
    label2.Text = (20-vScrollBar2.Value).ToString();
    MonForm1.ImageGridThickness = int.Parse(label2.Text);
    
    this.DrawPreview(sender,e);
  }
  
  /// <summary>
  /// Shared by all five format buttons. It can fire twice for one change, once for the button
  /// losing the check and once for the one gaining it; the last run sees the final states.
  /// Extension = ImgType + 1 maps 0..4 onto the save codes 1..5.
  /// </summary>
  private void RbPNG_CheckedChanged(object sender, System.EventArgs e)
  {
    string S="";
    System.IO.FileInfo  Input  = new System.IO.FileInfo(MonForm1.MonFileName);
    S = Input.Name;
    if(RbPNG.Checked)MonForm1.ImgType = 0;
    if(RbJPG.Checked)MonForm1.ImgType = 1;
    if(RbBMP.Checked)MonForm1.ImgType = 2;
    if(RbTIFF.Checked)MonForm1.ImgType = 3;
    if(RbGIF.Checked)MonForm1.ImgType = 4;
    Extension = MonForm1.ImgType + 1;
    this.SetImageName(sender,e);
  }

  

  /// <summary>
  /// Renders the chosen print mode into VirtualBitmap through a GDI device context, saves the
  /// bitmap under the installation directory, and reports the file size.
  /// </summary>
  private void StartButton_Click(object sender, System.EventArgs e)
  {
    Graphics graphics = Graphics.FromImage(this.VirtualBitmap);
    SolidBrush B = new SolidBrush(Color.White);
    Rectangle rect = new Rectangle(0,0,VirtualBitmap.Width,VirtualBitmap.Height);
    graphics.FillRectangle(B,rect);
    B.Dispose();
    // While the HDC is held, the Graphics object must not be used, so it is released before
    // disposing and before Save touches the bitmap.
    IntPtr hdc = graphics.GetHdc();
    if( this.radioButton1.Checked )this.PrintImage10(hdc);
    if( this.radioButton2.Checked )this.PrintImage30(hdc);
    // Lead index from comboBox1. Values outside 0..5, including -1 for no selection, fall to lead
    // II inside PrintCondens.
    if( this.radioButton3.Checked )this.PrintCondens(hdc,comboBox1.SelectedIndex);
    graphics.ReleaseHdc(hdc);
    graphics.Dispose();
    // The name is taken as it stands in the text box, so edits made there override the generated
    // name.
    string FN = MonForm1.InstallationDir + System.IO.Path.DirectorySeparatorChar + this.FileNameTextBox.Text;
    // The format follows Extension, not the name's suffix: a name ending in ".jpg" with Extension
    // 1 is still written as PNG data.
    switch(Extension)
      {
      case 1:
	VirtualBitmap.Save(FN, System.Drawing.Imaging.ImageFormat.Png);
	break;
      case 2:
	VirtualBitmap.Save(FN, System.Drawing.Imaging.ImageFormat.Jpeg);
	break;
      case 3:
	VirtualBitmap.Save(FN, System.Drawing.Imaging.ImageFormat.Bmp);
	break;
      case 4:
	VirtualBitmap.Save(FN, System.Drawing.Imaging.ImageFormat.Tiff);
	break;
      case 5:
	VirtualBitmap.Save(FN, System.Drawing.Imaging.ImageFormat.Gif);
	break;
      default:
	VirtualBitmap.Save(FN, System.Drawing.Imaging.ImageFormat.Png);
	break;
      }

      System.IO.FileInfo Input = new System.IO.FileInfo(FN);
      // Whole kilobytes by integer division, so a 1023-byte file shows "0 kb".
      SizeLabel.Text = "Filesize " + (Input.Length / 1024).ToString() + " kb";
      SizeLabel.Visible = true;
      // With Launch checked, the saved path is passed to Process.Start to be opened; otherwise the
      // path is shown in ReadyLabel.
      if(checkBoxLaunch.Checked){
	Process.Start(FN);
      }else{
	ReadyLabel.Text = "File: " + FN + " is ready.";
	ReadyLabel.Visible = true;
      }
      return;
   }

 /// <summary>
 /// Shared by the five grid buttons: maps the checked one to style 0..4 and redraws. Like the
 /// format buttons, it may fire for both the old and the new button.
 /// </summary>
 private void GridRadioButtonA_CheckedChanged(object sender, System.EventArgs e)
  {
    
    if(this.GridRadioButtonA.Checked)MonForm1.ImageGridStyle = 0;
    if(this.GridRadioButtonB.Checked)MonForm1.ImageGridStyle = 1;
    if(this.GridRadioButtonC.Checked)MonForm1.ImageGridStyle = 2;
    if(this.GridRadioButtonD.Checked)MonForm1.ImageGridStyle = 3;
    if(this.GridRadioButtonE.Checked)MonForm1.ImageGridStyle = 4;
    
    this.DrawPreview(sender,e);
  }
  
  private void PrintImage10(IntPtr hdc)
  {
    
    int I, J;
    int H = 3750;
    int X = 3000;
    int Y = 2000;
    int C = 3550;
    int D = 2;
    int E = 3000;

    // (3420 − 3000) / 4 = 105 px left margin, the same value ImageGrid10 uses.
    int Frame = ( 3420 - X ) / 4;
    int HC=0;
    int YG =  Y / 28;

    ImageGrid10(hdc);
    FrontalVector(hdc);
    
    // All six traces share one pen in the signal colour and thickness, which is deselected and
    // deleted at the end.
    int icolor = MonFuncties.intkleur(MonForm1.ImageSignalColor);
    IntPtr pen1 = CreatePen(PenStyles.PS_SOLID, MonForm1.ImageSignalThickness, icolor);
    IntPtr old = SelectObject(hdc, pen1);
    
    HC = Frame;
    // The value MeanBepalen returns for samples 52..2949 (D+50 to E−50) is subtracted from each
    // sample, so a sample 375 above it is moved 375·2000/3750 = 200 px off the baseline YG.
    int avg = MonFuncties.MeanBepalen(ref MonForm1.A1, D+50, E-50, 2);
    // Baselines are fractions of Y/280: 15, 47, 79, 115, 147 and 179 give y = 107, 335, 564, 821,
    // 1050 and 1278.
    YG = Y * 15 / 280;
    MoveToEx(hdc,Frame,YG + (MonForm1.A1[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	// Multiplying before dividing keeps integer precision. The last sample, 2999, lands at 105 +
	// 2997·3000/3550 = 2637, and the product fits easily in an int.
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A1[I]-avg)*Y/H);
      }
    YG = Y * 47 / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A2, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A2[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D)* X) / C; LineTo(hdc,HC,YG + (MonForm1.A2[I]-avg)*Y/H);
      }

    YG = Y * 79 / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A3, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A3[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D)* X) / C; LineTo(hdc,HC,YG + (MonForm1.A3[I]-avg)*Y/H);
      }
    YG = Y * 115 / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A4, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A4[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A4[I]-avg)*Y/H);
      }

    YG = Y * (115+32) / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A5, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A5[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A5[I]-avg)*Y/H);
      }
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A6, D+50, E-50, 2);
    YG = Y * 179 / 280;
    MoveToEx(hdc,HC,YG + (MonForm1.A6[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A6[I]-avg)*Y/H);
      }

    // i0 = 2000/14/2 = 71, so the A7 copies sit 213 px apart, one per row. Their x starts from HC,
    // the last x of the A6 trace (2637 here), so samples 7..199 span about x = 2692 to 2864.
    int i0 = Y / 14 / 2;
    for(J=0;J<6;J++){
      MoveToEx(hdc,HC + (I*X)/3360 + 49,MonForm1.A7[7]*Y/H + i0*J*3,IntPtr.Zero);
      for(I=7;I<200;I++){
        MoveToEx(hdc,HC + (I*X)/3360 + 49,MonForm1.A7[I-1]*Y/H + i0*J*3,IntPtr.Zero);
        LineTo(hdc,HC + (I*X)/3360 + 50,MonForm1.A7[I]*Y/H + i0*J*3);
      }
    }
    // Resolution 1 selects the 25 mm/sec caption in TextOutPut.
    TextOutPut(hdc,1);
    // The previous pen is reselected before pen1 is deleted, since GDI does not delete a pen that
    // is still selected into a DC.
    SelectObject(hdc, old);
    DeleteObject(pen1);
  }
  
  /// <summary>
  /// Same layout as PrintImage10 for 9000 samples, drawn over ImageGrid30 and followed by the 8.33
  /// mm/sec caption.
  /// </summary>
  private void PrintImage30(IntPtr hdc)
  {
    
    int I, J;
    int H = 3750;
    int X = 3000;
    int Y = 2000;
    int C = 9000;
    int D = 2;
    int E = 9000;

    int Frame = ( 3420 - X ) / 4;
    int HC=0;
    int YG =  Y / 28;

    ImageGrid30(hdc);
    FrontalVector(hdc);

    int icolor = MonFuncties.intkleur(MonForm1.ImageSignalColor);
    IntPtr pen1 = CreatePen(PenStyles.PS_SOLID, MonForm1.ImageSignalThickness, icolor);
    IntPtr old = SelectObject(hdc, pen1);
    
    HC = Frame;
    // Here the subtracted value comes from samples 52..8949.
    int avg = MonFuncties.MeanBepalen(ref MonForm1.A1, D+50, E-50, 2);
    // This overrides the initial C = 9000, as the 30 s print does: the 9000 samples span
    // 8997*3000/9120 = 2960 px from Frame (105), so the last 65 px lie past the 3000 px bitmap.
    C = 9120;
    YG = Y * 15 / 280;
    MoveToEx(hdc,Frame,YG + (MonForm1.A1[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A1[I]-avg)*Y/H);
      }
    YG = Y * 47 / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A2, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A2[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D)* X) / C; LineTo(hdc,HC,YG + (MonForm1.A2[I]-avg)*Y/H);
      }

    YG = Y * 79 / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A3, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A3[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D)* X) / C; LineTo(hdc,HC,YG + (MonForm1.A3[I]-avg)*Y/H);
      }
    YG = Y * 115 / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A4, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A4[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A4[I]-avg)*Y/H);
      }

    YG = Y * (115+32) / 280;
    HC = Frame;
    avg = MonFuncties.MeanBepalen(ref MonForm1.A5, D+50, E-50, 2);
    MoveToEx(hdc,HC,YG + (MonForm1.A5[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A5[I]-avg)*Y/H);
      }
    HC = Frame;

    avg = MonFuncties.MeanBepalen(ref MonForm1.A6, D+50, E-50, 2);
    YG = Y * 179 / 280;
    MoveToEx(hdc,HC,YG + (MonForm1.A6[D]-avg)*Y/H, IntPtr.Zero);
    for(I=D+2;I<E;I += 1)
      {
	HC = Frame + ((I - D) * X) / C; LineTo(hdc,HC,YG + (MonForm1.A6[I]-avg)*Y/H);
      }

    int i0 = Y / 14 / 2;
    for(J=0;J<6;J++){
      MoveToEx(hdc,HC + (I*X)/3360 + 49,MonForm1.A7[7]*Y/H + i0*J*3,IntPtr.Zero);
      for(I=7;I<200;I++){
        MoveToEx(hdc,HC + (I*X)/3360 + 49,MonForm1.A7[I-1]*Y/H + i0*J*3,IntPtr.Zero);
        LineTo(hdc,HC + (I*X)/3360 + 50,MonForm1.A7[I]*Y/H + i0*J*3);
      }
    }
    TextOutPut(hdc,3);
    SelectObject(hdc, old);
    DeleteObject(pen1);
  }

  /// <summary>
  /// Writes the text block in one font: patient line, rate, axes, intervals, scale and filter
  /// caption, the SG9..SG15 lines, two footer lines and six lead labels. Along the way it stores
  /// the axes and intervals it computes into MonForm1, and results outside fixed limits get a "*"
  /// mark.
  /// </summary>
  private void TextOutPut(IntPtr hdc, int resolution){
    
    string S = "";
    int xl = 120;

    int X = 3000;
    int Y = 2000;

    // A 40 px high, 20 px wide Swiss-family font; text colour 0 is black.
    IntPtr HFont = CreateFont( 40, 20, 0, 0, FW_HEAVY, 0, 0, 0, ANSI_CHARSET, OUT_DEFAULT_PRECIS, CLIP_DEFAULT_PRECIS, DEFAULT_QUALITY,
                 DEFAULT_PITCH | FF_SWISS, ""  );
    SetTextColor(hdc,0);
    
    IntPtr ptd2=SelectObject(hdc,HFont);
    
    S = MonForm1.PatientName.Trim() + " " + MonForm1.PatientFirstName.Trim() + "  " + MonForm1.PatientBirthDate + "  " + MonForm1.PatientDossier;
    TextOut(hdc,xl,1514,S,S.Length);
    
    int Freq = MonFuncties.FrequentieBepalen();
    // A rate of 0 is shown as 72, and any rate outside 60..100 gets a trailing "*".
    if( Freq == 0 )Freq = 72;
    if( Freq > 100 || Freq < 60 )S = "Freq " + Freq.ToString() + " *";
    else S = "Freq " + Freq.ToString();
    // Text rows are placed at fractions of Y/70; 55/70 of 2000 is y = 1571.
    TextOut(hdc,xl,Y * 55/70,S,S.Length);

    S = "";
    string S4 = "";
    string S5 = "";
    double Axis=0;
    int delta_x,delta_y;
    // The P axis is computed only when AIP[0] > 10. Otherwise the P part of the "Axe" line is
    // empty and Paxis keeps its earlier value.
    if( MonForm1.AIP[0] > 10){
      delta_x = MonFuncties.WaardeVoorAs(1,MonForm1.AIP[0],MonForm1.AIP[1]);
      delta_y = MonFuncties.WaardeVoorAs(6,MonForm1.AIP[0],MonForm1.AIP[1]);
      // Atan2 gives radians, scaled by 57 into degrees: equal dx and dy give 0.785 rad, printed as
      // 45. The "###" format prints no digit for 0, so a zero angle shows as just "°".
      Axis = Math.Atan2(delta_y, delta_x) * 57.0;
      MonForm1.Paxis = Axis;
      S = "P " + Axis.ToString("###") + "°";
      // Axes outside −30..90 degrees are marked.
      if(Axis < -30.0 || Axis > 90.0)S += " * ";
    }
    
    delta_x = MonFuncties.WaardeVoorAs(1,MonForm1.AIP[2],MonForm1.AIP[3]);
    delta_y = MonFuncties.WaardeVoorAs(6,MonForm1.AIP[2],MonForm1.AIP[3]);
    Axis = Math.Atan2(delta_y, delta_x) * 57.0;
    MonForm1.QRSaxis = Axis;
    S4 = "  QRS " + Axis.ToString("###") + "°";
    if(Axis < -30.0 || Axis > 90.0)S4 += " * ";
    
    delta_x = MonFuncties.WaardeVoorAs(1,MonForm1.AIP[4],MonForm1.AIP[5]);
    delta_y = MonFuncties.WaardeVoorAs(6,MonForm1.AIP[4],MonForm1.AIP[5]);
    Axis = Math.Atan2(delta_y, delta_x) * 57.0;
    MonForm1.Taxis = Axis;
    S5 = "  T " + Axis.ToString("###") + "°";
    if(Axis < -30.0 || Axis > 90.0)S5 += " * ";

    S = "Axe " + S + S4 + S5;
    TextOut(hdc,xl,Y * 57/70,S,S.Length);

    int delta;
    if(MonForm1.AIP[0] > 10){
      // Sample differences become milliseconds by ×10/3 with integer division, so 40 samples give
      // 133 ms. PQ is marked outside 120..200.
      delta = (MonForm1.AIP[2]-MonForm1.AIP[0]) * 10 / 3;
      MonForm1.PQtime = delta;
      S = "PQ " + delta.ToString() + " msec";
      if(delta < 120 || delta > 200)S += " *";
      TextOut(hdc,xl,Y * 59/70,S,S.Length);
    }
    
    // QRS spans AIP[2]..AIP[3] and is marked above 115 ms. QT below spans AIP[2]..AIP[5] and is
    // marked outside 320..440.
    delta = (MonForm1.AIP[3]-MonForm1.AIP[2]) * 10 / 3;
    MonForm1.QRStime = delta;
    S = "QRS " + delta.ToString() + " msec";

    if(delta > 115 )S += " *";
    TextOut(hdc,xl,Y * 61/70,S,S.Length);

    delta = (MonForm1.AIP[5]-MonForm1.AIP[2]) * 10 / 3;
    MonForm1.QTtime = delta;
    S = "QT " + delta.ToString() + " msec";

    if(delta > 440 || delta < 320)S += " *";
    TextOut(hdc,xl,Y * 63/70,S,S.Length);
    
    // Bazett correction QT/√RR with RR = 60/MonForm1.Frequentie seconds: QT 400 at 100 per minute
    // gives RR 0.6 and QTc ≈ 516, marked above 460. This uses MonForm1.Frequentie, not the local
    // Freq above.
    double RR = 60.0 / MonForm1.Frequentie;
    
    double Bazett = delta / Math.Sqrt(RR);
    S = "QTc " + Bazett.ToString("###") + " msec";
    if(Bazett > 460 )S += " * ";
    MonForm1.QTcTime = Bazett;

    TextOut(hdc,xl,Y * 65/70,S,S.Length);


    S = "";
    // Resolution 1 is the 10 s print; any other value gets the 8.33 mm/sec caption.
    if(resolution == 1)S = "H 25 mm/sec V 10mV/mm ";
    else S = "H 8.33mm/sec V 10mV/mm";
    // Only these four filter combinations append a text; any other pair of GlobalFilter and
    // GlobalDriftFilter adds nothing.
    if(MonForm1.GlobalFilter == 0 && MonForm1.GlobalDriftFilter == 0)S += MonForm1.StrNoFilter;
    if(MonForm1.GlobalFilter == 1 && MonForm1.GlobalDriftFilter == 0)S += MonForm1.StrFilter1;
    if(MonForm1.GlobalFilter == 1 && MonForm1.GlobalDriftFilter == 1)S += MonForm1.StrFilter2;
    if(MonForm1.GlobalFilter == 2 && MonForm1.GlobalDriftFilter == 1)S += MonForm1.StrFilter3;
    TextOut(hdc,xl,Y * 67/70,S,S.Length);

    // A second column at x = 1200 holds S750 with SG15 at the bottom and SG9..SG14 above it. An
    // empty line, or one containing "temp", is skipped.
    int xp = X * 2 / 5;
    S = MonForm1.S750 + " " + MonForm1.SG15;
    TextOut(hdc,xp,Y *67/70,S,S.Length);
    
    if(MonForm1.SG9.Length > 0 && MonForm1.SG9.Contains("temp") == false)
      TextOut(hdc,xp,Y * 53 / 70,MonForm1.SG9,MonForm1.SG9.Length);
    if(MonForm1.SG10.Length > 0 && MonForm1.SG10.Contains("temp") == false)
      TextOut(hdc,xp,Y * 55 / 70,MonForm1.SG10,MonForm1.SG10.Length);
    if(MonForm1.SG11.Length > 0 && MonForm1.SG11.Contains("temp") == false)
      TextOut(hdc,xp,Y * 57 / 70,MonForm1.SG11,MonForm1.SG11.Length);
    if(MonForm1.SG12.Length > 0 && MonForm1.SG12.Contains("temp") == false)
      TextOut(hdc,xp,Y * 59 / 70,MonForm1.SG12,MonForm1.SG12.Length);
    if(MonForm1.SG13.Length > 0 && MonForm1.SG13.Contains("temp") == false)
      TextOut(hdc,xp,Y * 61 / 70,MonForm1.SG13,MonForm1.SG13.Length);
    if(MonForm1.SG14.Length > 0 && MonForm1.SG14.Contains("temp") == false)
      TextOut(hdc,xp,Y * 63 / 70,MonForm1.SG14,MonForm1.SG14.Length);

    // Two footer lines at the lower right, from x = 2400.
    S = "http://www.ecgviewer.example";
    TextOut(hdc,X*16/20,Y * 35 / 36,S,S.Length);
    S = MonForm1.S755;
    TextOut(hdc,X*16/20,Y * 33 / 35,S,S.Length);

    // Lead names at fixed positions near x = 1480, one per trace row.
    TextOut(hdc,1480,42,"I",1);
    TextOut(hdc,1480,292,"II",2);
    TextOut(hdc,1480,514,"III",3);
    TextOut(hdc,1480,735,"AVR",3);
    TextOut(hdc,1480,957,"AVL",3);
    TextOut(hdc,1480,1178,"AVF",3);
    
    // The previous font goes back into the DC before HFont is deleted.
    SelectObject(hdc,ptd2);
    DeleteObject(HFont);
  }
  
  /// <summary>
  /// Grid for the 10 s print in the grid colour and thickness, chosen by the same radio buttons as
  /// the preview; style A draws nothing.
  /// </summary>
  private void ImageGrid10(IntPtr hdc)
  { 
    int I, J, x, y, Len;
    int Icolor = MonFuncties.intkleur(MonForm1.ImageGridColor);

    int X = 3000;
    int Y = 2000;

    int Frame = ( 3420 - X ) / 4;
    IntPtr pen1 = CreatePen(PenStyles.PS_SOLID, MonForm1.ImageGridThickness, Icolor);
    IntPtr old = SelectObject(hdc, pen1);

    Len = 1;
    if(GridRadioButtonB.Checked)
    {
      for(I=0;I<280;I++){
	x = Frame + ( I * X ) / 296;
        MoveToEx(hdc,x,0,IntPtr.Zero);
        LineTo(hdc,x,1450);
      }
      for(J=0;J<146;J++){
	y = ( J * Y ) / 200;
        MoveToEx(hdc,0,y,IntPtr.Zero);
        LineTo(hdc,X,y);
      }
      // A 300 px white line centred on y = 1460 then blanks the band from about 1310 to 1610; the
      // traces and text are drawn on top of it afterwards.
      SelectObject(hdc, old);
      DeleteObject(pen1);
      Icolor = 0xFFFFFF;
      pen1 = CreatePen(PenStyles.PS_SOLID,300, Icolor);
      SelectObject(hdc, pen1);
      MoveToEx(hdc,0,1460,IntPtr.Zero);
      LineTo(hdc,X,1460);
      SelectObject(hdc, old);
      DeleteObject(pen1);
    }
    
    // Styles C to E draw a 280 × 147 lattice at 10 px steps (J ≤ 146 of the 200). Points on every
    // fifth column and row get crosses with arms of 4×Len (Len 1, 2 or 6, tripled on every tenth,
    // so 72 px for E). Points off both fifth lines get 2 px crosses, and points on just one fifth
    // line get nothing.
    if(GridRadioButtonC.Checked || GridRadioButtonD.Checked || GridRadioButtonE.Checked)
    {
      for(I=0;I<280;I++)
      {  
	for(J=0;J<200;J++)
        {
	  if(J <= 146)
          {
	    x = Frame + ( I * X ) / 300;
	    y = J * Y / 200;
	    
	    if( I % 5 == 0 && J % 5 == 0)
            {
              Len = 1;
              if(GridRadioButtonD.Checked)Len = 2;
              if(GridRadioButtonE.Checked)Len = 6;
              if(I % 10 == 0 && J % 10 == 0)Len *=3;
              MoveToEx(hdc,x,y-4*Len,IntPtr.Zero);
              LineTo(hdc,x,y+4*Len);
              MoveToEx(hdc,x-4*Len,y,IntPtr.Zero);
              LineTo(hdc,x+4*Len,y);
            }
            else if( I % 5 != 0 && J % 5 != 0)
            {
              MoveToEx(hdc,x,y-2,IntPtr.Zero);
              LineTo(hdc,x,y+2);
              MoveToEx(hdc,x-2,y,IntPtr.Zero);
              LineTo(hdc,x+2,y);
	    }
	  }
        }
      }
      SelectObject(hdc, old);
      DeleteObject(pen1);
      // White cleanup: a 20 px line at y = 1466 and five full-height lines at x = 85, 65, 45, 25
      // and 5 cover what the crosses drew below the lattice and in the left margin.
      Icolor = 0xFFFFFF;
      pen1 = CreatePen(PenStyles.PS_SOLID,20, Icolor);
      SelectObject(hdc, pen1);
      MoveToEx(hdc,0,1466,IntPtr.Zero);
      LineTo(hdc,X,1466);
      for(I=1;I<6;I++)
      { 
	MoveToEx(hdc,Frame-20*I,0,IntPtr.Zero);
        LineTo(hdc,Frame-20*I,Y);
      }
    }
    SelectObject(hdc, old);
    DeleteObject(pen1);
  }
  
  /// <summary>
  /// Grid for the 30 s print, which ignores the grid-style buttons. It draws 60 vertical lines
  /// every 50 px down to y = 1523, 32 horizontal lines every 2000/42 ≈ 47.6 px (the last at 1476),
  /// and one line along y = 1523 over the right half.
  /// </summary>
  private void ImageGrid30(IntPtr hdc)
  { 
    int I, J, x, y;
    int Icolor = MonFuncties.intkleur(MonForm1.ImageGridColor);

    IntPtr pen1 = CreatePen(PenStyles.PS_SOLID, MonForm1.ImageGridThickness, Icolor);
    IntPtr old = SelectObject(hdc, pen1);

      for(I=0;I<60;I++){
	x = ( I * 3000 ) / 60;
        MoveToEx(hdc,x,0,IntPtr.Zero);
        LineTo(hdc,x,1523);
      }
      for(J=0;J<32;J++){
	y = ( J * 2000 ) / 42;
        MoveToEx(hdc,0,y,IntPtr.Zero);
        LineTo(hdc,3000,y);
      }
      MoveToEx(hdc,1500,1523,IntPtr.Zero);
      LineTo(hdc,3000,1523);
      SelectObject(hdc, old);
      DeleteObject(pen1);
  }
  
  /// <summary>
  /// Draws 30 rows, segments 2N and 2N+1 in row N, of the lead picked by index (0..5 = I, II, III,
  /// AVR, AVL, AVF). It reloads the recording through LoadMon for each row.
  /// </summary>
  private void PrintCondens(IntPtr hdc,int Lead)
  {
    string S="";
    int I, X, Y, N;
    int[] Arr = new int[9000];
    // Vertical scale: a sample value v plots v·2000/Yr px from the row's line YS. With a divider
    // of 4, Yr is 28800, and v = 1440 gives 100 px. A divider of 0 throws.
    int Yr = 115200/MonForm1.GlobalVerticalDivider;
    S =  "Condens - 30 min / A4";
    TextOut(hdc,10,10,S,S.Length);
    X = 3000;
    Y = 2000;

    S =  "1 Minut / line - 1 sec/ div";
    TextOut(hdc,X/2,Y*35/36,S,S.Length);
    S = MonForm1.PatientName.Trim() + " " + MonForm1.PatientFirstName.Trim() + "  " + MonForm1.PatientBirthDate + "  " + MonForm1.PatientDossier;
    TextOut(hdc,10,Y * 31/34,S,S.Length);
    int Freq = MonFuncties.FrequentieBepalen();
    if( Freq == 0 )Freq = 72;
    if( Freq > 100 || Freq < 60 )S = "Freq " + Freq.ToString() + " * ";
    else S = "Freq " + Freq.ToString();
    TextOut(hdc,10,Y * 32/34,S,S.Length);

    S = MonForm1.SG15;
    TextOut(hdc,10,Y * 33/34,S,S.Length);

    S = "http://www.ecgviewer.example";
    TextOut(hdc,10,Y * 35/36,S,S.Length);

    int ic = MonFuncties.intkleur(MonForm1.ImageSignalColor);
    IntPtr pen1 = CreatePen(PenStyles.PS_SOLID, MonForm1.ImageSignalThickness, ic);
    IntPtr old = SelectObject(hdc, pen1);

    int XS = 0;
    int YS = Y/34;
    // Rows are Y/34 = 58 px apart, the first at y = 58. YS advances even when a segment fails to
    // load, so a failed row stays blank and unnumbered.
    for(N=0;N<30;N++)
      {
        if(MonForm1.LoadMon(MonForm1.MonFileName,2*N) == 1)
        {
          // Arr is filled right after LoadMon(2N) succeeds, from whichever lead array it selected.
          switch (Lead){
          case 0:
            for(I=0;I<9000;I++)Arr[I] = MonForm1.A1[I];
            break;
          case 1:
            for(I=0;I<9000;I++)Arr[I] = MonForm1.A2[I];
            break;
          case 2:
            for(I=0;I<9000;I++)Arr[I] = MonForm1.A3[I];
            break;
          case 3:
            for(I=0;I<9000;I++)Arr[I] = MonForm1.A4[I];
            break;
          case 4:
            for(I=0;I<9000;I++)Arr[I] = MonForm1.A5[I];
            break;
          case 5:
            for(I=0;I<9000;I++)Arr[I] = MonForm1.A6[I];
            break;
          default:
            for(I=0;I<9000;I++)Arr[I] = MonForm1.A2[I];
            break;
          }

          // Left half: 9000 samples over 1500 px, since I·3000/18000 = I/6, so sample 8999 lands
          // at x = 1499.
          MoveToEx(hdc,XS,YS+Arr[1]*Y/Yr,IntPtr.Zero);
          for(I=1;I<9000;I++)
            {
              int X2 = XS + I*X/18000;
              LineTo(hdc,X2,YS + Arr[I]*Y/Yr);
            }
          // The second half is drawn only when segment 2N+1 also loads. Otherwise the row stops at
          // mid-width.
          if(MonForm1.LoadMon(MonForm1.MonFileName,2*N+1) == 1)
          {
            // The right half: the same lead of the block just loaded.
            Arr = Lead >= 0 && Lead < 6 ? new[] { MonForm1.A1, MonForm1.A2, MonForm1.A3, MonForm1.A4, MonForm1.A5, MonForm1.A6 }[Lead] : MonForm1.A2;
            // The right half continues the same polyline from x = 1500, adding (I − 9000)/6 px for
            // each sample of the second block.
            for(I=9001;I<18000;I++)
              {
                int X2 = XS + X/2+(I-9000)*X/18000;
                LineTo(hdc,X2,YS + Arr[I-9000]*Y/Yr);
              }	  
          }
          // Row label N (0..29) at the left edge, on the row's line.
          S = N.ToString(); 
          TextOut(hdc,10,(Y/34)*(N+1),S,S.Length);
        }
        YS += Y/34;
      }
    S = "";
    switch(Lead)
      {
      case 0:
        S =  "I";
        break;
      case 1:
        S =  "II";
        break;
      case 2:
        S =  "III";
        break;
      case 3:
        S =  "AVR";
        break;
      case 4:
        S =  "AVL";
        break;
      case 5:
        S =  "AVF";
        break;
      default:
        S =  "II";
        break;
      }
    // Lead name above the first row, at (730, 71).
    TextOut(hdc,X/4-20,Y/28,S,S.Length);
    SelectObject(hdc, old);
    DeleteObject(pen1);
    // Then come a 1 px solid line every 500 px (the first at x = −1) and dotted lines every 50 px
    // that skip each tenth, so they do not overdraw the solid ones; all end at y = 1800.
    pen1 = CreatePen(PenStyles.PS_SOLID,1, MonFuncties.intkleur(MonForm1.ImageGridColor));
    SelectObject(hdc, pen1);
    for(I=0;I<6;I++)
    { 
      MoveToEx(hdc,(X*I/6)-1,0,IntPtr.Zero);
      LineTo(hdc,(X*I/6)-1,Y*90/100);
    }
    SelectObject(hdc, old);
    DeleteObject(pen1);

    pen1 = CreatePen(PenStyles.PS_DOT,1, MonFuncties.intkleur(MonForm1.ImageGridColor));
    SelectObject(hdc, pen1);
    for(I=0;I<60;I++)
    {
      if(I % 10 != 0)
      {
        MoveToEx(hdc,(X*I/60)-1,0,IntPtr.Zero);
        LineTo(hdc,(X*I/60)-1,Y*90/100);
      }
    }
    SelectObject(hdc, old);
    DeleteObject(pen1);
  }
  
  private void FrontalVector(IntPtr hdc){
    int M=0, N=2625, P=1700, Q;
    int icolor = MonFuncties.intkleur(0);
    Q=166;

    IntPtr pen1 = CreatePen(PenStyles.PS_SOLID, 2, icolor);
    IntPtr old = SelectObject(hdc, pen1);

    MoveToEx(hdc,N-Q+10,P,IntPtr.Zero);
    LineTo(hdc,N+Q,P);
    MoveToEx(hdc,N,P-Q,IntPtr.Zero);
    LineTo(hdc,N,P+Q);
    TextOut(hdc,N,P+Q-10,"AVF",3);
    TextOut(hdc,N+Q-10,P,"I",1);

    SelectObject(hdc, old);
    DeleteObject(pen1);
    icolor = MonFuncties.intkleur(0xFF);
    pen1 = CreatePen(PenStyles.PS_SOLID, 2, icolor);
    SelectObject(hdc, pen1);

    for(M=MonForm1.AIP[2];M<MonForm1.AIP[3];M++){
      MoveToEx(hdc,N+(MonForm1.A1[MonForm1.AIP[2]]-MonForm1.A1[M-1])*2,P+(MonForm1.A6[MonForm1.AIP[2]]-MonForm1.A6[M-1])*2,IntPtr.Zero);
      LineTo(hdc, N+(MonForm1.A1[MonForm1.AIP[2]]-MonForm1.A1[M])*2, P+(MonForm1.A6[MonForm1.AIP[2]]-MonForm1.A6[M])*2);
    }
    SelectObject(hdc, old);
    DeleteObject(pen1);
    icolor = MonFuncties.intkleur(0xFF0000);
    pen1 = CreatePen(PenStyles.PS_SOLID, 2, icolor);
    SelectObject(hdc, pen1);

    for(M=MonForm1.AIP[4];M<MonForm1.AIP[5];M++){
      MoveToEx(hdc,N+(MonForm1.A1[MonForm1.AIP[4]]-MonForm1.A1[M-1])*2,P+(MonForm1.A6[MonForm1.AIP[4]]-MonForm1.A6[M-1])*2,IntPtr.Zero);
      LineTo(hdc, N+(MonForm1.A1[MonForm1.AIP[4]]-MonForm1.A1[M])*2, P+(MonForm1.A6[MonForm1.AIP[4]]-MonForm1.A6[M])*2);
    }
    SelectObject(hdc, old);
    DeleteObject(pen1);
  }

  private void InfoButton_Click(object sender, System.EventArgs e){
    MessageBox.Show("If checked, launches the associated Windows imageviewer." + "\n" +
		    "To associate another viewer:" + "\n" + 
		    "- open Windows explorer." + "\n" + 
		    "- right click on imagefile" + "\n" + 
		    "- select -> Open with.." + "\n" +
		    "  standard program - use always");

  }

  #region Windows Form Designer generated code
  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    if( disposing )
    {
      if (components != null) 
      {
        components.Dispose();
      }
      // The bitmap belongs to the form and is freed only when disposing, together with the
      // designer components.
      VirtualBitmap.Dispose();
    }
    base.Dispose( disposing );
  }
  
  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonImageForm));
    this.groupBox2 = new System.Windows.Forms.GroupBox();
    this.GridRadioButtonE = new System.Windows.Forms.RadioButton();
    this.label9 = new System.Windows.Forms.Label();
    this.GridRadioButtonD = new System.Windows.Forms.RadioButton();
    this.GridRadioButtonC = new System.Windows.Forms.RadioButton();
    this.GridRadioButtonB = new System.Windows.Forms.RadioButton();
    this.GridRadioButtonA = new System.Windows.Forms.RadioButton();
    this.comboBox1 = new System.Windows.Forms.ComboBox();
    this.comboBox3 = new System.Windows.Forms.ComboBox();
    this.ImageSignalColorButton = new System.Windows.Forms.Button();
    this.radioButton3 = new System.Windows.Forms.RadioButton();
    this.label1 = new System.Windows.Forms.Label();
    this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
    this.radioButton2 = new System.Windows.Forms.RadioButton();
    this.radioButton1 = new System.Windows.Forms.RadioButton();
    this.label3 = new System.Windows.Forms.Label();
    this.FileNameTextBox = new System.Windows.Forms.TextBox();
    this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
    this.label2 = new System.Windows.Forms.Label();
    this.ImageGridColorButton = new System.Windows.Forms.Button();
    this.panel1 = new System.Windows.Forms.Panel();
    this.groupBox1 = new System.Windows.Forms.GroupBox();
    this.label4 = new System.Windows.Forms.Label();
    this.StartButton = new System.Windows.Forms.Button();
    this.QuitButton = new System.Windows.Forms.Button();
    this.colorDialog1 = new System.Windows.Forms.ColorDialog();
    this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
    this.TypeImageLabel = new System.Windows.Forms.Label();
    this.groupBox3 = new System.Windows.Forms.GroupBox();
    this.RbGIF = new System.Windows.Forms.RadioButton();
    this.RbTIFF = new System.Windows.Forms.RadioButton();
    this.RbBMP = new System.Windows.Forms.RadioButton();
    this.RbJPG = new System.Windows.Forms.RadioButton();
    this.RbPNG = new System.Windows.Forms.RadioButton();
    this.SizeLabel = new System.Windows.Forms.Label();
    this.ReadyLabel = new System.Windows.Forms.Label();
    this.checkBoxLaunch = new System.Windows.Forms.CheckBox();
    this.InfoButton = new System.Windows.Forms.Button();
    this.GridStyleLabel = new System.Windows.Forms.Label();
    this.groupBox2.SuspendLayout();
    this.groupBox1.SuspendLayout();
    this.groupBox3.SuspendLayout();
    this.SuspendLayout();
    // 
    // groupBox2
    // 
    this.groupBox2.Controls.Add(this.GridRadioButtonE);
    this.groupBox2.Controls.Add(this.label9);
    this.groupBox2.Controls.Add(this.GridRadioButtonD);
    this.groupBox2.Controls.Add(this.GridRadioButtonC);
    this.groupBox2.Controls.Add(this.GridRadioButtonB);
    this.groupBox2.Controls.Add(this.GridRadioButtonA);
    this.groupBox2.Location = new System.Drawing.Point(208, 308);
    this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.groupBox2.Name = "groupBox2";
    this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.groupBox2.Size = new System.Drawing.Size(597, 59);
    this.groupBox2.TabIndex = 41;
    this.groupBox2.TabStop = false;
    // 
    // GridRadioButtonE
    // 
    this.GridRadioButtonE.AutoSize = true;
    this.GridRadioButtonE.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.GridRadioButtonE.Location = new System.Drawing.Point(481, 17);
    this.GridRadioButtonE.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.GridRadioButtonE.Name = "GridRadioButtonE";
    this.GridRadioButtonE.Size = new System.Drawing.Size(44, 28);
    this.GridRadioButtonE.TabIndex = 8;
    this.GridRadioButtonE.Text = "E";
    this.GridRadioButtonE.UseVisualStyleBackColor = true;
    this.GridRadioButtonE.CheckedChanged += new System.EventHandler(this.GridRadioButtonA_CheckedChanged);
    // 
    // label9
    // 
    this.label9.AutoSize = true;
    this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label9.Location = new System.Drawing.Point(353, 158);
    this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.label9.Name = "label9";
    this.label9.Size = new System.Drawing.Size(0, 24);
    this.label9.TabIndex = 7;
    // 
    // GridRadioButtonD
    // 
    this.GridRadioButtonD.AutoSize = true;
    this.GridRadioButtonD.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.GridRadioButtonD.Location = new System.Drawing.Point(369, 17);
    this.GridRadioButtonD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.GridRadioButtonD.Name = "GridRadioButtonD";
    this.GridRadioButtonD.Size = new System.Drawing.Size(44, 28);
    this.GridRadioButtonD.TabIndex = 3;
    this.GridRadioButtonD.Text = "D";
    this.GridRadioButtonD.UseVisualStyleBackColor = true;
    this.GridRadioButtonD.CheckedChanged += new System.EventHandler(this.GridRadioButtonA_CheckedChanged);
    // 
    // GridRadioButtonC
    // 
    this.GridRadioButtonC.AutoSize = true;
    this.GridRadioButtonC.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.GridRadioButtonC.Location = new System.Drawing.Point(259, 17);
    this.GridRadioButtonC.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.GridRadioButtonC.Name = "GridRadioButtonC";
    this.GridRadioButtonC.Size = new System.Drawing.Size(44, 28);
    this.GridRadioButtonC.TabIndex = 2;
    this.GridRadioButtonC.Text = "C";
    this.GridRadioButtonC.UseVisualStyleBackColor = true;
    this.GridRadioButtonC.CheckedChanged += new System.EventHandler(this.GridRadioButtonA_CheckedChanged);
    // 
    // GridRadioButtonB
    // 
    this.GridRadioButtonB.AutoSize = true;
    this.GridRadioButtonB.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.GridRadioButtonB.Location = new System.Drawing.Point(141, 17);
    this.GridRadioButtonB.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.GridRadioButtonB.Name = "GridRadioButtonB";
    this.GridRadioButtonB.Size = new System.Drawing.Size(43, 28);
    this.GridRadioButtonB.TabIndex = 1;
    this.GridRadioButtonB.Text = "B";
    this.GridRadioButtonB.UseVisualStyleBackColor = true;
    this.GridRadioButtonB.CheckedChanged += new System.EventHandler(this.GridRadioButtonA_CheckedChanged);
    // 
    // GridRadioButtonA
    // 
    this.GridRadioButtonA.AutoSize = true;
    this.GridRadioButtonA.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.GridRadioButtonA.Location = new System.Drawing.Point(36, 18);
    this.GridRadioButtonA.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.GridRadioButtonA.Name = "GridRadioButtonA";
    this.GridRadioButtonA.Size = new System.Drawing.Size(44, 28);
    this.GridRadioButtonA.TabIndex = 0;
    this.GridRadioButtonA.Text = "A";
    this.GridRadioButtonA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    this.GridRadioButtonA.UseVisualStyleBackColor = true;
    this.GridRadioButtonA.CheckedChanged += new System.EventHandler(this.GridRadioButtonA_CheckedChanged);
    // 
    // comboBox1
    // 
    this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.comboBox1.Items.AddRange(new object[] {
            "I",
            "II",
            "III",
            "AVR",
            "AVL",
            "AVF"});
    this.comboBox1.Location = new System.Drawing.Point(264, 153);
    this.comboBox1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
    this.comboBox1.Name = "comboBox1";
    this.comboBox1.Size = new System.Drawing.Size(88, 28);
    this.comboBox1.TabIndex = 11;
    this.comboBox1.Text = "II";
    // 
    // comboBox3
    // 
    this.comboBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.comboBox3.FormattingEnabled = true;
    this.comboBox3.Items.AddRange(new object[] {
            "Date+Time",
            "Name+Firstname",
            "Both"});
    this.comboBox3.Location = new System.Drawing.Point(634, 77);
    this.comboBox3.Margin = new System.Windows.Forms.Padding(4);
    this.comboBox3.Name = "comboBox3";
    this.comboBox3.Size = new System.Drawing.Size(171, 28);
    this.comboBox3.TabIndex = 39;
    this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
    // 
    // ImageSignalColorButton
    // 
    this.ImageSignalColorButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.ImageSignalColorButton.Location = new System.Drawing.Point(17, 141);
    this.ImageSignalColorButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.ImageSignalColorButton.Name = "ImageSignalColorButton";
    this.ImageSignalColorButton.Size = new System.Drawing.Size(180, 39);
    this.ImageSignalColorButton.TabIndex = 36;
    this.ImageSignalColorButton.Text = "Signalcolor";
    this.ImageSignalColorButton.UseVisualStyleBackColor = true;
    this.ImageSignalColorButton.Click += new System.EventHandler(this.ImageSignalColorButton_Click);
    // 
    // radioButton3
    // 
    this.radioButton3.AutoSize = true;
    this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.radioButton3.Location = new System.Drawing.Point(47, 149);
    this.radioButton3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.radioButton3.Name = "radioButton3";
    this.radioButton3.Size = new System.Drawing.Size(135, 29);
    this.radioButton3.TabIndex = 2;
    this.radioButton3.Text = "Condensed";
    this.radioButton3.UseVisualStyleBackColor = true;
    // 
    // label1
    // 
    this.label1.AutoSize = true;
    this.label1.BackColor = System.Drawing.Color.Cyan;
    this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label1.Location = new System.Drawing.Point(257, 148);
    this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(31, 32);
    this.label1.TabIndex = 38;
    this.label1.Text = "1";
    // 
    // vScrollBar1
    // 
    this.vScrollBar1.LargeChange = 1;
    this.vScrollBar1.Location = new System.Drawing.Point(208, 142);
    this.vScrollBar1.Maximum = 19;
    this.vScrollBar1.Minimum = 1;
    this.vScrollBar1.Name = "vScrollBar1";
    this.vScrollBar1.Size = new System.Drawing.Size(45, 64);
    this.vScrollBar1.TabIndex = 37;
    this.vScrollBar1.Value = 18;
    this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
    // 
    // radioButton2
    // 
    this.radioButton2.AutoSize = true;
    this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.radioButton2.Location = new System.Drawing.Point(47, 91);
    this.radioButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.radioButton2.Name = "radioButton2";
    this.radioButton2.Size = new System.Drawing.Size(96, 29);
    this.radioButton2.TabIndex = 10;
    this.radioButton2.Text = "30 sec ";
    this.radioButton2.UseVisualStyleBackColor = true;
    // 
    // radioButton1
    // 
    this.radioButton1.AutoSize = true;
    this.radioButton1.Checked = true;
    this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.radioButton1.Location = new System.Drawing.Point(47, 34);
    this.radioButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.radioButton1.Name = "radioButton1";
    this.radioButton1.Size = new System.Drawing.Size(96, 29);
    this.radioButton1.TabIndex = 0;
    this.radioButton1.TabStop = true;
    this.radioButton1.Text = "10 sec ";
    this.radioButton1.UseVisualStyleBackColor = true;
    // 
    // label3
    // 
    this.label3.AutoSize = true;
    this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label3.Location = new System.Drawing.Point(10, 25);
    this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(150, 25);
    this.label3.TabIndex = 35;
    this.label3.Text = "Image filename:";
    // 
    // FileNameTextBox
    // 
    this.FileNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.FileNameTextBox.Location = new System.Drawing.Point(210, 24);
    this.FileNameTextBox.Margin = new System.Windows.Forms.Padding(4);
    this.FileNameTextBox.Name = "FileNameTextBox";
    this.FileNameTextBox.Size = new System.Drawing.Size(595, 28);
    this.FileNameTextBox.TabIndex = 34;
    // 
    // vScrollBar2
    // 
    this.vScrollBar2.LargeChange = 1;
    this.vScrollBar2.Location = new System.Drawing.Point(208, 239);
    this.vScrollBar2.Maximum = 19;
    this.vScrollBar2.Minimum = 1;
    this.vScrollBar2.Name = "vScrollBar2";
    this.vScrollBar2.Size = new System.Drawing.Size(45, 64);
    this.vScrollBar2.TabIndex = 33;
    this.vScrollBar2.Value = 19;
    this.vScrollBar2.ValueChanged += new System.EventHandler(this.vScrollBar2_ValueChanged);
    // 
    // label2
    // 
    this.label2.AutoSize = true;
    this.label2.BackColor = System.Drawing.Color.Cyan;
    this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label2.Location = new System.Drawing.Point(259, 236);
    this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(31, 32);
    this.label2.TabIndex = 32;
    this.label2.Text = "1";
    // 
    // ImageGridColorButton
    // 
    this.ImageGridColorButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.ImageGridColorButton.Location = new System.Drawing.Point(14, 236);
    this.ImageGridColorButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.ImageGridColorButton.Name = "ImageGridColorButton";
    this.ImageGridColorButton.Size = new System.Drawing.Size(183, 49);
    this.ImageGridColorButton.TabIndex = 31;
    this.ImageGridColorButton.Text = "Gridcolor";
    this.ImageGridColorButton.UseVisualStyleBackColor = true;
    this.ImageGridColorButton.Click += new System.EventHandler(this.ImageGridColorButton_Click);
    // 
    // panel1
    // 
    this.panel1.BackColor = System.Drawing.Color.White;
    this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.panel1.Location = new System.Drawing.Point(298, 141);
    this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(507, 161);
    this.panel1.TabIndex = 30;
    // 
    // groupBox1
    // 
    this.groupBox1.Controls.Add(this.comboBox1);
    this.groupBox1.Controls.Add(this.radioButton2);
    this.groupBox1.Controls.Add(this.label4);
    this.groupBox1.Controls.Add(this.radioButton3);
    this.groupBox1.Controls.Add(this.radioButton1);
    this.groupBox1.Location = new System.Drawing.Point(15, 377);
    this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.groupBox1.Name = "groupBox1";
    this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.groupBox1.Size = new System.Drawing.Size(364, 205);
    this.groupBox1.TabIndex = 29;
    this.groupBox1.TabStop = false;
    // 
    // label4
    // 
    this.label4.AutoSize = true;
    this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label4.Location = new System.Drawing.Point(353, 158);
    this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    this.label4.Name = "label4";
    this.label4.Size = new System.Drawing.Size(0, 24);
    this.label4.TabIndex = 7;
    // 
    // StartButton
    // 
    this.StartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.StartButton.Location = new System.Drawing.Point(400, 489);
    this.StartButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.StartButton.Name = "StartButton";
    this.StartButton.Size = new System.Drawing.Size(161, 74);
    this.StartButton.TabIndex = 28;
    this.StartButton.Text = "Start";
    this.StartButton.UseVisualStyleBackColor = true;
    this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
    // 
    // QuitButton
    // 
    this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
    this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
    this.QuitButton.Location = new System.Drawing.Point(634, 489);
    this.QuitButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.QuitButton.Name = "QuitButton";
    this.QuitButton.Size = new System.Drawing.Size(148, 74);
    this.QuitButton.TabIndex = 27;
    this.QuitButton.Text = "Quit";
    this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
    this.QuitButton.UseVisualStyleBackColor = true;
    this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
    // 
    // TypeImageLabel
    // 
    this.TypeImageLabel.AutoSize = true;
    this.TypeImageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.TypeImageLabel.Location = new System.Drawing.Point(38, 76);
    this.TypeImageLabel.Name = "TypeImageLabel";
    this.TypeImageLabel.Size = new System.Drawing.Size(108, 25);
    this.TypeImageLabel.TabIndex = 43;
    this.TypeImageLabel.Text = "Image type";
    // 
    // groupBox3
    // 
    this.groupBox3.Controls.Add(this.RbGIF);
    this.groupBox3.Controls.Add(this.RbTIFF);
    this.groupBox3.Controls.Add(this.RbBMP);
    this.groupBox3.Controls.Add(this.RbJPG);
    this.groupBox3.Controls.Add(this.RbPNG);
    this.groupBox3.Location = new System.Drawing.Point(210, 67);
    this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.groupBox3.Name = "groupBox3";
    this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.groupBox3.Size = new System.Drawing.Size(411, 58);
    this.groupBox3.TabIndex = 42;
    this.groupBox3.TabStop = false;
    // 
    // RbGIF
    // 
    this.RbGIF.AutoSize = true;
    this.RbGIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.RbGIF.Location = new System.Drawing.Point(329, 15);
    this.RbGIF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.RbGIF.Name = "RbGIF";
    this.RbGIF.Size = new System.Drawing.Size(65, 29);
    this.RbGIF.TabIndex = 4;
    this.RbGIF.Text = "GIF";
    this.RbGIF.UseVisualStyleBackColor = true;
    this.RbGIF.CheckedChanged += new System.EventHandler(this.RbPNG_CheckedChanged);
    // 
    // RbTIFF
    // 
    this.RbTIFF.AutoSize = true;
    this.RbTIFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.RbTIFF.Location = new System.Drawing.Point(245, 15);
    this.RbTIFF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.RbTIFF.Name = "RbTIFF";
    this.RbTIFF.Size = new System.Drawing.Size(75, 29);
    this.RbTIFF.TabIndex = 3;
    this.RbTIFF.Text = "TIFF";
    this.RbTIFF.UseVisualStyleBackColor = true;
    this.RbTIFF.CheckedChanged += new System.EventHandler(this.RbPNG_CheckedChanged);
    // 
    // RbBMP
    // 
    this.RbBMP.AutoSize = true;
    this.RbBMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.RbBMP.Location = new System.Drawing.Point(165, 15);
    this.RbBMP.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.RbBMP.Name = "RbBMP";
    this.RbBMP.Size = new System.Drawing.Size(76, 29);
    this.RbBMP.TabIndex = 2;
    this.RbBMP.Text = "BMP";
    this.RbBMP.UseVisualStyleBackColor = true;
    this.RbBMP.CheckedChanged += new System.EventHandler(this.RbPNG_CheckedChanged);
    // 
    // RbJPG
    // 
    this.RbJPG.AutoSize = true;
    this.RbJPG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.RbJPG.Location = new System.Drawing.Point(84, 14);
    this.RbJPG.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.RbJPG.Name = "RbJPG";
    this.RbJPG.Size = new System.Drawing.Size(72, 29);
    this.RbJPG.TabIndex = 1;
    this.RbJPG.Text = "JPG";
    this.RbJPG.UseVisualStyleBackColor = true;
    this.RbJPG.CheckedChanged += new System.EventHandler(this.RbPNG_CheckedChanged);
    // 
    // RbPNG
    // 
    this.RbPNG.AutoSize = true;
    this.RbPNG.Checked = true;
    this.RbPNG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.RbPNG.Location = new System.Drawing.Point(5, 14);
    this.RbPNG.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
    this.RbPNG.Name = "RbPNG";
    this.RbPNG.Size = new System.Drawing.Size(75, 29);
    this.RbPNG.TabIndex = 0;
    this.RbPNG.TabStop = true;
    this.RbPNG.Text = "PNG";
    this.RbPNG.UseVisualStyleBackColor = true;
    this.RbPNG.CheckedChanged += new System.EventHandler(this.RbPNG_CheckedChanged);
    // 
    // SizeLabel
    // 
    this.SizeLabel.AutoSize = true;
    this.SizeLabel.BackColor = System.Drawing.SystemColors.Info;
    this.SizeLabel.Location = new System.Drawing.Point(398, 408);
    this.SizeLabel.Name = "SizeLabel";
    this.SizeLabel.Size = new System.Drawing.Size(33, 17);
    this.SizeLabel.TabIndex = 44;
    this.SizeLabel.Text = "size";
    // 
    // ReadyLabel
    // 
    this.ReadyLabel.AutoSize = true;
    this.ReadyLabel.BackColor = System.Drawing.SystemColors.Info;
    this.ReadyLabel.Location = new System.Drawing.Point(631, 408);
    this.ReadyLabel.Name = "ReadyLabel";
    this.ReadyLabel.Size = new System.Drawing.Size(84, 17);
    this.ReadyLabel.TabIndex = 45;
    this.ReadyLabel.Text = "ReadyLabel";
    // 
    // checkBoxLaunch
    // 
    this.checkBoxLaunch.AutoSize = true;
    this.checkBoxLaunch.Checked = true;
    this.checkBoxLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
    this.checkBoxLaunch.Location = new System.Drawing.Point(451, 439);
    this.checkBoxLaunch.Name = "checkBoxLaunch";
    this.checkBoxLaunch.Size = new System.Drawing.Size(77, 21);
    this.checkBoxLaunch.TabIndex = 46;
    this.checkBoxLaunch.Text = "Launch";
    this.checkBoxLaunch.UseVisualStyleBackColor = true;
    // 
    // InfoButton
    // 
    this.InfoButton.BackColor = System.Drawing.SystemColors.Info;
    this.InfoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.InfoButton.Location = new System.Drawing.Point(401, 433);
    this.InfoButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
    this.InfoButton.Name = "InfoButton";
    this.InfoButton.Size = new System.Drawing.Size(30, 28);
    this.InfoButton.TabIndex = 47;
    this.InfoButton.Text = "?";
    this.InfoButton.UseVisualStyleBackColor = false;
    this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
    // 
    // GridStyleLabel
    // 
    this.GridStyleLabel.AutoSize = true;
    this.GridStyleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.GridStyleLabel.Location = new System.Drawing.Point(64, 328);
    this.GridStyleLabel.Name = "GridStyleLabel";
    this.GridStyleLabel.Size = new System.Drawing.Size(92, 25);
    this.GridStyleLabel.TabIndex = 48;
    this.GridStyleLabel.Text = "GridStyle";
    // 
    // MonImageForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(819, 585);
    this.Controls.Add(this.GridStyleLabel);
    this.Controls.Add(this.InfoButton);
    this.Controls.Add(this.checkBoxLaunch);
    this.Controls.Add(this.ReadyLabel);
    this.Controls.Add(this.SizeLabel);
    this.Controls.Add(this.TypeImageLabel);
    this.Controls.Add(this.groupBox3);
    this.Controls.Add(this.groupBox2);
    this.Controls.Add(this.comboBox3);
    this.Controls.Add(this.ImageSignalColorButton);
    this.Controls.Add(this.label1);
    this.Controls.Add(this.vScrollBar1);
    this.Controls.Add(this.label3);
    this.Controls.Add(this.FileNameTextBox);
    this.Controls.Add(this.vScrollBar2);
    this.Controls.Add(this.label2);
    this.Controls.Add(this.ImageGridColorButton);
    this.Controls.Add(this.panel1);
    this.Controls.Add(this.groupBox1);
    this.Controls.Add(this.StartButton);
    this.Controls.Add(this.QuitButton);
    this.Margin = new System.Windows.Forms.Padding(4);
    this.Name = "MonImageForm";
    this.Text = "MonImageForm";
    this.Shown += new System.EventHandler(this.DrawPreview);
    this.groupBox2.ResumeLayout(false);
    this.groupBox2.PerformLayout();
    this.groupBox1.ResumeLayout(false);
    this.groupBox1.PerformLayout();
    this.groupBox3.ResumeLayout(false);
    this.groupBox3.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();

  }
  #endregion
  }
}
