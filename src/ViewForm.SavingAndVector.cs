/*
 * Connects the viewer form's controls to the shared state held in static fields of MonForm1:
 * picking a list entry redraws one lead, scroll bars and menus switch how the signal is shown, and
 * the quit button saves everything and closes. Saving goes through a fixed byte layout. SaveView
 * rewrites only the text and measurement area, from offset 36700 on, of an existing record file.
 * SaveExtraction builds a complete new file with samples, markers and the same text area. On quit,
 * SaveTekstView and SaveView run before protocol.txt and Protocol.xml are written, because
 * SaveView refreshes the heart rate and sets the working directory the reports land in.
 * DrawVecPanel draws a frontal vector loop from leads A1 and A6 once, guarded by the VecDrawed
 * flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mon
{
    public partial class ViewForm : Form
    {
        /// <summary>
        /// Redraws the selected list entry as one lead. AfleidingGetal maps the entry to a lead
        /// number from 1 to 6, and XA, YA and ZA give its placement. Any exception from the lookup,
        /// the filters or the drawing is caught by the empty catch, so the click then does nothing
        /// visible.
        /// </summary>
        private void listBox1_Click(object sender, EventArgs e)
        {
            int GetalInBeeld;
            // The samples are copied into this local array, so the filters below change the copy
            // and never the shared MonForm1.A1 to A6 buffers. A lead number outside 1 to 6 leaves
            // all 9000 entries at zero.
            int[] Afleiding = new int[9000];
            GetalInBeeld = -1;

            try
            {
                // With nothing selected, SelectedIndex is -1. The lookups below then fail, and the
                // outer catch ends the handler.
                GetalInBeeld = this.listBox1.SelectedIndex;
            }
            catch { return; }



            try
            {

                switch (MonForm1.AfleidingGetal[GetalInBeeld])
                {

                    case 1:
                        {
                            for (int i = 0; i < 9000; i++)
                                Afleiding[i] = MonForm1.A1[i];

                        }
                        break;

                    case 2:
                        {
                            for (int i = 0; i < 9000; i++)
                                Afleiding[i] = MonForm1.A2[i];
                        }
                        break;

                    case 3:
                        {
                            for (int i = 0; i < 9000; i++)
                                Afleiding[i] = MonForm1.A3[i];
                        }
                        break;

                    case 4:
                        {
                            for (int i = 0; i < 9000; i++)
                                Afleiding[i] = MonForm1.A4[i];
                        }
                        break;

                    case 5:
                        {
                            for (int i = 0; i < 9000; i++)
                                Afleiding[i] = MonForm1.A5[i];
                        }
                        break;

                    case 6:
                        {
                            for (int i = 0; i < 9000; i++)
                                Afleiding[i] = MonForm1.A6[i];
                        }
                        break;

                }

                // The drift filter runs only when GlobalDriftFilter is 1, and always before the
                // general filter, so the general filter works on the drift-corrected signal.
                if (MonForm1.GlobalDriftFilter == 1)
                    MonFuncties.StressFilter(ref Afleiding, MonForm1.Gelijkmaker, 0, 9000);



                MonFuncties.Filteren(ref Afleiding, MonForm1.GlobalFilter, 0, 9000);

                // The same filtered array is passed as both signal arguments, together with the
                // lead number and the entry's X, Y and Z values.
                this.One(ref Afleiding, ref Afleiding, MonForm1.AfleidingGetal[GetalInBeeld]
                                                , MonForm1.XA[GetalInBeeld], MonForm1.YA[GetalInBeeld], MonForm1.ZA[GetalInBeeld]);
            }
            catch { }
        }

        private void vScrollBar3_ValueChanged(object sender, EventArgs e)
        {
            // The scroll value becomes a vertical offset in steps of 80, centred on value 4. For
            // example, value 4 gives 0, value 6 gives 160 and value 0 gives -320.
            GlobalCor = (vScrollBar3.Value - 4) * 80;
            Done = 0;

            // Done is cleared first so the redraw is not skipped. GlobalOne 0 redraws the
            // orientation view, and any other value redraws through FlowCanvasEen.
            if (GlobalOne == 0)
                this.ViewOrientation(sender, e);
            else
                this.FlowCanvasEen(sender, e);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            ValForm theForm = new ValForm();
            theForm.Show();
        }

        private void button3_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // A new menu is built on every left click. Each entry's label comes from MonForm1's
            // text fields, and its handler changes one colour.
            ContextMenuStrip m = new ContextMenuStrip();

            m.Items.Add(MonForm1.S723, null, this.SignalColor_Click);
            m.Items.Add(MonForm1.S727, null, this.SignalColor1_Click);
            m.Items.Add(MonForm1.S728, null, this.SignalColor2_Click);
            m.Items.Add(MonForm1.S722, null, this.GridColor_Click);
            m.Items.Add(MonForm1.S724, null, this.BackColorButton_Click);
            m.Items.Add(MonForm1.StrIconColor, null, this.IconColorButton_Click);  // Icon Color
            // Subtracting the menu width from Panel1's width lines the menu's right edge up with
            // the panel's right edge. The menu opens 40 pixels below the click height.
            m.Show(this, new Point(this.splitContainer1.Panel1.Width - m.Width, e.Y + 40));

        }

        private void HeightCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The label is reset to black first, so it is red only while the box is checked.
            HeightCheckBox.ForeColor = Color.Black;

            if (HeightCheckBox.Checked)
            {

                HeightCheckBox.ForeColor = Color.Red;
            }

            // Done is cleared so FlowCanvas repaints with the new height setting.
            Done = 0;
            FlowCanvas(sender, e);
        }

        private void ViewForm_Shown_1(object sender, EventArgs e)
        {
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void textBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DateTime Datum = DateTime.Now;
        }

        private void QuitButton_Click(object sender, EventArgs e)
        {

            // These flags are reset before saving. GlobalOne 0 makes later scroll redraws use the
            // orientation view.
            this.GlobalOne = 0;
            LeadSelection = 0;
            Done = 1;
            Previous = 0;

            // The six free-text lines are trimmed once here and reused for both reports, so the
            // text and XML files get the same lines.
            string s1 = TtextBox1.Text.Trim();
            string s2 = TtextBox2.Text.Trim();
            string s3 = TtextBox3.Text.Trim();
            string s4 = TtextBox4.Text.Trim();
            string s5 = TtextBox5.Text.Trim();
            string s6 = TtextBox6.Text.Trim();

            // This order is required. SaveTekstView copies the boxes, with blanks replaced by "_"
            // or "M", into MonForm1's patient fields that both reports read. SaveView recomputes
            // Frequentie and makes MonForm1.WorkDir the current directory, so the relative report
            // paths below point there. If SaveView throws, no report is written.
            this.SaveTekstView(sender, e);
            this.SaveView(sender, e);


            // The relative name resolves against the current directory set by SaveView, and any
            // earlier protocol.txt there is replaced.
            using (System.IO.StreamWriter fl = new System.IO.StreamWriter("protocol.txt"))
            {


                fl.WriteLine("Protocol Ecg " + DateTime.Now.ToString());
                fl.WriteLine(MonForm1.PatientName.Trim() + " " + MonForm1.PatientFirstName.Trim());
                fl.WriteLine(MonForm1.PatientBirthDate.Trim() + " " + MonForm1.PatientDossier.Trim());
                fl.WriteLine("Freq " + MonForm1.Frequentie.ToString());
                fl.WriteLine("P ° " + MonForm1.Paxis.ToString());
                fl.WriteLine("QRS ° " + MonForm1.QRSaxis.ToString());
                fl.WriteLine("T ° " + MonForm1.Taxis.ToString());
                // When AIP[0] is 10 or less, the PQ line is written with its label and no value.
                if (MonForm1.AIP[0] > 10)
                    fl.WriteLine("PQ " + MonForm1.PQtime.ToString());
                else
                    fl.WriteLine("PQ ");
                fl.WriteLine("QRS " + MonForm1.QRStime.ToString());
                fl.WriteLine("QT " + MonForm1.QTtime.ToString());
                fl.WriteLine("QTc " + MonForm1.QTcTime.ToString());

               
                fl.WriteLine(s1);
                fl.WriteLine(s2);
                fl.WriteLine(s3);
                fl.WriteLine(s4);
                fl.WriteLine(s5);
                fl.WriteLine(s6);
				// SG15 is written after the six typed lines and appears only in the text report,
				// not in the XML.
				fl.WriteLine(MonForm1.SG15);

                fl.Close();


            }




            // P axis and PQ are omitted from the XML when AIP[0] is 10 or less, whereas the text
            // report still writes an empty "PQ " line. Typed texts are escaped for the markup.
            using (System.IO.StreamWriter fl1 = new System.IO.StreamWriter("Protocol.xml"))
            {

                // Numeric values are written without escaping. Every value that can hold typed
                // text goes through SecurityElement.Escape.
                fl1.WriteLine("<!-- XML OUTPUT PROTOCOL ECG F12 -->");
                fl1.WriteLine("<!-- Feel free to use it !  -->");
                fl1.WriteLine("<PROTOCOL_MONITORING>");
                fl1.WriteLine("<PERSONALIA>");
                fl1.WriteLine("<PATIENTNAME>" + System.Security.SecurityElement.Escape(MonForm1.PatientName.Trim()) + "</PATIENTNAME>");
                fl1.WriteLine("<PATIENTFIRSTNAME>" + System.Security.SecurityElement.Escape(MonForm1.PatientFirstName.Trim()) + "</PATIENTFIRSTNAME>");
                fl1.WriteLine("<PATIENTBIRTHDATE>" + System.Security.SecurityElement.Escape(MonForm1.PatientBirthDate.Trim()) + "</PATIENTBIRTHDATE>");
                fl1.WriteLine("<PATIENTID>" + System.Security.SecurityElement.Escape(MonForm1.PatientDossier.Trim()) + "</PATIENTID>");
                fl1.WriteLine("</PERSONALIA>");
                fl1.WriteLine("<PROTOCOL>");
                fl1.WriteLine("<FREQUENCY>" + MonForm1.Frequentie.ToString() + "</FREQUENCY>");
                if (MonForm1.AIP[0] > 10)
                    fl1.WriteLine("<AXE_P>" + MonForm1.Paxis.ToString() + "</AXE_P>");

                fl1.WriteLine("<AXE_QRS>" + MonForm1.QRSaxis.ToString() + "</AXE_QRS>");
                fl1.WriteLine("<AXE_T>" + MonForm1.Taxis.ToString() + "</AXE_T>");

                if (MonForm1.AIP[0] > 10)
                { fl1.WriteLine("<PQ>" + MonForm1.PQtime.ToString() + "</PQ>"); }

                fl1.WriteLine("<QRS>" + MonForm1.QRStime.ToString() + "</QRS>");
                fl1.WriteLine("<QT>" + MonForm1.QTtime.ToString() + "</QT>");
                fl1.WriteLine("<QTc>" + MonForm1.QTcTime.ToString() + "</QTc>");
                fl1.WriteLine("<LINE1>" + System.Security.SecurityElement.Escape(s1) + "</LINE1>");
                fl1.WriteLine("<LINE2>" + System.Security.SecurityElement.Escape(s2) + "</LINE2>");
                fl1.WriteLine("<LINE3>" + System.Security.SecurityElement.Escape(s3) + "</LINE3>");
                fl1.WriteLine("<LINE4>" + System.Security.SecurityElement.Escape(s4) + "</LINE4>");
                fl1.WriteLine("<LINE5>" + System.Security.SecurityElement.Escape(s5) + "</LINE5>");
                fl1.WriteLine("<LINE6>" + System.Security.SecurityElement.Escape(s6) + "</LINE6>");
                fl1.WriteLine("</PROTOCOL>");
                fl1.WriteLine("</PROTOCOL_MONITORING>");



                fl1.Close();


            }


            // This closes whichever form is active at that moment, which is normally this one
            // since its button was just clicked.
            ActiveForm.Close();
        }

		
		/// <summary>
		/// Copies the patient boxes and the six text lines into MonForm1's static fields, where the
		/// reports and other forms read them.
		/// </summary>
		private void SaveTekstView(object sender, EventArgs e)
        {
            // Only a fully empty box gets the placeholder. A box holding only spaces passes this
            // check and is then stored as an empty string after Trim.
            if (NameBox.Text == "")
                NameBox.Text = "_";

            if (FirstNameBox.Text == "")
                FirstNameBox.Text = "_";
            if (IdBox.Text == "")
                IdBox.Text = "_";

            if (BirthBox.Text == "")
                BirthBox.Text = "_";

            if (SexBox.Text == "")
                SexBox.Text = "M";

            MonForm1.PatientName = NameBox.Text.Trim();
            MonForm1.PatientFirstName = FirstNameBox.Text.Trim();
            MonForm1.PatientBirthDate = BirthBox.Text.Trim();
            // The birth day, month and year boxes get no placeholder, so they may be stored empty.
            MonForm1.PatientBirthDay = BirthDayBox.Text.Trim();
            MonForm1.PatientBirthMonth = BirthMonthBox.Text.Trim();
            MonForm1.PatientBirthYear = BirthYearBox.Text.Trim();
            MonForm1.PatientDossier = IdBox.Text.Trim();
            MonForm1.PatientSex = SexBox.Text.Trim();
            MonForm1.GlobalAttribuutString = this.textBox3.Text.Trim();

            // SG9 to SG14 hold the same six trimmed lines that QuitButton_Click writes to the
            // reports.
            MonForm1.SG9 = TtextBox1.Text.Trim();
            MonForm1.SG10 = TtextBox2.Text.Trim();
            MonForm1.SG11 = TtextBox3.Text.Trim();
            MonForm1.SG12 = TtextBox4.Text.Trim();
            MonForm1.SG13 = TtextBox5.Text.Trim();
            MonForm1.SG14 = TtextBox6.Text.Trim(); 

        }

        /// <summary>
        /// Rewrites the text and measurement area of the existing record file in place. All bytes
        /// before offset 36700, such as the samples, are left as they are. The offsets match those
        /// SaveExtraction writes, so a file made by it can be updated here.
        /// </summary>
        private void SaveView(object sender, EventArgs e)
        {
         

            System.Text.UTF8Encoding utf = new System.Text.UTF8Encoding();

            string t;
            byte[] b;


            // The record file name is relative, so the working directory is set first. It stays
            // changed afterwards, and the protocol files depend on that.
            System.IO.Directory.SetCurrentDirectory(MonForm1.WorkDir);

            // FileMode.Open needs the file to exist already, and throws if it does not. The
            // exception leaves this method before Saved is set.
            System.IO.BinaryWriter f = new System.IO.BinaryWriter(new System.IO.FileStream(MonForm1.MonFileName, System.IO.FileMode.Open));



            try
            {
                // Field areas start at 36700: name 50 bytes, first name 50, birth day 10, birth
                // month 10, birth year 20, id 50 and sex 5. The text lines start at 37000.
                f.BaseStream.Position = 36700;

                t = NameBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                // Write(10) writes a four-byte integer, so padding grows in steps of 4 and can run
                // past the field end. For example, a 3-byte name ends at 36703, and twelve writes
                // reach 36751. Setting Position before the next field puts the next value back at
                // its exact offset, over the extra byte.
                while (f.BaseStream.Position < 36750)
                    f.Write(10);

                f.BaseStream.Position = 36750;
                t = FirstNameBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36800)
                    f.Write(10);

                f.BaseStream.Position = 36800;
                t = BirthDayBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36810)
                    f.Write(10);

                f.BaseStream.Position = 36810;
                t = BirthMonthBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36820)
                    f.Write(10);

                f.BaseStream.Position = 36820;
                t = BirthYearBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36840)
                    f.Write(10);

                f.BaseStream.Position = 36840;
                t = IdBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36890)
                    f.Write(10);

                f.BaseStream.Position = 36890;
                t = SexBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36895)
                    f.Write(10);


                // Six free-text lines of 80 bytes each run from 37000 to 37480. Longer text runs
                // into the next line's area, and that area is then written over by the next line.
                f.BaseStream.Position = 37000;
                b = utf.GetBytes(TtextBox1.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37080)
                    f.Write(10);

                f.BaseStream.Position = 37080;
                b = utf.GetBytes(TtextBox2.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37160)
                    f.Write(10);

                f.BaseStream.Position = 37160;
                b = utf.GetBytes(TtextBox3.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37240)
                    f.Write(10);

                f.BaseStream.Position = 37240;
                b = utf.GetBytes(TtextBox4.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37320)
                    f.Write(10);

                f.BaseStream.Position = 37320;
                b = utf.GetBytes(TtextBox5.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37400)
                    f.Write(10);


                f.BaseStream.Position = 37400;
                b = utf.GetBytes(TtextBox6.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37480)
                    f.Write(10);


                f.BaseStream.Position = 37480;
              	 
                // Frequentie is recomputed here and stored back in MonForm1, so the file and the
                // later reports share the fresh value. The five numeric fields are 12 bytes each,
                // from 37480 to 37540.
                MonForm1.Frequentie = MonFuncties.FrequentieBepalen();
                // Values under 100 get one leading zero, so 75 becomes "075" but 5 becomes "05".
                if (MonForm1.Frequentie < 100)
                    t = "0" + MonForm1.Frequentie.ToString();
                else
                    t = MonForm1.Frequentie.ToString();


                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37492)
                    f.Write(10);


                f.BaseStream.Position = 37492;
                // Without a usable P marker (AIP[0] of 10 or less), PQ is stored as "0".
                if (MonForm1.AIP[0] > 10)
                {
                    if (MonForm1.PQtime < 100)
                        t = "0" + MonForm1.PQtime.ToString();
                    else
                        t = MonForm1.PQtime.ToString();
                }
                else
                    t = "0";

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37504)
                    f.Write(10);


                f.BaseStream.Position = 37504;
                if (MonForm1.QRStime < 100)
                    t = "0" + MonForm1.QRStime.ToString();
                else
                    t = MonForm1.QRStime.ToString();

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37516)
                    f.Write(10);


                f.BaseStream.Position = 37516;
                if (MonForm1.QTtime < 100)
                    t = "0" + MonForm1.QTtime.ToString();
                else
                    t = MonForm1.QTtime.ToString();

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37528)
                    f.Write(10);


                f.BaseStream.Position = 37528;
                // The "###" format shows no decimals, and it gives an empty string for zero, so a
                // QTc of 0 is stored as "0".
                if (MonForm1.QTcTime < 100)
                    t = "0" + MonForm1.QTcTime.ToString("###");
                else
                    t = MonForm1.QTcTime.ToString("###");

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37540)
                    f.Write(10);

                // Closing flushes the writes. The finally block disposes the writer even when a
                // write throws.
                f.Close();
            }
            finally
            { if (f != null)f.Dispose(); }


            // Saved is set only when every write finished, because an exception skips this line.
            Saved = true;

        }
        /// <summary>
        /// Builds a complete record file under the given name, with samples, markers, a header text
        /// and the same text and measurement fields as SaveView. The numeric fields are recomputed
        /// and padded with the same rules.
        /// </summary>
        private void SaveExtraction(object sender, EventArgs e, string TheFileName)
        {
            System.Text.UTF8Encoding utf = new System.Text.UTF8Encoding(); int i;
            string t;
            byte[] b; UInt16 w;

            System.IO.Directory.SetCurrentDirectory(MonForm1.WorkDir);

            // A file of the same name is replaced; the seeks below build the layout by offset
            // rather than by sequence.
            System.IO.BinaryWriter f = new System.IO.BinaryWriter(new System.IO.FileStream(TheFileName, System.IO.FileMode.Create));

          
            try
            {

                // A1 and A2 are written as 9000 unsigned 16-bit samples each, 18000 bytes per
                // lead, filling bytes 0 to 35999. The cast keeps only the low 16 bits, so a value
                // like -1 is stored as 65535.
                f.BaseStream.Position = 0;
                for (i = 0; i < 9000; i++)
                { w = (System.UInt16)MonForm1.A1[i]; f.Write(w); }

                for (i = 0; i < 9000; i++)
                { w = (System.UInt16)MonForm1.A2[i]; f.Write(w); }

                // 300 values of A14 follow, taking 600 bytes and ending exactly at 36600.
                for (i = 0; i < 300; i++)
                { w = (System.UInt16)MonForm1.A14[i]; f.Write(w); }

                // The six markers are written here, and the header text starts 24 bytes later at
                // 36624.
                f.BaseStream.Position = 36600;
                for (i = 0; i < 6; i++)
                    f.Write(MonForm1.AIP[i]);

                f.BaseStream.Position = 36624;
                // A fixed header text, padded up to 36700, where the patient fields start.
                f.Write(utf.GetBytes("Android Mon Header Version 1.1"));
                while (f.BaseStream.Position < 36700)
                    f.Write(10);

                // From here on, the offsets and field sizes match SaveView's, so files made here
                // can be updated later by SaveView.
                f.BaseStream.Position = 36700;
                t = NameBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36750)
                    f.Write(10);

                f.BaseStream.Position = 36750;
                t = FirstNameBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36800)
                    f.Write(10);

                f.BaseStream.Position = 36800;
                t = BirthDayBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36810)
                    f.Write(10);

                f.BaseStream.Position = 36810;
                t = BirthMonthBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36820)
                    f.Write(10);

                f.BaseStream.Position = 36820;
                t = BirthYearBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36840)
                    f.Write(10);

                f.BaseStream.Position = 36840;
                t = IdBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36890)
                    f.Write(10);

                f.BaseStream.Position = 36890;
                t = SexBox.Text.Trim();
                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 36895)
                    f.Write(10);


                f.BaseStream.Position = 37000;
                b = utf.GetBytes(TtextBox1.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37080)
                    f.Write(10);

                f.BaseStream.Position = 37080;
                b = utf.GetBytes(TtextBox2.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37160)
                    f.Write(10);

                f.BaseStream.Position = 37160;
                b = utf.GetBytes(TtextBox3.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37240)
                    f.Write(10);

                f.BaseStream.Position = 37240;
                b = utf.GetBytes(TtextBox4.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37320)
                    f.Write(10);

                f.BaseStream.Position = 37320;
                b = utf.GetBytes(TtextBox5.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37400)
                    f.Write(10);


                f.BaseStream.Position = 37400;
                b = utf.GetBytes(TtextBox6.Text.Trim());
                f.Write(b);
                while (f.BaseStream.Position < 37480)
                    f.Write(10);


                f.BaseStream.Position = 37480;
                MonForm1.Frequentie = MonFuncties.FrequentieBepalen();
                if (MonForm1.Frequentie < 100)
                    t = "0" + MonForm1.Frequentie.ToString();
                else
                    t = MonForm1.Frequentie.ToString();

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37492)
                    f.Write(10);


                f.BaseStream.Position = 37492;
                if (MonForm1.AIP[0] > 10)
                {
                    if (MonForm1.PQtime < 100)
                        t = "0" + MonForm1.PQtime.ToString();
                    else
                        t = MonForm1.PQtime.ToString();
                }
                else
                    t = "0";

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37504)
                    f.Write(10);


                f.BaseStream.Position = 37504;
                if (MonForm1.QRStime < 100)
                    t = "0" + MonForm1.QRStime.ToString();
                else
                    t = MonForm1.QRStime.ToString();

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37516)
                    f.Write(10);


                f.BaseStream.Position = 37516;
                if (MonForm1.QTtime < 100)
                    t = "0" + MonForm1.QTtime.ToString();
                else
                    t = MonForm1.QTtime.ToString();

                b = utf.GetBytes(t);
                f.Write(b);
                while (f.BaseStream.Position < 37528)
                    f.Write(10);


                f.BaseStream.Position = 37528;
                if (MonForm1.QTcTime < 100)
                    t = "0" + MonForm1.QTcTime.ToString("###");
                else
                    t = MonForm1.QTcTime.ToString("###");

                b = utf.GetBytes(t);
                f.Write(b);
                // Unlike SaveView, the last field is padded on to offset 40001, so the new file is
                // at least that long.
                while (f.BaseStream.Position < 40001)
                    f.Write(10);

                f.Close();
            }
            finally
            { if (f != null)f.Dispose(); }




        }



        /// <summary>
        /// Draws the frontal vector loops, with lead A1 on the horizontal axis and lead A6 on the
        /// vertical axis, each relative to its wave's first sample. AIP[0] to AIP[1] bounds the P
        /// wave, AIP[2] to AIP[3] the QRS and AIP[4] to AIP[5] the T wave.
        /// </summary>
        public void DrawVecPanel(object sender, EventArgs e)
        {
            int i, max;
            int CenterX = VecPanel.Width / 2;
            int CenterY = VecPanel.Height / 2;

            // Once drawn, later calls return at once until VecPanel_Click clears VecDrawed.
            if (VecDrawed == 1)
                return;



            // The form's own A1 and A6 arrays are smoothed over their first 3000 samples before
            // any point is computed.
            MonFuncties.Filteren(ref this.A1, 1, 0, 3000);  // Two for smoothness
            MonFuncties.Filteren(ref this.A6, 1, 0, 3000);
            max = 0;

            // max is the largest distance in either lead between any QRS sample and the first QRS
            // sample at AIP[2].
            for (i = MonForm1.AIP[2]; i < MonForm1.AIP[3]; i++)
            {
                if (max < Math.Abs(A1[MonForm1.AIP[2]] - A1[i]))
                    max = Math.Abs(A1[MonForm1.AIP[2]] - A1[i]);

                if (max < Math.Abs(A6[MonForm1.AIP[2]] - A6[i]))
                    max = Math.Abs(A6[MonForm1.AIP[2]] - A6[i]);
            }

            float scale;


            // Scale so the largest QRS deviation from its start sample reaches half the panel
            // height, e.g. height 400 and max 200 give scale = 1.0.
            scale = (float)VecPanel.Height / (2 * max);

            // Everything is drawn straight onto the panel through CreateGraphics, starting with a
            // fill in the background colour.
            Graphics graph = VecPanel.CreateGraphics();
            Rectangle rect = new Rectangle(0, 0, VecPanel.Width, VecPanel.Height);
            SolidBrush brush = new SolidBrush(MonFuncties.kleur(MonForm1.FondColor));

            graph.FillRectangle(brush, rect);
            brush.Dispose();

            // The axes and loops are drawn through GDI on a raw device context, with pens created
            // and deleted here.
            IntPtr hdc = graph.GetHdc();

            IntPtr hPen = CreatePen(PenStyles.PS_SOLID, MonForm1.GridThickness, MonFuncties.intkleur(MonForm1.GridColor));
            SelectObject(hdc, hPen);
            // These two lines cross at the panel centre, where every loop starts.
            MoveToEx(hdc, CenterX, 0, IntPtr.Zero);
            LineTo(hdc, CenterX, VecPanel.Height);
            MoveToEx(hdc, 0, CenterY, IntPtr.Zero);
            LineTo(hdc, VecPanel.Width, CenterY);
            

            if (MonForm1.AIP[0] > 10)
            {

                // Loops read index i - 1, so each start index in AIP must be at least 1. P and T
                // loops use a fixed half scale instead of the QRS scale.
                for (i = MonForm1.AIP[0]; i < MonForm1.AIP[1]; i++)
                {
                    MoveToEx(hdc, CenterX + (A1[MonForm1.AIP[0]] - A1[i - 1]) / 2, CenterY + (A6[MonForm1.AIP[0]] - A6[i - 1]) / 2, IntPtr.Zero);
                    LineTo(hdc, CenterX + (A1[MonForm1.AIP[0]] - A1[i]) / 2, CenterY + (A6[MonForm1.AIP[0]] - A6[i]) / 2);


                    // On each pass, a line is also drawn from the centre to the P end point
                    // AIP[1].
                    MoveToEx(hdc, CenterX, CenterY, IntPtr.Zero);
                    LineTo(hdc, CenterX + (A1[MonForm1.AIP[0]] - A1[MonForm1.AIP[1]]) / 2, CenterY + (A6[MonForm1.AIP[0]] - A6[MonForm1.AIP[1]]) / 2);
                }

            }



            DeleteObject(hPen);
            hPen = CreatePen(PenStyles.PS_SOLID, 1, MonFuncties.intkleur(MonForm1.SignalColor));
            SelectObject(hdc, hPen);

            for (i = MonForm1.AIP[2]; i < MonForm1.AIP[3]; i++)
            {
                // A point is CenterX or CenterY plus the start sample minus the current sample,
                // times scale. For example, A1 of 500 at the start and 460 now, with scale 1.0,
                // give x = CenterX + 40. Each segment joins the points for samples i - 1 and i.
                MoveToEx(hdc, CenterX + (int)((A1[MonForm1.AIP[2]] - A1[i - 1]) * scale), CenterY + (int)((A6[MonForm1.AIP[2]] - A6[i - 1]) * scale), IntPtr.Zero);
                LineTo(hdc, CenterX + (int)((A1[MonForm1.AIP[2]] - A1[i]) * scale), (int)(CenterY + ((A6[MonForm1.AIP[2]] - A6[i]) * scale)));

                // On every fifth sample, two extra strokes run from 8 pixels above and 8 pixels
                // below the previous point to the current point, marking the loop's course.
                if (i % 5 == 0)
                {
                    MoveToEx(hdc, CenterX + (int)((A1[MonForm1.AIP[2]] - A1[i - 1]) * scale), CenterY + (int)((A6[MonForm1.AIP[2]] - A6[i - 1]) * scale) + 8, IntPtr.Zero);
                    LineTo(hdc, CenterX + (int)((A1[MonForm1.AIP[2]] - A1[i]) * scale), CenterY + (int)((A6[MonForm1.AIP[2]] - A6[i]) * scale));

                    MoveToEx(hdc, CenterX + (int)((A1[MonForm1.AIP[2]] - A1[i - 1]) * scale), CenterY + (int)((A6[MonForm1.AIP[2]] - A6[i - 1]) * scale) - 8, IntPtr.Zero);
                    LineTo(hdc, CenterX + (int)((A1[MonForm1.AIP[2]] - A1[i]) * scale), CenterY + (int)((A6[MonForm1.AIP[2]] - A6[i]) * scale));
                }
            }


            DeleteObject(hPen);


            // A separate pen, with a fixed colour value, is used for the T loop.
            hPen = CreatePen(PenStyles.PS_SOLID, 1, 16711680);
            SelectObject(hdc, hPen);

            // The T loop uses the same half scale as the P loop, plus a line from the centre to
            // the T end point AIP[5]. This loop has no AIP check, so it is drawn whenever AIP[4]
            // is below AIP[5].
            for (i = MonForm1.AIP[4]; i < MonForm1.AIP[5]; i++)
            {
                MoveToEx(hdc, CenterX + (A1[MonForm1.AIP[4]] - A1[i - 1]) / 2, CenterY + (A6[MonForm1.AIP[4]] - A6[i - 1]) / 2, IntPtr.Zero);
                LineTo(hdc, CenterX + (A1[MonForm1.AIP[4]] - A1[i]) / 2, CenterY + (A6[MonForm1.AIP[4]] - A6[i]) / 2);


                MoveToEx(hdc, CenterX, CenterY, IntPtr.Zero);
                LineTo(hdc, CenterX + (A1[MonForm1.AIP[4]] - A1[MonForm1.AIP[5]]) / 2, CenterY + (A6[MonForm1.AIP[4]] - A6[MonForm1.AIP[5]]) / 2);
            }

            DeleteObject(hPen);



            // The device context must be released before DrawString, because GDI+ cannot draw on a
            // Graphics object while its HDC is held.
            graph.ReleaseHdc(hdc);

      
            Font drawFont = new Font("Arial", 8);
            graph.DrawString("Frontal vecto", drawFont, Brushes.Black,2.0F, VecPanel.Height - 22.0F);
            drawFont.Dispose();
            graph.Dispose();

            // Marks the loop as drawn, so the next call returns at the guard.
            VecDrawed = 1;
        }

        private void TtextBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Each double click appends the current date and time to the first text line.
            DateTime Datum = DateTime.Now;
            TtextBox1.AppendText(Datum.ToString());

        }

        private void VecPanel_Click(object sender, EventArgs e)
        {
            // Clears the guard so the click always redraws the loop.
            VecDrawed = 0;
            this.DrawVecPanel(sender, e);
        }

        private void HideButton_Click(object sender, EventArgs e)
        {

            // Moves the patient and text boxes to the left edge, then widens Panel1 to all but 6
            // pixels of the form and stores that width in MonForm1.SplitterDist.
            this.NameBox.Left = 6;
            this.FirstNameBox.Left = 6 + this.NameBox.Width;
            this.BirthBox.Left = 10;
            this.IdBox.Left = 6 + this.BirthBox.Width;
            this.TtextBox1.Left = 6;
            this.TtextBox2.Left = 6;
            this.TtextBox3.Left = 6;
            this.TtextBox4.Left = 6;
            this.TtextBox5.Left = 6;
            this.TtextBox6.Left = 6;
            this.vScrollBar3.Top = this.splitContainer1.Panel1.Bottom - (this.vScrollBar3.Height + 6);
            this.vScrollBar3.Left = this.splitContainer1.Panel1.Width - this.vScrollBar3.Width;

           
            MonForm1.SplitterDist = this.Width - 6;
            this.splitContainer1.SplitterDistance = this.Width - 6;
            
            Done = 0;
        }

        private void Hide1_Click(object sender, EventArgs e)
        {
            // The stored and applied splitter positions differ. For a form 800 wide, SplitterDist
            // is 640 but the splitter is set to 800 - 180 = 620.
            MonForm1.SplitterDist = this.Width - this.Width / 5;
            this.splitContainer1.SplitterDistance = this.Width - ((this.Width * 9) / 40);
            this.NameBox.Left = 6;
            this.FirstNameBox.Left = 6 + this.NameBox.Width;
            this.BirthBox.Left = 10;
            this.IdBox.Left = 6 + this.BirthBox.Width;
            this.TtextBox1.Left = 6;
            this.TtextBox2.Left = 6;
            this.TtextBox3.Left = 6;
            this.TtextBox4.Left = 6;
            this.TtextBox5.Left = 6;
            this.TtextBox6.Left = 6;
            this.vScrollBar3.Top = this.splitContainer1.Panel1.Bottom - (this.vScrollBar3.Height + 6);
            this.vScrollBar3.Left = this.splitContainer1.Panel1.Width - this.vScrollBar3.Width;

            Done = 0;
        }
		
		private void TestButton_Click(object sender, EventArgs e)
        {
            // LeadSelection 14 is set before FlowCanvasEen, which draws from it.
            LeadSelection = 14;
            this.FlowCanvasEen(sender, e);
        }

        private void TtextBox1_DoubleClick(object sender, EventArgs e)
        {
            // DatumAdded makes this handler append the date only once for the form's lifetime.
            if (DatumAdded)
                return;

            if (!DatumAdded)
            {
                DateTime Datum = DateTime.Now;
                TtextBox1.AppendText(Datum.ToString());
                DatumAdded = true;
            }
            DatumAdded = true;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Done = 0;
            // ViewMode values below 1807 redraw the 30-minute view, and all others the 60-minute
            // view. For example, 1800 gives 30 minutes and 3600 gives 60.
            if (ViewMode < 1800 + 7)
                this.ThirtyMinutsView(sender, e);
            else
                this.SixtyMinutsView(sender, e);
        }

        private void LeadsButton_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button != MouseButtons.Left)
                return;

            ContextMenuStrip m = new ContextMenuStrip();

            // Each view entry calls its handler with this menu item as the sender.
            m.Items.Add(MonForm1.StrView + " 5 sec", null, this.FiveSecView);
            m.Items.Add(MonForm1.StrView + " 10 sec", null, this.TenSecView);
            m.Items.Add(MonForm1.StrView + " 20 sec", null, this.TwentySecView);
            m.Items.Add(MonForm1.StrView + " 30 sec", null, this.TirtySecView);
            m.Items.Add(MonForm1.StrView + " 60 sec", null, this.SixtySecView);
            m.Items.Add(MonForm1.StrView + " 30 " + MonForm1.StrMinuts, null, this.ThirtyMinutsView);
            m.Items.Add(MonForm1.StrView + " 60 " + MonForm1.StrMinuts, null, this.SixtyMinutsView);
            // This divider line has no handler, so clicking it does nothing.
            m.Items.Add("_____________________", null, null);
            m.Items.Add(MonForm1.StrTest, null, this.TestView);		

            m.Show(this, new Point(this.LeadsButton.Left, e.Y + 30));

        }
        private void FiveSecView(object sender, EventArgs e)
        {
            // ViewMode 5 marks the five-second view, and the scroll bar moves 2 steps per click.
            ViewMode = 5;
            OverAllDimension = 1;

            hScrollBar1.SmallChange = 2;
            hScrollBar1.LargeChange = 2;

            // The title numbers use integer division by 4 and then multiply by 10.
            int i = hScrollBar1.Maximum / 4;
            int k = hScrollBar1.Value / 4;

            i = i * 10;
            k = k * 10;


            // For example, Maximum 360 and Value 22 give i = 900 and k = 50, so the title reads
            // "Sec 50-55 of 900".
            this.Text = "Sec " + k.ToString() + "-" + (k + 5).ToString() + " of " + i.ToString();
            Done = 0;
            // The combo box is hidden in this view, and Done is cleared so FlowCanvas redraws.
            comboBox1.Visible = false;
            this.FlowCanvas(sender, e);
        }
        
    }
}
