/*
 * Checks MonFuncties on synthetic leads that Ecg.Load places in MonForm1, at 300 samples per
 * second. The tests cover the rate, the P, QRS and T reference points in AIP, the axis sign, the
 * per-lead values of LocalProtocol, and the pass and stop bands of the filters.
 */
using System;
using Xunit;

namespace Mon.Tests
{
	public class MonFunctiesTests
	{
		/// <summary>
		/// Copies a lead shape with element 0 set to 0; loads built with it give beats whose AIP[0]
		/// stays at or below 10.
		/// </summary>
		static double[] NoP(double[] a) { double[] b = (double[])a.Clone(); b[0] = 0; return b; }

		[Fact]
		public void RateFollowsTheBeatsAndIsZeroWithoutBeats()
		{
			Ecg.Load(72, Ecg.LeadI, Ecg.LeadII);
			Assert.InRange(MonFuncties.FrequentieBepalen(), 71, 73);
			Ecg.Load(120, Ecg.LeadI, Ecg.LeadII);
			Assert.InRange(MonFuncties.FrequentieBepalen(), 119, 121);
			// A single nonzero sample in an otherwise cleared A2 must give a rate of 0.
			Array.Clear(MonForm1.A2, 0, 9000);
			MonForm1.A2[4000] = 500;
			Assert.Equal(0, MonFuncties.FrequentieBepalen());
		}

		[Fact]
		public void ReferencePointsFindTheWavesOfOneBeat()
		{
			// First R peak at sample 150: P 90..114, QRS 136..164, T 210..258.
			Ecg.Load(72, Ecg.LeadI, Ecg.LeadII);
			MonFuncties.AutomaticRefPoints();
			int[] expected = { 90, 114, 136, 164, 210, 258 };
			for (int k = 0; k < 6; k++)
				Assert.True(Math.Abs(MonForm1.AIP[k] - expected[k]) <= 6, string.Join(",", MonForm1.AIP));
			Assert.True(MonForm1.AIP[3] > 100, string.Join(",", MonForm1.AIP));

			Ecg.Load(72, NoP(Ecg.LeadI), NoP(Ecg.LeadII));
			MonFuncties.AutomaticRefPoints();
			Assert.True(MonForm1.AIP[0] <= 10);
			Assert.InRange(MonForm1.AIP[2], 130, 142);

			// A first R at sample 115 with a 300 ms wide QRS: the P search would start before
			// sample 0, so the next beat (R at 355) is measured.
			for (int i = 0; i < 9000; i++)
			{
				// k is the distance from sample 115 within a 240-sample period. Within 50 of that
				// point the value falls linearly to 1448, and elsewhere it is 2048, so i = 115
				// gives 1448 and i = 165 gives 2048. Only A2 is replaced.
				int k = Math.Abs((i + 5) % 240 - 120);
				MonForm1.A2[i] = k <= 50 ? 1448 + 12 * k : 2048;
			}
			MonFuncties.AutomaticRefPoints();
			Assert.InRange(MonForm1.AIP[2], 300, 320);
		}

		[Fact]
		public void AxisFollowsTheSignOfTheLeads()
		{
			// Normal axis: lead I and aVF both positive, between 0 and 90 degrees.
			Ecg.Load(72, Ecg.LeadI, Ecg.LeadII);
			MonFuncties.AutomaticRefPoints();
			// 57 approximates 180/π, turning the atan2 of lead 6 over lead 1 into degrees.
			double axis = Math.Atan2(MonFuncties.WaardeVoorAs(6, MonForm1.AIP[2], MonForm1.AIP[3]), MonFuncties.WaardeVoorAs(1, MonForm1.AIP[2], MonForm1.AIP[3])) * 57;
			Assert.InRange(axis, 20, 60);
			// Left axis: lead II small, so aVF is negative.
			double[] II = (double[])Ecg.LeadII.Clone();
			II[2] = 0.2;
			Ecg.Load(72, Ecg.LeadI, II);
			axis = Math.Atan2(MonFuncties.WaardeVoorAs(6, MonForm1.AIP[2], MonForm1.AIP[3]), MonFuncties.WaardeVoorAs(1, MonForm1.AIP[2], MonForm1.AIP[3])) * 57;
			Assert.InRange(axis, -60, -10);
		}

