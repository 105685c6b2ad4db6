/*
 * Setup dialog that edits shared static settings kept on MonForm1: language, interface mode,
 * serial port name and up to twelve working folders held in the slots WorkDir1 to WorkDir12. The
 * constructor colors and labels the controls, checks the buttons that match the stored values and
 * fills the folder list from the non-empty slots. The language buttons rewrite TAAL at once and
 * reload the localized strings through PartLoadResources. The folder box's Enter, Leave, plus and
 * minus handlers edit the slots and WorkDirIndex directly. Only OkButton_Click writes the port,
 * language and interface choices back and calls MonForm1.SaveSettings; Cancel closes without
 * saving, but changes already written to the shared fields stay in memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Timers;
using System.Reflection;
using System.Resources;


namespace Mon
{
    public partial class SetupForm : Form
    {
        /// <summary>
        /// Builds the form from the stored settings. InitializeComponent must run first so the
        /// controls exist. The switch on WorkDirIndex runs after the list is filled, so the folder
        /// box ends up showing the folder of the stored slot.
        /// </summary>
        public SetupForm()
        {
            InitializeComponent();

            this.BackColor = MonFuncties.kleur(MonForm1.FondColor);

            // The form itself takes the FondColor result, while the labels, groups and buttons
            // share the single IconColor result.
            Color kleur = MonFuncties.kleur(MonForm1.IconColor);
            PortLabel.BackColor = kleur;
            groupBox1.BackColor = kleur;
            label2.BackColor = kleur;
            PlusButton.BackColor = kleur;
            MinButton.BackColor = kleur;
            CalibrationButton.BackColor = kleur;
            OkButton.BackColor = kleur;
            CancelButton.BackColor = kleur;
            ScreenButton.BackColor = kleur;
            UserButton.BackColor = kleur;
            groupBox2.BackColor = kleur;

            UserButton.Text = MonForm1.S180;
            CancelButton.Text = MonForm1.S850;
            // The group title is fixed in five languages, so it reads the same whatever TAAL is.
            groupBox1.Text = "Taal-Sprache-Language-Langue-Lengua";
            radioButton1.Location = new Point(10, 40);
            radioButton1.Name = "radioButton1";
            radioButton1.Text = "Nederlands";
            // These positions replace the designer ones and scale with the form width, multiplying
            // before dividing in integer math. For a Width of 800 the buttons sit at x 160, 304,
            // 448 and 592, while radioButton1 stays fixed at 10.
            radioButton2.Location = new Point(this.Width * 10 / 50, 40);
            radioButton2.Name = "radioButton2";
            radioButton2.Text = "Deutsch";
            radioButton3.Location = new Point(this.Width * 19 / 50, 40);
            radioButton3.Name = "radioButton3";
            radioButton3.Text = "English";
            radioButton4.Location = new Point(this.Width * 28 / 50, 40);
            radioButton4.Name = "radioButton4";
            radioButton4.Text = "Français";
            radioButton9.Location = new Point(this.Width * 37 / 50, 40);
            radioButton9.Name = "radioButton9";
            radioButton9.Text = "Espagnol";

            PortLabel.Text = MonForm1.S729;
            ScreenButton.Text = MonForm1.S04;
            CalibrationButton.Text = MonForm1.S02;

            // Setting Checked here raises LanguageButton_CheckedChanged. That reloads the strings
            // and rewrites the labels once more during construction. A TAAL outside 1 to 5 leaves
            // every language button unchecked.
            if (MonForm1.TAAL == 1) radioButton1.Checked = true;
            if (MonForm1.TAAL == 2) radioButton2.Checked = true;
            if (MonForm1.TAAL == 3) radioButton3.Checked = true;
            if (MonForm1.TAAL == 4) radioButton4.Checked = true;
            if (MonForm1.TAAL == 5) radioButton9.Checked = true;

            // Interfacing 1 to 4 maps to radioButton5 to radioButton8. The designer checks
            // radioButton5, so any other value leaves it checked.
            if (MonForm1.Interfacing == 1) radioButton5.Checked = true;
            if (MonForm1.Interfacing == 2) radioButton6.Checked = true;
            if (MonForm1.Interfacing == 3) radioButton7.Checked = true;
            if (MonForm1.Interfacing == 4) radioButton8.Checked = true;

            PortComboBox.Text = MonForm1.CMPRT;
            // The hidden DirTextBox gets WorkDir as stored before the switch below recomputes it.
            DirTextBox.Text = MonForm1.WorkDir;

            
            // A slot is listed only if it holds more than one character, so empty and
            // one-character slots are skipped and list positions need not match slot numbers.
            if (MonForm1.WorkDir1.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir1);
            if (MonForm1.WorkDir2.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir2);
            if (MonForm1.WorkDir3.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir3);
            if (MonForm1.WorkDir4.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir4);
            if (MonForm1.WorkDir5.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir5);
            if (MonForm1.WorkDir6.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir6);
            if (MonForm1.WorkDir7.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir7);
            if (MonForm1.WorkDir8.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir8);
            if (MonForm1.WorkDir9.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir9);
            if (MonForm1.WorkDir10.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir10);
            if (MonForm1.WorkDir11.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir11);
            if (MonForm1.WorkDir12.Length>1) DirComboBox.Items.Add(MonForm1.WorkDir12);
             
            // The stored slot number 0 to 11 picks the folder, and any other number falls back to
            // C:\EcgF12. An empty slot also ends at the default through the check after the
            // switch: WorkDirIndex 2 with WorkDir3 empty gives "" here, then C:\EcgF12.
            switch (MonForm1.WorkDirIndex) {
                
                case 0: MonForm1.WorkDir = MonForm1.WorkDir1; break;
                case 1: MonForm1.WorkDir = MonForm1.WorkDir2; break;
                case 2: MonForm1.WorkDir = MonForm1.WorkDir3; break;
                case 3: MonForm1.WorkDir = MonForm1.WorkDir4; break;
                case 4: MonForm1.WorkDir = MonForm1.WorkDir5; break;
                case 5: MonForm1.WorkDir = MonForm1.WorkDir6; break;
                case 6: MonForm1.WorkDir = MonForm1.WorkDir7; break;
                case 7: MonForm1.WorkDir = MonForm1.WorkDir8; break;
                case 8: MonForm1.WorkDir = MonForm1.WorkDir9; break;
                case 9: MonForm1.WorkDir = MonForm1.WorkDir10; break;
                case 10: MonForm1.WorkDir = MonForm1.WorkDir11; break;
                case 11: MonForm1.WorkDir = MonForm1.WorkDir12; break;
                 
                default : MonForm1.WorkDir="C:\\EcgF12";break;
                 
            }

            if (MonForm1.WorkDir == "") MonForm1.WorkDir = "C:\\EcgF12";

            // Text is set rather than an item selected, so a folder that is not in the list still
            // shows.
            DirComboBox.Text = MonForm1.WorkDir;
            toolTip1.SetToolTip(PlusButton,MonForm1.S820);
            toolTip1.SetToolTip(MinButton,MonForm1.S830);
        }
        /// <summary>
        /// All five language buttons share this handler. It runs on every check and uncheck, so one
        /// switch can run it twice. It reads which button is checked rather than the sender, so
        /// each run lands on the same TAAL. If no button is checked, TAAL keeps its value. The new
        /// language takes effect at once and Cancel does not undo it.
        /// </summary>
        private void LanguageButton_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked) MonForm1.TAAL = 1;
            if (radioButton2.Checked) MonForm1.TAAL = 2;
            if (radioButton3.Checked) MonForm1.TAAL = 3;
            if (radioButton4.Checked) MonForm1.TAAL = 4;
            if (radioButton9.Checked) MonForm1.TAAL = 5;

            // The strings must be reloaded before the labels below read them, or the labels would
            // keep the previous language.
            PartLoadResources();

            PortLabel.Text = MonForm1.S729;
            ScreenButton.Text = MonForm1.S04;
            CalibrationButton.Text = MonForm1.S02;
            UserButton.Text = MonForm1.S180;
            CancelButton.Text = MonForm1.S850;
            toolTip1.SetToolTip(PlusButton,MonForm1.S820);
            toolTip1.SetToolTip(MinButton,MonForm1.S830);
        }
        /// <summary>
        /// Reloads the localized strings for the current TAAL into MonForm1's static fields. Each
        /// key is "String" plus TAAL times 1000 plus the field's number: with TAAL 3, S729 comes
        /// from key String3729 and S04 from String3004. GetString returns null for an absent key,
        /// and the field then becomes null. Only the fields listed here are refreshed; S736, S407,
        /// S882 and S50, which this form also shows, are not among them.
        /// </summary>
        public void PartLoadResources() {

            int offset = MonForm1.TAAL * 1000;
            // Each call builds a new manager over the Mon.MonResource resources in MonForm1's
            // assembly.
            ResourceManager rm = new ResourceManager("Mon.MonResource", typeof(MonForm1).Assembly);
            string s = "String" + (offset + 1).ToString(); MonForm1.S01 = rm.GetString(s);
            s = "String" + (offset + 2).ToString(); MonForm1.S02 = rm.GetString(s);
            s = "String" + (offset + 3).ToString(); MonForm1.S03 = rm.GetString(s);
            s = "String" + (offset + 4).ToString(); MonForm1.S04 = rm.GetString(s);
            s = "String" + (offset + 70).ToString(); MonForm1.S70 = rm.GetString(s);
            s = "String" + (offset + 140).ToString(); MonForm1.S140 = rm.GetString(s);
            s = "String" + (offset + 150).ToString(); MonForm1.S150 = rm.GetString(s);
            s = "String" + (offset + 160).ToString(); MonForm1.S160 = rm.GetString(s);
            s = "String" + (offset + 171).ToString(); MonForm1.S171 = rm.GetString(s);
            s = "String" + (offset + 180).ToString(); MonForm1.S180 = rm.GetString(s);
            s = "String" + (offset + 411).ToString(); MonForm1.S411 = rm.GetString(s);

            s = "String" + (offset + 560).ToString(); MonForm1.S560 = rm.GetString(s);
            s = "String" + (offset + 570).ToString(); MonForm1.S570 = rm.GetString(s);
            s = "String" + (offset + 580).ToString(); MonForm1.S580 = rm.GetString(s);

            s = "String" + (offset + 725).ToString(); MonForm1.S725 = rm.GetString(s);
            s = "String" + (offset + 726).ToString(); MonForm1.S726 = rm.GetString(s);
            s = "String" + (offset + 729).ToString(); MonForm1.S729 = rm.GetString(s);
            s = "String" + (offset + 733).ToString(); MonForm1.S733 = rm.GetString(s);
            s = "String" + (offset + 820).ToString(); MonForm1.S820 = rm.GetString(s);
            s = "String" + (offset + 830).ToString(); MonForm1.S830 = rm.GetString(s);
            s = "String" + (offset + 850).ToString(); MonForm1.S850 = rm.GetString(s);
            s = "String" + (offset + 865).ToString(); MonForm1.S865 = rm.GetString(s);
            s = "String" + (offset + 886).ToString(); MonForm1.S886 = rm.GetString(s);
            s = "String" + (offset + 887).ToString(); MonForm1.S887 = rm.GetString(s);

            s = "String" + (offset + 890).ToString(); MonForm1.S890 = rm.GetString(s);

        }
        
        /// <summary>
        /// Writes the choices back to MonForm1 and saves them. The port, language and interface
        /// fields are written before the folder check. So when the folder text is too short, the
        /// handler returns with those fields already changed in memory but not saved.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            MonForm1.CMPRT = PortComboBox.Text;
            if (radioButton1.Checked) MonForm1.TAAL = 1;
            if (radioButton2.Checked) MonForm1.TAAL = 2;
            if (radioButton3.Checked) MonForm1.TAAL = 3;
            if (radioButton4.Checked) MonForm1.TAAL = 4;
            if (radioButton9.Checked) MonForm1.TAAL = 5;
            if (radioButton5.Checked) MonForm1.Interfacing = 1;
            if (radioButton6.Checked) MonForm1.Interfacing = 2;
            if (radioButton7.Checked) MonForm1.Interfacing = 3;
            if (radioButton8.Checked) MonForm1.Interfacing = 4;

            // A folder needs at least two characters, the same rule used when listing the slots.
            // An empty or one-character entry shows S736 and keeps the form open.
            if (DirComboBox.Text.Length < 2) { MessageBox.Show(MonForm1.S736); return; }
            
            MonForm1.WorkDir = DirComboBox.Text;
            // A missing folder is created. If that fails, only a message is shown, and the
            // settings are still saved with that folder.
            if (!Directory.Exists(DirComboBox.Text)) {
                try { Directory.CreateDirectory(DirComboBox.Text); }
                catch { MessageBox.Show("Directory " + DirComboBox.Text + " could not be created"); }
            }

            MonForm1.SaveSettings();
            Close();

        }
        /// <summary>
        /// Rescans the serial ports each time the form becomes active, which includes returning
        /// from its modal child dialogs. The list is cleared first so the names are not added
        /// twice.
        /// </summary>
        private void SetupForm_Activated(object sender, EventArgs e)
        {
            string[] names = SerialPort.GetPortNames();
            PortComboBox.Items.Clear();
            foreach (string name in names)
            {
                // A name longer than four characters loses one trailing non-digit: COM12x becomes
                // COM12, while COM12 and COM3 are added unchanged. Names of four characters or
                // fewer are never trimmed.
                if (name.Length > 4) {
                    if (char.IsNumber(name, name.Length - 1)) {
                        PortComboBox.Items.Add(name);
                    }
                    else {
                        PortComboBox.Items.Add(name.Substring(0, name.Length - 1));
                        }
                }
                else {
                    PortComboBox.Items.Add(name);
                }
                
            }

        }
        /// <summary>
        /// Tries each port in turn and selects the one that had bytes waiting. The scan starts only
        /// after the S407 message box is closed. With no ports at all it shows S882 and stops.
        /// </summary>
        private void DetectButton_Click(object sender, EventArgs e)
        {
            String detectedPort = "";
            MessageBox.Show(MonForm1.S407);
            // The names are read again here, so the scan uses the raw names, without the trimming
            // done in the Activated handler.
            string[] names = SerialPort.GetPortNames();
            if (names.Length < 1) {
                MessageBox.Show(MonForm1.S882);
                return; 
            }
            
            foreach (string name in names) {

                try
                {
                    // Open comes before the line settings, so the port opens with its previous
                    // baud rate and is switched to 115200, with DTR and RTS raised, afterwards.
                    serialPort1.PortName = name;
                    serialPort1.Open();
                    serialPort1.DtrEnable = true;
                    serialPort1.RtsEnable = true;
                    serialPort1.BaudRate = 115200;
                    // This empty loop is the only pause before BytesToRead is checked, so the time
                    // a device has to reply depends on the machine.
                    for (int k = 0; k < 1000000; k++) ;
                    if (serialPort1.BytesToRead > 0)
                    {
                        // A later port with waiting bytes overwrites an earlier one, so the last
                        // such port in GetPortNames order wins.
                        detectedPort = name;
                    }
                    else
                        serialPort1.Close();

                }
                catch
                {
                    // A port that cannot be opened or read (in use, gone) is passed over.
                }
                // Close is also called after the try, so a port that threw after opening is closed
                // too.
                serialPort1.Close();
                // FindString matches a prefix and ignores case. It runs on every pass, so the
                // selection follows the latest detection.
                int Index = PortComboBox.FindString(detectedPort);
                if (Index > -1)
                {
                    PortComboBox.SelectedIndex = Index;
                }

            }
        }

        /// <summary>
        /// Closes whichever form is active without calling SaveSettings. Language, slot and index
        /// changes already written to MonForm1 remain in memory.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Form frm = Form.ActiveForm;
            frm.Close();
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the users dialog modally, owned by this form. When it closes, the Activated
        /// handler rescans the ports.
        /// </summary>
        private void UserButton_Click(object sender, EventArgs e)
        {
            Users Users1 = new Users();
            Users1.ShowDialog(this);
        }
        /// <summary>
        /// Shows HintsForm modally, owned by this form.
        /// </summary>
        private void CalibrationButton_Click(object sender, EventArgs e)
        {
            HintsForm hntForm = new HintsForm();
            hntForm.ShowDialog(this);
  
        }
        /// <summary>
        /// Before ScreenForm opens, entries 0 to 299 of MonForm1.A14 are filled with four ramps.
        /// Entries 0 to 75 rise from 60 to 65, 76 to 150 fall from 252 to 247, 151 to 225 rise from
        /// 60 to 65, and 226 to 299 fall from 252 to 248. Integer division by 15 moves each ramp
        /// one step per fifteen entries: i 100 gives 252 - 30/15 = 250.
        /// </summary>
        private void ScreenButton_Click(object sender, EventArgs e)
        {
            int i = 0;

            for (i = 0; i < 300; i++)
            {
                if (i <= 75)
                    MonForm1.A14[i] = 60 + i / 15;

                if (i > 75 && i <= 150)
                    MonForm1.A14[i] = 252 - (i - 70) / 15;

                if (i > 150 && i <= 225)
                    MonForm1.A14[i] = 60 + (i - 150) / 15;
                if (i > 225 && i <= 300)
                    MonForm1.A14[i] = 252 - (i - 225) / 15;
            }

            ScreenForm sForm = new ScreenForm(MonForm1.SplitterDist);
            // The code below runs only after the dialog is closed.
            sForm.ShowDialog(this);
            // FondColor and IconColor are read again, so any change made to them while ScreenForm
            // was open shows on this form at once.
            Color kleur = MonFuncties.kleur(MonForm1.FondColor);
            this.BackColor = kleur;
            kleur = MonFuncties.kleur(MonForm1.IconColor);
            groupBox1.BackColor = kleur;
            groupBox2.BackColor = kleur;
            CalibrationButton.BackColor = kleur;
            UserButton.BackColor = kleur;
            ScreenButton.BackColor = kleur;
            PlusButton.BackColor = kleur;
            MinButton.BackColor = kleur;
            OkButton.BackColor = kleur;
            CancelButton.BackColor = kleur;

        }
        /// <summary>
        /// Opens DialogForm, then rebuilds the folder list from the slots and recomputes WorkDir by
        /// the same slot rule as the constructor. The list therefore matches the slots as they
        /// stand after the dialog.
        /// </summary>
        private void PlusButton_Click(object sender, EventArgs e)
        {
            DialogForm dForm = new DialogForm();
            // The list is rebuilt only after DialogForm is closed.
            dForm.ShowDialog(this);
            DirComboBox.Items.Clear();
            
            if (MonForm1.WorkDir1.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir1);
            if (MonForm1.WorkDir2.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir2);
            if (MonForm1.WorkDir3.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir3);
            if (MonForm1.WorkDir4.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir4);
            if (MonForm1.WorkDir5.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir5);
            if (MonForm1.WorkDir6.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir6);
            if (MonForm1.WorkDir7.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir7);
            if (MonForm1.WorkDir8.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir8);
            if (MonForm1.WorkDir9.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir9);
            if (MonForm1.WorkDir10.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir10);
            if (MonForm1.WorkDir11.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir11);
            if (MonForm1.WorkDir12.Length > 1) DirComboBox.Items.Add(MonForm1.WorkDir12);

            // The cases count from 1, WorkDirIndex from 0 as everywhere else.
            switch (MonForm1.WorkDirIndex + 1)
            {
                
                case 1: MonForm1.WorkDir = MonForm1.WorkDir1; break;
                case 2: MonForm1.WorkDir = MonForm1.WorkDir2; break;
                case 3: MonForm1.WorkDir = MonForm1.WorkDir3; break;
                case 4: MonForm1.WorkDir = MonForm1.WorkDir4; break;
                case 5: MonForm1.WorkDir = MonForm1.WorkDir5; break;
                case 6: MonForm1.WorkDir = MonForm1.WorkDir6; break;
                case 7: MonForm1.WorkDir = MonForm1.WorkDir7; break;
                case 8: MonForm1.WorkDir = MonForm1.WorkDir8; break;
                case 9: MonForm1.WorkDir = MonForm1.WorkDir9; break;
                case 10: MonForm1.WorkDir = MonForm1.WorkDir10; break;
                case 11: MonForm1.WorkDir = MonForm1.WorkDir11; break;
                case 12: MonForm1.WorkDir = MonForm1.WorkDir12; break;
                // An index outside 0 to 11 gives the default folder; an empty slot reaches the
                // default through the check below.
                default: MonForm1.WorkDir = "C:\\EcgF12"; break;

            }

            if (MonForm1.WorkDir == "") MonForm1.WorkDir = "C:\\EcgF12";

            DirComboBox.Text = MonForm1.WorkDir;


        }

        /// <summary>
        /// Asks for confirmation with S50 as both the question start and the caption, then clears
        /// the matching slots and drops the text from the list. WorkDir and WorkDirIndex are not
        /// touched, so the index may now name an empty slot, which the slot rule turns into
        /// C:\EcgF12.
        /// </summary>
        private void MinButton_Click(object sender, EventArgs e)
        {
            
            // Every slot equal to the folder in the box is cleared, so duplicates go together. This
            // comparison is case-sensitive, unlike the Enter and Leave checks.
            if (MessageBox.Show(MonForm1.S50 + " " + DirComboBox.Text + " ?", MonForm1.S50, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
               
                if (MonForm1.WorkDir1 == DirComboBox.Text)MonForm1.WorkDir1 = ""; 
                if (MonForm1.WorkDir2 == DirComboBox.Text)MonForm1.WorkDir2 = ""; 
                if (MonForm1.WorkDir3 == DirComboBox.Text)MonForm1.WorkDir3 = ""; 
                if (MonForm1.WorkDir4 == DirComboBox.Text)MonForm1.WorkDir4 = ""; 
                if (MonForm1.WorkDir5 == DirComboBox.Text)MonForm1.WorkDir5 = ""; 
                if (MonForm1.WorkDir6 == DirComboBox.Text)MonForm1.WorkDir6 = ""; 
                if (MonForm1.WorkDir7 == DirComboBox.Text)MonForm1.WorkDir7 = ""; 
                if (MonForm1.WorkDir8 == DirComboBox.Text)MonForm1.WorkDir8 = ""; 
                if (MonForm1.WorkDir9 == DirComboBox.Text)MonForm1.WorkDir9 = ""; 
                if (MonForm1.WorkDir10 == DirComboBox.Text)MonForm1.WorkDir10 = ""; 
                if (MonForm1.WorkDir11 == DirComboBox.Text)MonForm1.WorkDir11 = ""; 
                if (MonForm1.WorkDir12 == DirComboBox.Text) MonForm1.WorkDir12 = "";

                try
                {
                    // Remove does nothing for text that is not a list item, such as a folder that
                    // was typed but never listed.
                    DirComboBox.Items.Remove(DirComboBox.Text);
                }
                catch
                {
                }
                                    
                
                
            }


        }

        /// <summary>
        /// Array.IndexOf compares exactly and case-sensitively, and for duplicate slots it takes
        /// the first. A null or unmatched item gives -1, which the slot rule maps to the default
        /// folder.
        /// </summary>
        private void DirComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the slot of the chosen entry; the list shows only the non-empty slots.
            MonForm1.WorkDirIndex = Array.IndexOf(new[] { MonForm1.WorkDir1, MonForm1.WorkDir2, MonForm1.WorkDir3, MonForm1.WorkDir4, MonForm1.WorkDir5, MonForm1.WorkDir6,
                MonForm1.WorkDir7, MonForm1.WorkDir8, MonForm1.WorkDir9, MonForm1.WorkDir10, MonForm1.WorkDir11, MonForm1.WorkDir12 }, DirComboBox.SelectedItem);
        }

        /// <summary>
        /// On Enter, the folder typed in the box is either recorded in a slot or selected. The box
        /// text is trimmed and uppercased, but the slots are only uppercased, so a slot with
        /// surrounding spaces never matches. Other keys are ignored.
        /// </summary>
        private void DirComboBox_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return) { 
                // No slot matches, so the untrimmed text goes into the first empty slot and the
                // handler returns. Example: with WorkDir1 and WorkDir2 filled and WorkDir3 empty,
                // the typed folder lands in WorkDir3. The text is not added to the list and
                // WorkDirIndex is not changed. With all twelve slots full, nothing is stored.
                if ((DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir1.ToUpper()) 
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir2.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir3.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir4.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir5.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir6.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir7.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir8.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir9.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir10.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir11.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir12.ToUpper())
                    ) {

                        
                    if (MonForm1.WorkDir1 == "") { MonForm1.WorkDir1 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir2 == "") { MonForm1.WorkDir2 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir3 == "") { MonForm1.WorkDir3 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir4 == "") { MonForm1.WorkDir4 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir5 == "") { MonForm1.WorkDir5 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir6 == "") { MonForm1.WorkDir6 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir7 == "") { MonForm1.WorkDir7 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir8 == "") { MonForm1.WorkDir8 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir9 == "") { MonForm1.WorkDir9 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir10 == "") { MonForm1.WorkDir10 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir11 == "") { MonForm1.WorkDir11 = DirComboBox.Text; return; }
                    if (MonForm1.WorkDir12 == "") { MonForm1.WorkDir12 = DirComboBox.Text; return; }
               
                }
                else {

                    // Some slot matches. Every slot is tested and the last match wins, so among
                    // duplicates the highest slot is chosen. An empty box matches any empty slot
                    // and sets the index to the last empty one.
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir1.ToUpper()) MonForm1.WorkDirIndex = 0;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir2.ToUpper()) MonForm1.WorkDirIndex = 1;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir3.ToUpper()) MonForm1.WorkDirIndex = 2;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir4.ToUpper()) MonForm1.WorkDirIndex = 3;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir5.ToUpper()) MonForm1.WorkDirIndex = 4;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir6.ToUpper()) MonForm1.WorkDirIndex = 5;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir7.ToUpper()) MonForm1.WorkDirIndex = 6;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir8.ToUpper()) MonForm1.WorkDirIndex = 7;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir9.ToUpper()) MonForm1.WorkDirIndex = 8;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir10.ToUpper()) MonForm1.WorkDirIndex = 9;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir11.ToUpper()) MonForm1.WorkDirIndex = 10;
                    if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir12.ToUpper()) MonForm1.WorkDirIndex = 11;
                }

            }
        }

        /// <summary>
        /// Runs the same record-or-select logic as the Enter key when the box loses focus, so a
        /// folder typed without pressing Enter is still recorded. Clicking OK moves the focus, so
        /// this runs before OkButton_Click. After Enter has stored the text, Leave finds it in a
        /// slot and takes the select branch, setting WorkDirIndex to that slot.
        /// </summary>
        private void DirComboBox_Leave(object sender, EventArgs e)
        {
            if ((DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir1.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir2.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir3.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir4.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir5.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir6.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir7.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir8.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir9.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir10.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir11.ToUpper())
                    && (DirComboBox.Text.Trim().ToUpper() != MonForm1.WorkDir12.ToUpper())
                    ) {

                // In this branch the first empty slot takes the text as typed, and the list and
                // index stay untouched, as in the Enter handler.
                if (MonForm1.WorkDir1 == "") { MonForm1.WorkDir1 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir2 == "") { MonForm1.WorkDir2 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir3 == "") { MonForm1.WorkDir3 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir4 == "") { MonForm1.WorkDir4 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir5 == "") { MonForm1.WorkDir5 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir6 == "") { MonForm1.WorkDir6 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir7 == "") { MonForm1.WorkDir7 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir8 == "") { MonForm1.WorkDir8 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir9 == "") { MonForm1.WorkDir9 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir10 == "") { MonForm1.WorkDir10 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir11 == "") { MonForm1.WorkDir11 = DirComboBox.Text; return; }
                if (MonForm1.WorkDir12 == "") { MonForm1.WorkDir12 = DirComboBox.Text; return; }
                
            }
            else
            {

                // As in the Enter handler, the last matching slot sets the index.
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir1.ToUpper()) MonForm1.WorkDirIndex = 0;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir2.ToUpper()) MonForm1.WorkDirIndex = 1;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir3.ToUpper()) MonForm1.WorkDirIndex = 2;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir4.ToUpper()) MonForm1.WorkDirIndex = 3;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir5.ToUpper()) MonForm1.WorkDirIndex = 4;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir6.ToUpper()) MonForm1.WorkDirIndex = 5;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir7.ToUpper()) MonForm1.WorkDirIndex = 6;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir8.ToUpper()) MonForm1.WorkDirIndex = 7;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir9.ToUpper()) MonForm1.WorkDirIndex = 8;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir10.ToUpper()) MonForm1.WorkDirIndex = 9;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir11.ToUpper()) MonForm1.WorkDirIndex = 10;
                if (DirComboBox.Text.Trim().ToUpper() == MonForm1.WorkDir12.ToUpper()) MonForm1.WorkDirIndex = 11;
            }


        }
    }
}
