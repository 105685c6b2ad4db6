using System.IO;
using Xunit;

namespace Mon.Tests
{
	public class LoadMonTests
	{
		[Fact]
		public void LoadMonReadsTheBlockTheDerivedLeadsAndTheHeader()
		{
			string file = Ecg.Write(Path.Combine(Ecg.TempDir(), "a.MON"), 2, 72, new[] { 60, 80, 100, 127, 160, 210 },
				"Jansen", "Piet", "3", "4", "1950", "ID9", "M", "Dr Q", "first note");
			// Cleared so that no previous recording is loaded. OldMonFileName is shared static
			// state, which is why the second test resets it at the end.
			MonForm1.OldMonFileName = "";
			Assert.Equal(1, MonForm1.LoadMon(file, 1));
			int[] I = Ecg.Lead(9000, 72, Ecg.LeadI, 0, 9000), II = Ecg.Lead(9000, 72, Ecg.LeadII, 0, 9000);
			Assert.Equal(I[1234], MonForm1.A1[1234]);
			Assert.Equal(II[1234], MonForm1.A2[1234]);
			Assert.Equal(II[50] + 4096 - I[50], MonForm1.A3[50]);
			Assert.Equal((4096 - I[50] + 4096 - II[50]) / 2, MonForm1.A4[50]);
			Assert.Equal((4096 + 2 * I[50] - II[50]) / 2, MonForm1.A5[50]);
			Assert.Equal((4096 + 2 * II[50] - I[50]) / 2, MonForm1.A6[50]);
			Assert.Equal(250, MonForm1.A14[80]);
			Assert.Equal(new[] { 60, 80, 100, 127, 160, 210 }, MonForm1.AIP);
			Assert.Equal("Jansen", MonForm1.PatientName);
			Assert.Equal("Piet", MonForm1.PatientFirstName);
			Assert.Equal("3/4/1950", MonForm1.PatientBirthDate);
			Assert.Equal("ID9", MonForm1.PatientDossier);
			Assert.Equal("M", MonForm1.PatientSex);
			Assert.Equal("Dr Q", MonForm1.SG15);
			Assert.Equal("first note", MonForm1.SG9);
			// Block 2 of this file returns 0 where block 1 returned 1.
			Assert.Equal(0, MonForm1.LoadMon(file, 2));
		}

		[Fact]
		public void LoadMonFillsThePreviousRecordingFromOldMonFileName()
		{
			string dir = Ecg.TempDir();
			MonForm1.OldMonFileName = Ecg.Write(Path.Combine(dir, "old.MON"), 1, 60, new int[6]);
			MonForm1.LoadMon(Ecg.Write(Path.Combine(dir, "new.MON"), 1, 90, new int[6]), 0);
			Assert.Equal(Ecg.Lead(9000, 60, Ecg.LeadII)[700], MonForm1.B2[700]);
			Assert.Equal(Ecg.Lead(9000, 90, Ecg.LeadII)[700], MonForm1.A2[700]);
			MonForm1.OldMonFileName = "";
		}
	}
}
