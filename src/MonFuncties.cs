using System;
using System.Drawing;

namespace Mon
{
	/// <summary>
	/// Signal and measurement functions shared by the record, view, print and image forms. The
	/// samples come at 300 per second; a falling count is a positive deflection, and 187 counts
	/// make one millivolt (10 mm at 10 mm/mV).
	/// </summary>
	public static class MonFuncties
	{
		const int TellenPerMillivolt = 187;

		/// <summary>
		/// Colours are stored as R &lt;&lt; 16 | G &lt;&lt; 8 | B; the top byte is ignored.
		/// </summary>
		public static Color kleur(int c)
		{
			return Color.FromArgb(255, (c >> 16) & 255, (c >> 8) & 255, c & 255);
		}

		/// <summary>
		/// The stored colour as a GDI COLORREF, 0x00BBGGRR.
		/// </summary>
		public static int intkleur(int c)
		{
			return ((c & 255) << 16) | (c & 0xFF00) | ((c >> 16) & 255);
		}

		/// <summary>
		/// Mean of A[b], A[b + step], ... below e.
		/// </summary>
		public static int MeanBepalen(ref int[] A, int b, int e, int step)
		{
			long som = 0;
			int n = 0;
			for (int i = b; i < e; i += step)
			{
				som += A[i];
				n++;
			}
			return n == 0 ? 0 : (int)(som / n);
		}

		/// <summary>
		/// Low-pass in place over [b, e). Mode 1 has its -3 dB point near 100 Hz (1-8-1), mode 2
		/// near 40 Hz (1-4-6-4-1); any other mode leaves A as it is.
		/// </summary>
		public static void Filteren(ref int[] A, int mode, int b, int e)
		{
			int[] kern;
			if (mode == 1)
				kern = new int[] { 1, 8, 1 };
			else if (mode == 2)
				kern = new int[] { 1, 4, 6, 4, 1 };
			else
				return;
			int half = kern.Length / 2;
			int deler = 0;
			foreach (int k in kern)
				deler += k;
			int[] bron = new int[e - b];
			Array.Copy(A, b, bron, 0, e - b);
			for (int i = 0; i < bron.Length; i++)
			{
				int som = 0;
				for (int k = 0; k < kern.Length; k++)
				{
					int j = Math.Min(Math.Max(i + k - half, 0), bron.Length - 1);
					som += kern[k] * bron[j];
				}
				A[b + i] = (som + deler / 2) / deler;
			}
		}

		public static void TempFilteren(ref int[] A, int mode, int b, int e)
		{
			Filteren(ref A, mode, b, e);
		}

		public static void AllesFilteren(ref int[] A1, ref int[] A2, ref int[] A3, ref int[] A4, ref int[] A5, ref int[] A6, int mode, int b, int e)
		{
			Filteren(ref A1, mode, b, e);
			Filteren(ref A2, mode, b, e);
			Filteren(ref A3, mode, b, e);
			Filteren(ref A4, mode, b, e);
			Filteren(ref A5, mode, b, e);
			Filteren(ref A6, mode, b, e);
		}

		/// <summary>
		/// A filtered copy of B (the 100 Hz filter); B itself is left as it is.
		/// </summary>
		public static int[] PreviousFilteren(int[] B, int b, int e)
		{
			int[] kopie = (int[])B.Clone();
			Filteren(ref kopie, 1, b, e);
			return kopie;
		}

		/// <summary>
		/// Removes baseline drift in place over [b, e) with a first-order high-pass whose time
		/// constant is gelijkmaker / 90 seconds; the result is centred on zero.
		/// </summary>
		public static int[] StressFilter(ref int[] A, int gelijkmaker, int b, int e)
		{
			double tau = gelijkmaker / 90.0;
			double a = tau / (tau + 1.0 / 300.0);
			double y = 0;
			int vorige = A[b];
			for (int i = b; i < e; i++)
			{
				y = a * (y + A[i] - vorige);
				vorige = A[i];
				A[i] = (int)Math.Round(y);
			}
			return A;
		}

