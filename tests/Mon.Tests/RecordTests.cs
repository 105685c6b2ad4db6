using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Mon.Tests
{
	public class RecordTests
	{
		/// <summary>A step in the record form that quits it when it fails, so that its read loop ends.</summary>
		static Func<Form, bool> OrQuit(Func<Form, bool> step)
		{
			return r =>
			{
				try { return step(r); }
				catch { Ecg.Call(r, "QuitButton_Click", null, EventArgs.Empty); throw; }
			};
		}

		[Fact]
		public void RecordingFromTheDeviceStandInWritesABlockWithTheHeader()
		{
			string dir = Ecg.TempDir();
			MonForm1 main = Ecg.Main();
			MonForm1.CMPRT = "/dev/ttyUSB9";
			MonForm1.User = "Dr R";
			MonForm1.PatientName = "Rec";
			Array.Clear(MonForm1.AIP, 0, 6);
			int mean3 = 0, avr = 0;
			bool quitWhileStopped = false;
			using (Process device = Process.Start(new ProcessStartInfo(Path.Combine(Ecg.Root(), "stubs/bin/ecgdevice"), "/dev/ttyUSB9 72") { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				device.StandardOutput.ReadLine();
				DateTime start = DateTime.MinValue, resumed = DateTime.MaxValue;
				Ecg.During<Form>(() => Ecg.Call(main, "RecordButton_Click", null, EventArgs.Empty),
					r => r is RecordForm,
					Ecg.Wait<Form>(3),
					r =>
					{
						// The preview sweeps, once a second, take lead III's baseline anew each time.
						mean3 = RecordForm.Mean3;
						Ecg.Call(r, "StartButton_Click", null, EventArgs.Empty);
						start = DateTime.Now;
						return true;
					},
					r => DateTime.Now - start > TimeSpan.FromSeconds(33),
					OrQuit(r =>
					{
						Assert.Equal("8.7 V", Ecg.Get<Label>(r, "BatLabel").Text);
						// The delayed strip's aVR row, about 4096 after the drift filter, sits on its level.
						avr = RecordForm.dMean4;
						// The device stops sending: the window still takes Quit while it waits.
						Process.Start("kill", "-STOP " + device.Id).WaitForExit();
						new Thread(() => { Thread.Sleep(5000); resumed = DateTime.Now; Process.Start("kill", "-CONT " + device.Id); }).Start();
						return true;
					}),
					Ecg.Wait<Form>(1),
					r =>
					{
						Ecg.Call(r, "QuitButton_Click", null, EventArgs.Empty);
						quitWhileStopped = resumed == DateTime.MaxValue;
						return true;
					},
					// The main window then offers the viewer: No.
					m => { if (m is RecordForm || m is MonForm1) return false; m.Close(); return true; });
				device.Kill();
				device.WaitForExit();
				File.Delete("/dev/ttyUSB9");
			}
			main.Close();
			Assert.InRange(mean3, 4000, 4200);
			Assert.InRange(avr, 4000, 4200);
			Assert.True(quitWhileStopped, "Quit while the device sends nothing");
			Assert.Equal(1, MonForm1.Recorded);
			MonForm1.OldMonFileName = "";
			Assert.Equal(Path.Combine(dir, Path.GetFileName(MonForm1.MonFileName)), MonForm1.MonFileName);
			Assert.Equal(1, MonForm1.LoadMon(MonForm1.MonFileName, 0));
			Assert.InRange(MonFuncties.FrequentieBepalen(), 70, 74);
			Assert.True(MonForm1.AIP[3] > 100);
			Assert.Equal("Dr R", MonForm1.SG15);
			Assert.Equal("Rec", MonForm1.PatientName);
		}

		[Fact]
		public void APortThatCannotBeOpenedIsReportedAndTheMainWindowStays()
		{
			Ecg.TempDir();
			MonForm1 main = Ecg.Main();
			MonForm1.CMPRT = "/dev/ttyUSB8";
			Ecg.During<Form>(() => Ecg.Call(main, "RecordButton_Click", null, EventArgs.Empty),
				m => { if (m is MonForm1) return false; Assert.IsNotType<RecordForm>(m); m.Close(); return true; });
			Assert.False(main.IsDisposed);
			Assert.True(main.Visible);
			Assert.Empty(Application.OpenForms.OfType<RecordForm>().Where(f => f.Visible));
			main.Close();
		}

		[Fact]
		public void SimulatedRecordReplaysTheLoadedRecording()
		{
			string file = Ecg.Write(Path.Combine(Ecg.TempDir(), "sim.MON"), 1, 90, new int[6]);
			MonForm1 main = Ecg.Main();
			MonForm1.Recorded = 0;
			string frequency = "";
			int avr = 0;
			Ecg.During<Form>(() => Ecg.Call(main, "SimButton_Click", null, EventArgs.Empty),
				// The file dialog: the recording is chosen.
				d => { if (d is MonSimRecordForm || d is MonForm1) return false; d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file; d.AcceptButton.PerformClick(); return true; },
				// Start runs the replay again in a loop of its own, so the click is posted.
				r => { r.BeginInvoke(new Action(() => Ecg.Call(r, "StartButton_Click", null, EventArgs.Empty))); return true; },
				r => Ecg.Get<Label>(r, "FreqLabel").Text.EndsWith("/min"),
				r =>
				{
					frequency = Ecg.Get<Label>(r, "FreqLabel").Text;
					// The strip's aVR row, about 4096 after the drift filter, sits on its level.
					avr = MonSimRecordForm.dMean4;
					Ecg.Call(r, "QuitButton_Click", null, EventArgs.Empty);
					return true;
				});
			main.Close();
			Assert.Equal("90/min", frequency);
			Assert.InRange(avr, 4000, 4200);
			Assert.Equal(1, MonForm1.Recorded);
		}
	}
}
