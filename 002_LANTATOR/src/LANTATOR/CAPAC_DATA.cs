/*
 * Holds the per-pair capacitance results of one test record. parse reads them from a byte stream,
 * ParseTestData reloads them from a DataRow, and FillRowData writes them back. initPairStrings
 * must run before getPairDataStrings, initSummaryData or getResults, because those skip pairs
 * whose label is null and size their output by validPairs. Stored values and the limit are divided
 * by 10 for display, and also by 3.2808 when Utilities.bIsFeet is set. initSummaryData fills
 * uData, which getBriefReport then reads.
 */
using System;
using System.Data;

using System.Collections;

namespace LANTATOR
{
	public class CAPAC_DATA
	{

		private const int MAX_PAIRS=4;
		/// <summary>
		/// Bit tested against the autotest vector in initSummaryData; if it is clear, the summary
		/// is left untouched.
		/// </summary>
		const int testType = 8;
		public int TestType { get { return testType; } }

		int[] value = new int[MAX_PAIRS];

		int limit;

		string unit = "pF/m.";
		ushort pass;
		ushort marginal;
		public Summary uData = new Summary();

		byte maxPairs = MAX_PAIRS;
		public byte MaxPairs { get { return maxPairs; } }
		//
		// And then...there's this
		byte validPairs = 0;
		public byte ValidPairs
		{
			get { return validPairs; }
			set { validPairs = value; }
		}

		public ushort testResult
		{
			get { return (ushort) (pass == 0 ? 0 : 1); }
		}

		/// <summary>
		/// Slot 0 holds the limit label, and slots 1 to MAX_PAIRS hold the labels for value[0] to
		/// value[3].
		/// </summary>
		public string[] sPairs = new string[MAX_PAIRS+10];

		/// <summary>
		/// We need this for nontwisted pair tests.  Since the capacitance value is the same
		/// on all pairs, we should only put one pair value in the brief data, but we still
		/// need to know the full list of valid pairs.
		/// </summary>
		public void initPairStrings (string[] sPairStrs, string sTestType)
		{
			sPairs[0] = Utilities.TS.sLimit;

			switch (sTestType)
			{
				// Only the second and fourth input labels are kept, so validPairs counts at most
				// those two.
				case "Twisted Pair - PoE":
					sPairs[1] = null;
					sPairs[2] = sPairStrs[1];
					sPairs[3] = null;
					sPairs[4] = sPairStrs[3];
					for (int i = 0; i < MaxPairs; i++)
						if (sPairs[i+1] != null)
							validPairs++;
					break;
				case "Twisted Pair":
					for (int i = 0; i < MaxPairs; i++)
					{
						sPairs[i+1] = sPairStrs[i];
						if (sPairs[i+1] != null)
							validPairs++;
					}
					break;
				// Every present label becomes "Cx", but validPairs is 1, so getPairDataStrings
				// emits only the first of them.
				case "Coaxial Cable":
					// Ignoring the shield, there can only be one valid pair
					for (int i = 0; i < MaxPairs; i++)
						if (sPairStrs[i] != null)
							sPairs[i+1]="Cx";
					validPairs = 1;
					break;
			}
		}

		public string GetResult
		{
			get { return Utilities.testResult(pass, marginal); }
		}

		public string[][] getPairDataStrings()
		{
			string[][] tmpStr;
			int cols=3;
			tmpStr = new string [validPairs][];
			int anIter=-1;

			for (int i = 0 ; i < maxPairs; i++)
			{
				if (sPairs[i+1]==null)
					continue;
				// Stops once validPairs rows are filled; for coax with four labels this yields one
				// row.
				if (anIter + 1 >= validPairs)
					break;

				++anIter;
				tmpStr[anIter] = new string[cols];
				tmpStr[anIter][0] = sPairs[i+1];

				if (Utilities.bIsFeet)
				{
					// In feet mode a zero value leaves the cell null. For example, 500 gives 50.0
					// pF/m, or 500/10/3.2808 ≈ 15.2 pF/ft.
					if (value[i] != 0)
						tmpStr[anIter][1] = ((float)value[i] / 10.0F / 3.2808F).ToString("0.0");
					unit = "pF/ft.";
				}
				else
				{
					tmpStr[anIter][1] = ((float) value[i] / 10.0F).ToString ("0.0");
					unit = "pF/m.";
				}

				tmpStr[anIter][2] = Utilities.testResultPair(pass, marginal , i, limit == 0);
			}
			return tmpStr;
		}

		public string sLimit()
		{
			// A zero limit means no limit applies; getResults and getBriefReport then report N/A.
			if (limit == 0)
				return limit.ToString("0.0");

			if (Utilities.bIsFeet)
				return ((float) limit / 10.0F / 3.2808F).ToString("0.0");

			return ((float)limit / 10.0F ).ToString("0.0");
		}