		/// <summary>
		/// Sample indices of the R peaks in A[b..e): the largest deflections from a 0.2 s running
		/// mean that pass the threshold set by FREQSENS, at least 250 ms apart.
		/// </summary>
		static int[] RToppen(int[] A, int b, int e)
		{
			int n = e - b;
			double[] d = new double[n];
			System.Collections.Generic.List<double> maxima = new System.Collections.Generic.List<double>();
			for (int i = 0; i < n; i++)
			{
				int van = Math.Max(0, i - 30), tot = Math.Min(n - 1, i + 30);
				long som = 0;
				for (int j = van; j <= tot; j++)
					som += A[b + j];
				d[i] = Math.Abs(A[b + i] - (double)som / (tot - van + 1));
				if (i % 300 == 0)
					maxima.Add(0);
				maxima[maxima.Count - 1] = Math.Max(maxima[maxima.Count - 1], d[i]);
			}
			// The typical beat is the median of the per-second maxima that hold a signal, so an
			// empty stretch or a jump in level (blocks of a recording in progress) does not set it.
			maxima.RemoveAll(m => m == 0);
			maxima.Sort();
			double typisch = maxima.Count > 0 ? maxima[maxima.Count / 2] : 0;
			double drempel = typisch * (100 - MonForm1.FREQSENS) / 100.0;
			System.Collections.Generic.List<int> toppen = new System.Collections.Generic.List<int>();
			for (int i = 1; i < n - 1; i++)
			{
				if (d[i] < drempel || d[i] == 0 || d[i] > 4 * typisch || d[i] < d[i - 1] || d[i] < d[i + 1])
					continue;
				if (toppen.Count > 0 && i - (toppen[toppen.Count - 1] - b) < 75)
				{
					if (d[i] > d[toppen[toppen.Count - 1] - b])
						toppen[toppen.Count - 1] = b + i;
					continue;
				}
				toppen.Add(b + i);
			}
			return toppen.ToArray();
		}

		/// <summary>
		/// Beats per minute from the R peaks of lead II in the loaded samples; 0 when fewer than
		/// two beats are found.
		/// </summary>
		public static int FrequentieBepalen()
		{
			int[] toppen = RToppen(MonForm1.A2, 0, 9000);
			if (toppen.Length < 2)
				return 0;
			return (int)Math.Round(60.0 * 300.0 * (toppen.Length - 1) / (toppen[toppen.Length - 1] - toppen[0]));
		}

		static int[] Afleiding(int lead)
		{
			switch (lead)
			{
				case 1: return MonForm1.A1;
				case 2: return MonForm1.A2;
				case 3: return MonForm1.A3;
				case 4: return MonForm1.A4;
				case 5: return MonForm1.A5;
				default: return MonForm1.A6;
			}
		}

		/// <summary>
		/// Net deflection (area) of lead 1..6 between samples b and e, measured from A[b].
		/// </summary>
		public static int WaardeVoorAs(int lead, int b, int e)
		{
			int[] A = Afleiding(lead);
			int som = 0;
			for (int i = b; i < e; i++)
				som += A[b] - A[i];
			return som;
		}

		/// <summary>
		/// Finds a beat of lead II in the first 10 s and sets AIP[0..5] to P onset, P end, QRS
		/// onset, QRS end, T onset and T end. Without a P wave AIP[0] and AIP[1] are 0.
		/// </summary>
		public static void AutomaticRefPoints()
		{
			int[] A = MonForm1.A2;
			int[] toppen = RToppen(A, 0, 3000);
			int r = -1, rr = 240;
			for (int k = 0; k < toppen.Length && r < 0; k++)
			{
				// The P search reaches 145 samples before the R.
				if (toppen[k] < 145)
					continue;
				rr = k + 1 < toppen.Length ? toppen[k + 1] - toppen[k] : (k > 0 ? toppen[k] - toppen[k - 1] : 240);
				if (toppen[k] + Math.Min(rr, 180) < 3000)
					r = toppen[k];
			}
			if (r < 0)
				return;

			// QRS: where the slope falls under a tenth of its largest value around the peak.
			int maxHelling = 0;
			for (int i = r - 30; i <= r + 30; i++)
				maxHelling = Math.Max(maxHelling, Math.Abs(A[i + 1] - A[i - 1]));
			int drempel = Math.Max(2, maxHelling / 10);
			int begin = r, eind = r;
			while (begin > r - 45 && (Math.Abs(A[begin + 1] - A[begin - 1]) >= drempel || Math.Abs(A[begin] - A[begin - 2]) >= drempel))
				begin--;
			while (eind < r + 45 && (Math.Abs(A[eind + 1] - A[eind - 1]) >= drempel || Math.Abs(A[eind + 2] - A[eind]) >= drempel))
				eind++;
			int iso = A[begin - 2];

			// T: the largest deviation from the baseline between 80 ms after the QRS and 55% of
			// the RR interval; its ends where the deviation falls under 10% (onset: 20% from the
			// ST level).
			int tTop = eind + 24;
			for (int i = eind + 24; i < r + rr * 55 / 100 && i < 2999; i++)
				if (Math.Abs(A[i] - iso) > Math.Abs(A[tTop] - iso))
					tTop = i;
			int st = A[Math.Min(eind + 6, tTop)];
			int tBegin = tTop, tEind = tTop;
			while (tBegin > eind + 6 && Math.Abs(A[tBegin] - st) > Math.Abs(A[tTop] - st) / 5)
				tBegin--;
			while (tEind < Math.Min(2998, r + rr - 30) && Math.Abs(A[tEind] - iso) > Math.Abs(A[tTop] - iso) / 10)
				tEind++;

			// P: the largest deviation from the PR level within 250 ms before the QRS.
			int pTop = begin - 8;
			for (int i = begin - 75; i < begin - 8; i++)
				if (Math.Abs(A[i] - iso) > Math.Abs(A[pTop] - iso))
					pTop = i;
			int pHoogte = Math.Abs(A[pTop] - iso);
			int pBegin = 0, pEind = 0;
			if (pHoogte >= 9 && pHoogte * 20 > Math.Abs(A[r] - iso))
			{
				pBegin = pTop;
				pEind = pTop;
				while (pBegin > begin - 100 && Math.Abs(A[pBegin] - iso) * 100 > pHoogte * 15)
					pBegin--;
				while (pEind < begin && Math.Abs(A[pEind] - iso) * 100 > pHoogte * 15)
					pEind++;
			}
			MonForm1.AIP[0] = pBegin;
			MonForm1.AIP[1] = pEind;
			MonForm1.AIP[2] = begin;
			MonForm1.AIP[3] = eind;
			MonForm1.AIP[4] = tBegin;
			MonForm1.AIP[5] = tEind;
		}