		[Fact]
		public void LocalProtocolMeasuresQRSSTAndT()
		{
			Ecg.Load(72, Ecg.LeadI, Ecg.LeadII);
			MonFuncties.AutomaticRefPoints();
			MonFuncties.LocalProtocol();
			Assert.InRange(MonForm1.RRRR2, 200, 230);
			Assert.InRange(MonForm1.SSSS2, 30, 50);
			Assert.InRange(MonForm1.QQQQ2, 0, 12);
			Assert.InRange(MonForm1.TTTT2, 55, 68);
			Assert.InRange(MonForm1.SSST2, -3, 3);

			// 0.2 mV ST depression is 2 mm: -20 tenths.
			Ecg.Load(72, Ecg.LeadI, Ecg.LeadII, -0.2);
			MonFuncties.AutomaticRefPoints();
			MonFuncties.LocalProtocol();
			Assert.InRange(MonForm1.SSST2, -24, -16);
			Assert.InRange(MonForm1.SSST1, -24, -16);
		}

		[Fact]
		public void FiltersPassAndStopTheirBands()
		{
			Func<double, int, double> gain = (hz, mode) =>
			{
				int[] A = new int[3000];
				// A sine of amplitude 200 around 2048 at hz hertz, with 300 samples per second.
				// Peak-to-peak is measured over samples 1500..2899, away from the start, and
				// divided by the input's 400.
				for (int i = 0; i < 3000; i++) A[i] = 2048 + (int)Math.Round(200 * Math.Sin(2 * Math.PI * hz * i / 300));
				// A negative mode selects StressFilter with 90; any other mode selects Filteren.
				if (mode < 0) MonFuncties.StressFilter(ref A, 90, 0, 3000);
				else MonFuncties.Filteren(ref A, mode, 0, 3000);
				int min = int.MaxValue, max = int.MinValue;
				for (int i = 1500; i < 2900; i++) { min = Math.Min(min, A[i]); max = Math.Max(max, A[i]); }
				return (max - min) / 400.0;
			};
			Assert.InRange(gain(10, 0), 0.99, 1.01);
			Assert.InRange(gain(10, 1), 0.95, 1.01);
			Assert.InRange(gain(100, 1), 0.6, 0.8);
			Assert.InRange(gain(10, 2), 0.9, 1.01);
			Assert.InRange(gain(100, 2), 0, 0.1);
			Assert.InRange(gain(10, -1), 0.95, 1.01);
			Assert.InRange(gain(0.05, -1), 0, 0.4);

			int[] copy = Ecg.Lead(3000, 72, Ecg.LeadII), B = (int[])copy.Clone();
			// PreviousFilteren must leave its input unchanged and return a separate, filtered
			// array.
			int[] filtered = MonFuncties.PreviousFilteren(B, 0, 3000);
			Assert.Equal(copy, B);
			Assert.NotEqual(copy, filtered);
		}

		[Fact]
		public void DriftFilterRemovesABaselineStepAndCentresOnZero()
		{
			int[] A = Ecg.Lead(3000, 72, Ecg.LeadII);
			// Adds a 300-unit baseline step from sample 1000. After filtering, samples near both
			// ends must match the clean lead minus its first sample, and Assert.Same shows the
			// array is filtered in place.
			for (int i = 1000; i < 3000; i++) A[i] += 300;
			int[] B = MonFuncties.StressFilter(ref A, 90, 0, 3000);
			Assert.Same(A, B);
			int[] clean = Ecg.Lead(3000, 72, Ecg.LeadII);
			Assert.InRange(A[2740] - (clean[2740] - clean[0]), -25, 25);
			Assert.InRange(A[5] - (clean[5] - clean[0]), -3, 3);
		}
	}
}