		public void initSummaryData(uint autoTestVec)
		{
			if ((autoTestVec & testType) == 0) return;

			float div = (Utilities.bIsFeet) ? 3.2808F : 1.0F;

			// The worst pair is the one with the largest value; for example, labelled values 480
			// and 510 give pair two at 51.0.
			short worstValue = Int16.MinValue;
			int pairIndx=0;
			string worstPair=String.Empty;

			foreach (int i in value)
			{
				short s = (short) i;
				++pairIndx;

				if (sPairs[pairIndx]==null) continue;

				if (s > worstValue)
				{
					worstPair = sPairs[pairIndx];
					worstValue = s;
				}
			}

			uData.Pair = worstPair;
			uData.Value = Math.Round((decimal) ((float) worstValue / 10.0F / div) , 1);
			uData.Limit = Math.Round((decimal) ((float) limit / 10.0F / div) , 1);
			// With no limit the margin is not assigned and keeps any earlier value.
			if (uData.Limit != 0)
				uData.Margin = Math.Round((uData.Limit - uData.Value),1);
			if (Utilities.bIsFeet)
				unit = "pF/ft.";
			else
				unit = "pF/m.";
		}

		/// <summary>
		/// This is called to extract Capacitance test data from an LRS stream.
		/// </summary>
		/// <param name="testData"></param>
		/// <param name="Index"></param>
		/// <returns></returns>
		public int parse (byte[] testData, int Index)
		{
			byte[]	swap = new byte[sizeof(int)];

			//	Swap the Capacitance test result data bytes (CAP_RESULT DATA)
			for (int i = 0; i < MAX_PAIRS; i++)
			{
				// Each field passes through a Utilities swap helper into swap before BitConverter
				// reads it. Four ints, the limit and two shorts advance Index by 24 bytes in
				// total.
				Utilities.swapWords(swap, testData, Index);
				value[i] = System.BitConverter.ToInt32(swap, 0);
				Index += sizeof (int);
			}

			//	Swap the limit bytes
			Utilities.swapWords(swap, testData, Index);
			limit = System.BitConverter.ToInt32(swap, 0);
			Index += sizeof(int);

			//	Swap the pass bytes
			Utilities.swapBytes(swap, testData, Index);
			pass = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the marginal bytes
			Utilities.swapBytes(swap, testData, Index);
			marginal = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			return Index;
		}	// End of parse()

		public void FillRowData(ref DataRow row, int TestID)
		{
			//	Initialize the values in the row to what we got in
			row["ParentID"] = TestID;
			row["Value1"] = value[0];
			row["Value2"] = value[1];
			row["Value3"] = value[2];
			row["Value4"] = value[3];
			row["Limit"] = limit;
			row["Pass"] = (short) pass;
			row["Marginal"] = (short) marginal;
		}

		public void ParseTestData(DataRow row)
		{
			for (int i = 0; i < MAX_PAIRS; i++)
					value[i] = (int) row[i+2];

			limit = (int) row["Limit"];

			// The row stores these as short, so they are unboxed as short first; unboxing straight
			// to ushort would throw InvalidCastException.
			pass = (ushort) (short) row["Pass"];
			marginal = (ushort) (short) row["Marginal"];
		}

		public ArrayList getBriefReport()
		{
			ArrayList ret = new ArrayList(sizeof(int) * 2);

			ret.Add(Utilities.formatTestName(TestType));

			if (limit == 0)
				ret.Add(MainForm.TS.sNA);
			else
				ret.Add(GetResult);

			ret.Add (uData.Value.ToString("0.0") + ' ' + unit);
			ret.Add(String.Empty);
			ret.Add(uData.Pair);

			if (limit != 0)
			{
				ret.Add(uData.Limit.ToString("0.0") + ' ' + unit);
				ret.Add(uData.Margin.ToString("0.0") + ' ' + unit);
			}

			return ret;
		}

		public ArrayList getResults()
		{
			ArrayList ret = new ArrayList();
			ret.Add(Utilities.formatTestName(TestType));
			string[][] tmp = getPairDataStrings();
			// Adds one entry per valid pair: the formatted value followed by the current unit.
			foreach (string[] ss in tmp)
				ret.Add(ss[1] + ' ' + unit);

			if (limit==0)
			{
				ret.Add(" ");
				ret.Add(MainForm.TS.sNA);
			}
			else
			{
				ret.Add("< " + sLimit() + ' ' + unit);
				ret.Add(GetResult);
			}
			return ret;
		}
	}
}
