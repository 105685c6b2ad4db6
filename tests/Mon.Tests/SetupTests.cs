/*
 * Tests that drive SetupForm and its dialogs by calling their private event handlers through the
 * Ecg helpers, then check the static fields on MonForm1 that the handlers write. Ecg.During runs
 * an action and passes each form that opens to a callback; a callback that returns false lets the
 * test skip that form, such as SetupForm itself, and wait for the real dialog. Every test points
 * SettingsFile at a fresh temp folder first, so a settings file that one test saves cannot be read
 * by another.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Mon.Tests
{
	public class SetupTests
	{
		/// <summary>
		/// Builds a known start: slot 1 holds the current WorkDir, slots 2 to 12 are empty, and
		/// index 0 selects slot 1. The form is shown so that its load code runs before any handler
		/// is called.
		/// </summary>
		static SetupForm Setup()
		{
			MonForm1.SettingsFile = Path.Combine(Ecg.TempDir(), "Mon.ini");
			for (int k = 1; k <= 12; k++)
				typeof(MonForm1).GetField("WorkDir" + k).SetValue(null, k == 1 ? MonForm1.WorkDir : "");
			MonForm1.WorkDirIndex = 0;
			SetupForm setup = new SetupForm();
			setup.Show();
			return setup;
		}

		[Fact]
		public void PlusAddsAWorkFolderAndSelectsIt()
		{
			SetupForm setup = Setup();
			// Closed with an empty box: the selected folder stays.
			Ecg.During<DialogForm>(() => Ecg.Call(setup, "PlusButton_Click", null, EventArgs.Empty),
				d => { Ecg.Call(d, "OkButton_Click", null, EventArgs.Empty); return true; });
			Assert.Equal(MonForm1.WorkDir1, Ecg.Get<ComboBox>(setup, "DirComboBox").Text);
			Ecg.During<DialogForm>(() => Ecg.Call(setup, "PlusButton_Click", null, EventArgs.Empty),
				d => { Ecg.Get<TextBox>(d, "DirTextBox").Text = "/tmp/monwork2"; Ecg.Call(d, "OkButton_Click", null, EventArgs.Empty); return true; });
			// The new folder lands in slot 2, the first empty slot, and also becomes the active
			// WorkDir.
			Assert.Equal("/tmp/monwork2", MonForm1.WorkDir2);
			Assert.Equal("/tmp/monwork2", MonForm1.WorkDir);
			Assert.Equal("/tmp/monwork2", Ecg.Get<ComboBox>(setup, "DirComboBox").Text);
			setup.Close();
		}

		[Fact]
		public void AFolderChosenOrRemovedFromTheListKeepsItsSlot()
		{
			MonForm1.SettingsFile = Path.Combine(Ecg.TempDir(), "Mon.ini");
			for (int k = 1; k <= 12; k++)
				typeof(MonForm1).GetField("WorkDir" + k).SetValue(null, k == 2 ? "/tmp/monA" : k == 3 ? "/tmp/monB" : "");
			MonForm1.WorkDirIndex = 1;
			SetupForm setup = new SetupForm();
			setup.Show();
			ComboBox list = Ecg.Get<ComboBox>(setup, "DirComboBox");
			// The first slot is empty: the second entry of the list is the third slot.
			list.SelectedIndex = 1;
			setup.Close();
			// The reopened form shows /tmp/monB, so choosing entry 1 selected slot 3, not slot 2.
			setup = new SetupForm();
			setup.Show();
			list = Ecg.Get<ComboBox>(setup, "DirComboBox");
			Assert.Equal("/tmp/monB", list.Text);
			// A typed folder that is not in the list, removed: nothing is cleared.
			list.SelectedIndex = -1;
			list.Text = "/tmp/monC";
			Ecg.During<Form>(() => Ecg.Call(setup, "MinButton_Click", null, EventArgs.Empty),
				m => { if (m is SetupForm) return false; m.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick(); return true; });
			// Neither listed slot was cleared, because /tmp/monC matched no slot.
			Assert.Equal("/tmp/monA", MonForm1.WorkDir2);
			Assert.Equal("/tmp/monB", MonForm1.WorkDir3);
			setup.Close();
		}

		[Fact]
		public void DetectPassesOverAPortThatCannotBeOpened()
		{
			SetupForm setup = Setup();
			// An empty file stands at a port path that exists but cannot be opened as a device.
			File.WriteAllText("/dev/ttyUSB7", "");
			using (Process device = Process.Start(new ProcessStartInfo(Path.Combine(Ecg.Root(), "stubs/bin/ecgdevice"), "/dev/ttyUSB9 72") { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				// Waiting for the stub's first output line makes sure its port exists before
				// detection begins.
				device.StandardOutput.ReadLine();
				try
				{
					Ecg.Call(setup, "SetupForm_Activated", null, EventArgs.Empty);
					// The message that detection starts.
					Ecg.During<Form>(() => Ecg.Call(setup, "DetectButton_Click", null, EventArgs.Empty),
						m => { if (m is SetupForm) return false; m.Close(); return true; });
					// Detection passed over ttyUSB7 and settled on the stub's port.
					Assert.Equal("/dev/ttyUSB9", Ecg.Get<ComboBox>(setup, "PortComboBox").Text);
				}
				finally
				{
					// Cleanup runs even when an assert fails, so no stub process or port file is
					// left for later tests.
					device.Kill();
					device.WaitForExit();
					File.Delete("/dev/ttyUSB9");
					File.Delete("/dev/ttyUSB7");
					setup.Close();
				}
			}
		}

		[Fact]
		public void UsersAndHintsSetTheirFields()
		{
			SetupForm setup = Setup();
			Ecg.During<Users>(() => Ecg.Call(setup, "UserButton_Click", null, EventArgs.Empty),
				u => { Ecg.Get<TextBox>(u, "UserTextBox").Text = "Dr H"; Ecg.Call(u, "OkButton_Click", null, EventArgs.Empty); return true; });
			Assert.Equal("Dr H", MonForm1.User);

			Ecg.During<HintsForm>(() => Ecg.Call(setup, "CalibrationButton_Click", null, EventArgs.Empty),
				h => { ((NumericUpDown)h.Controls.Find("ST_neg2", false)[0]).Value = 25; Ecg.Call(h, "OkButton_Click", null, EventArgs.Empty); return true; });
			Assert.Equal(25, MonForm1.ST_neg2);
			// ST_neg2 is set back to 10 so that the value 25 does not carry over into later tests.
			MonForm1.ST_neg2 = 10;
			setup.Close();
		}

		[Fact]
		public void ScreenShowsTheTestSignalAndSetsTheThickness()
		{
			SetupForm setup = Setup();
			MonForm1.SignalThickness = 1;
			Ecg.During<ScreenForm>(() => Ecg.Call(setup, "ScreenButton_Click", null, EventArgs.Empty),
				s =>
				{
					// The screen dialog has filled the test signal by the time its callback runs.
					Assert.Equal(250, MonForm1.A14[110]);
					((Button)s.Controls.Find("Button4", false)[0]).PerformClick();
					((Button)s.Controls.Find("Button8", false)[0]).PerformClick();
					return true;
				});
			// The two button clicks together leave the thickness at 2.
			Assert.Equal(2, MonForm1.SignalThickness);
			setup.Close();
		}

		[Fact]
		public void OkKeepsTheSettingsAndTheLanguageAcrossARestart()
		{
			SetupForm setup = Setup();
			// Choosing the second language relabels the setup buttons at once, as the German text
			// shows.
			Ecg.Get<RadioButton>(setup, "radioButton2").Checked = true;
			Assert.Equal("Benutzer", Ecg.Get<Button>(setup, "UserButton").Text);
			// A folder name under two characters is refused and Setup stays open.
			Ecg.Get<ComboBox>(setup, "DirComboBox").Text = "x";
			Ecg.During<Form>(() => Ecg.Call(setup, "OkButton_Click", null, EventArgs.Empty),
				m => { if (m is SetupForm) return false; m.Close(); return true; });
			Assert.True(setup.Visible);
			// The rejected folder name left no settings file behind.
			Assert.False(File.Exists(MonForm1.SettingsFile));
			string dir = Path.Combine(Path.GetTempPath(), "monwork3");
			Ecg.Get<ComboBox>(setup, "DirComboBox").Text = dir;
			Ecg.Call(setup, "OkButton_Click", null, EventArgs.Empty);
			Assert.True(Directory.Exists(dir));

			// TAAL and WorkDir are overwritten, so the checks below pass only if the new MonForm1
			// reads both back from the saved file.
			MonForm1.TAAL = 3;
			MonForm1.WorkDir = "";
			MonForm1 main = new MonForm1();
			Assert.Equal(2, MonForm1.TAAL);
			Assert.Equal(dir, MonForm1.WorkDir);
			Assert.Equal("Beenden", MonForm1.S70);
			Assert.Equal("Starten", MonForm1.StrLaunch);
			Assert.Equal("Starten Aufnahme", Ecg.Get<Button>(main, "RecordButton").Text);
			main.Close();
			MonForm1.TAAL = 3;
			// A last form is built against a settings file that does not exist, so the saved
			// German settings are not read again.
			MonForm1.SettingsFile = Path.Combine(Ecg.TempDir(), "none.ini");
			new MonForm1().Close();
		}
	}
}