		/// <summary>
		/// From the AIP points, for each lead n: QQQQn (depth of the negative wave before the R),
		/// RRRRn (R height) and SSSSn (deepest negative deflection of the QRS) in counts, SSSTn
		/// (ST level 60 ms after the QRS, in tenths of a millimetre at 10 mm/mV) and TTTTn (signed
		/// T amplitude in counts), all measured from the level just before the QRS onset.
		/// </summary>
		public static void LocalProtocol()
		{
			int[] q = new int[7], r = new int[7], s = new int[7], st = new int[7], t = new int[7];
			int b = MonForm1.AIP[2], e = MonForm1.AIP[3];
			int stPunt = Math.Min(e + 18, Math.Max(e, MonForm1.AIP[4]));
			for (int n = 1; n <= 6; n++)
			{
				int[] A = Afleiding(n);
				int iso = A[Math.Max(0, b - 2)];
				int top = b;
				for (int i = b; i <= e; i++)
					if (iso - A[i] > iso - A[top])
						top = i;
				r[n] = iso - A[top];
				for (int i = b; i < top; i++)
					q[n] = Math.Max(q[n], A[i] - iso);
				for (int i = b; i <= e; i++)
					s[n] = Math.Max(s[n], A[i] - iso);
				st[n] = (iso - A[stPunt]) * 100 / TellenPerMillivolt;
				for (int i = MonForm1.AIP[4]; i <= MonForm1.AIP[5]; i++)
					if (Math.Abs(iso - A[i]) > Math.Abs(t[n]))
						t[n] = iso - A[i];
			}
			MonForm1.QQQQ1 = q[1]; MonForm1.QQQQ2 = q[2]; MonForm1.QQQQ3 = q[3]; MonForm1.QQQQ4 = q[4]; MonForm1.QQQQ5 = q[5]; MonForm1.QQQQ6 = q[6];
			MonForm1.RRRR1 = r[1]; MonForm1.RRRR2 = r[2]; MonForm1.RRRR3 = r[3]; MonForm1.RRRR4 = r[4]; MonForm1.RRRR5 = r[5]; MonForm1.RRRR6 = r[6];
			MonForm1.SSSS1 = s[1]; MonForm1.SSSS2 = s[2]; MonForm1.SSSS3 = s[3]; MonForm1.SSSS4 = s[4]; MonForm1.SSSS5 = s[5]; MonForm1.SSSS6 = s[6];
			MonForm1.SSST1 = st[1]; MonForm1.SSST2 = st[2]; MonForm1.SSST3 = st[3]; MonForm1.SSST4 = st[4]; MonForm1.SSST5 = st[5]; MonForm1.SSST6 = st[6];
			MonForm1.TTTT1 = t[1]; MonForm1.TTTT2 = t[2]; MonForm1.TTTT3 = t[3]; MonForm1.TTTT4 = t[4]; MonForm1.TTTT5 = t[5]; MonForm1.TTTT6 = t[6];
		}
	}
}
