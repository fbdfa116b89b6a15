using System;

namespace LANTATOR
{
	/// <summary>
	/// CABLE_INFO contains the structure definitions for the cable standards file. These structures
	/// define parameters for the various Lan tests: Wiremap, Length, Attenuation, NEXT, PS NEXT,
	/// TCL/ELTCTL, Rtn Loss, ACR, Propagation, Impedance, DC Resistance, and Capacitance. It also
	/// defines general parameters such as cable type, insulation type, and limits for specifying
	/// autotest parameters.
	/// </summary>
	public class CABLE_INFO
	{
		//***************************************************
		// Constants
		//
		const int MAX_STRING_LEN	= 32;	// The maximum string length in this structure
		/// <summary>
		/// Each of the four pair slots below (pairSpec, propRate) is sized from MAX_PAIRS, not this
		/// constant.
		/// </summary>
		const int SPEC_PAIRS		= 4;	// number of pairs in spec
		const int MAX_PAIRS			= 4;	// Max number of pairs
		/// <summary>
		/// Every curve array holds this many 16-bit points, and parse reads exactly this many for
		/// each curve.
		/// </summary>
		const int CURVE_POINTS		= 18;	// Number of points describing the SS curve
		//
		// Constants
		//***************************************************
		uint baseCableType;		// numeric value describing 'base' cable type
		uint cableType;			// numeric value describing cable type, ex: BICC517S UTP CAT5E, cable type: #571
		uint adapterNE;			// numeric value identifying adapter configuration
		uint adapterFE;			// numeric value identifying adapter configuration

		string cableName;		// Cable name (32 item string)

		public string CableName
		{
			get { return cableName; }
		}

//*******
//
// Test settings
//

		short ACRLimit;			// 0.1dB
		ushort ACRMethod;		// (1=WorstCase, 2=WorstPair)
		short[] ACRCurve = new short[CURVE_POINTS];

		short[] attenCurve = new short[CURVE_POINTS];
		int attenLength;			// 1 meter
		ushort attenMethod;		// (1=WorstCase, 2=WorstPair)
		short attenMin;			// 1 dB - minumum acceptable attenuation

		uint autoTestVec;		// test selection bit vector

		short capMax;			// 1pF/m - maximum capacitance Balanced Cat 5 only


		short delayLimit;		// ns - maximum delay limit
		short skewLimit;		// ns - maximum skew limit

		short ElFextLimit;		// 0.1dB
		ushort ElFextMethod;	// 1=WorstCase, 2=WorstPair
		short[] ElFextCurve = new short[CURVE_POINTS];

		short NEXTLimit;		// 0.1dB
		ushort NEXTMethod;		// 1=WorstCase, 2=WorstPair
		short[] NEXTCurve = new short[CURVE_POINTS];

		short impedanceMax;		// ohms, maximum allowable impedance
		short impedanceMin;		// ohms, minimum allowable impedance

		uint info;				// Miscellaneous info

		short lengthMax;		// 1 meter, or 3.28 feet - user selected
		short lengthMin;		// 1 meter, or 3.28 feet - user selected
		short loopResMax;		// 0.1 ohms
		uint marginalAllowed;	// marginal bits allowed
		ushort moduleCode;		// Network Module type code
		byte[] pairSpec	= new byte[MAX_PAIRS];	// Pairs spec for crossover, etc.
		//
		// Pairs can be specified in any order, but each value in the array indicates a 
		// particular pair of wires:
		// 0 = 4-5
		// 1 = 3-6
		// 2 = 1-2
		// 3 = 7-8
		//

		ushort pairs;			// number of pairs being tested - UI parameter

		ushort pins;			// NW Module connector size pins - 8 for RJ45, 6 for RJ11

		//*******
		//
		// Wiremap
		//
		
		// I've exposed this structure only for the benefit of Wiremap info - ugh...
		public ushort Pairs
		{ 
			get { return pairs; }
			set { pairs = value; }
		}

		// Public access to the pairSpec is for the benefit of the PrintTester
		public byte[] PairSpec
		{
			get { return pairSpec; }
		}

		// Public access to the propRate is for the benefit of the PrintTester
		public short[] PropRate
		{
			get { return propRate; }
		}

		// Make the nominal velocity of propagation more easily accessible...
		public short NVP
		{
			// Returns the smallest non-zero pair rate, or 100 when every entry is zero. For
			// example, {0, 66, 69, 0} gives 66.
			get
			{
				short ret = 100; // Specs should have an entry like 66% in them...
				foreach (short s in propRate)
				{
					if ((s != 0) && (s < ret))
						ret = s;
				}
				return ret;
			}
		}

		short[] propRate = new short[MAX_PAIRS]; // NVP for the pair

		short rtnLossLimit;		// 0.1dB
		short[] RLCurve = new short[CURVE_POINTS];
		ushort RLMethod;		// 1=WorstCase, 2=WorstPair

		short scanBandwidth;	// 1MHz

		short startFreq;		// 1MHz
		// Expose these for the benefit of the Wiremap info...
		public float StartFreq
		{
			get { return (float) startFreq; }
			// A fractional value is truncated when it is stored as a short, so 62.5 comes back as
			// 62.
			set {  startFreq = (short) value; }
		}

		short stopFreq;			// 1MHz

		public float StopFreq
		{
			get { return (float) stopFreq; }
			set { stopFreq = (short) value; }
		}

		short gradeStartFreq;	// 1MHz
		short gradeStopFreq;	// 1MHz
		string testStandard;	// Test Standard (9 item string)

		public string TestStandard
		{
			get { return testStandard; }
		}
		//
		// Test settings
		//---

		/// <summary>
		/// This is called to extract Cable Info from an LRS stream.
		/// </summary>
		/// <param name="testData"></param>
		/// <param name="Index"></param>
		/// <returns></returns>
		public int parse (byte[] testData, int Index)
		{
			// One scratch buffer is reused for every field. Two-byte reads use only its first two
			// bytes.
			byte[]	swap = new byte[sizeof(int)];

			// Swap the base cable type
			Utilities.swapWords(swap, testData, Index);
			// The 4-byte fields go through swapWords and the 2-byte fields through swapBytes, so
			// the bytes are rearranged into the order BitConverter expects before conversion.
			baseCableType = System.BitConverter.ToUInt32(swap, 0);
			Index += sizeof(int);

			//	Swap the cable type bytes
			Utilities.swapWords(swap, testData, Index);
			cableType = System.BitConverter.ToUInt32(swap, 0);
			Index += sizeof(int);

			//	Swap the adapterX bytes
			Utilities.swapWords(swap, testData, Index);
			adapterNE = System.BitConverter.ToUInt32(swap, 0);
			Index += sizeof(int);

			//	Swap the adapterX bytes
			Utilities.swapWords(swap, testData, Index);
			adapterFE = System.BitConverter.ToUInt32(swap, 0);
			Index += sizeof(int);

			//	Swap the cableName bytes
			for(int i = 0; i < MAX_STRING_LEN; i++, Index++)
				cableName += Convert.ToChar(testData[Index]);

			// The name is cut at the first NUL, so any padding after the terminator is dropped.
			if(cableName.IndexOf('\0') != -1)
				cableName = cableName.Substring(0, cableName.IndexOf('\0'));
			else
				cableName.Insert (MAX_STRING_LEN - 1, "\0");

			//
			//	Curve points
			//
			for (int j = 0; j < CURVE_POINTS; j++)
			{
				Utilities.swapBytes(swap, testData, Index);
				ACRCurve[j] = System.BitConverter.ToInt16(swap, 0);
				Index += sizeof(short);
			}

			//	Swap the ACR limit bytes
			Utilities.swapBytes(swap, testData, Index);
			ACRLimit = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the ACR method bytes
			Utilities.swapBytes(swap, testData, Index);
			ACRMethod = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//
			//	Curve points
			//
			for (int k = 0; k < CURVE_POINTS; k++)
			{
				Utilities.swapBytes(swap, testData, Index);
				attenCurve[k] = System.BitConverter.ToInt16(swap, 0);
				Index += sizeof(short);
			}

			//	Get the attenuation length from the CABLE STANDARD SECTION!!!!
			Utilities.swapWords(swap, testData, Index);
			attenLength = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(int);

			//	Get the attenuation method
			Utilities.swapBytes(swap, testData, Index);
			attenMethod = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//	Get the attenuation min (dB)
			Utilities.swapBytes(swap, testData, Index);
			attenMin = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the autotest vector bytes
			Utilities.swapWords(swap, testData, Index);
			autoTestVec = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(int);

			//	Swap the capacitance max bytes
			Utilities.swapBytes(swap, testData, Index);
			capMax = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the delay limit bytes
			Utilities.swapBytes(swap, testData, Index);
			delayLimit = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the skew limit bytes
			Utilities.swapBytes(swap, testData, Index);
			skewLimit = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the impedance max bytes
			Utilities.swapBytes(swap, testData, Index);
			impedanceMax = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the impedance min bytes
			Utilities.swapBytes(swap, testData, Index);
			impedanceMin = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the length max bytes
			Utilities.swapBytes(swap, testData, Index);
			lengthMax = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the length min bytes
			Utilities.swapBytes(swap, testData, Index);
			lengthMin = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the loop resistance max bytes
			Utilities.swapBytes(swap, testData, Index);
			loopResMax = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the module code bytes (module_mem field)
			Utilities.swapBytes(swap, testData, Index);
			moduleCode = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the pairs bytes
			Utilities.swapBytes(swap, testData, Index);
			pairs = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			// Pair codes are single bytes and are copied without any swapping.
			for (int iter = 0;iter < MAX_PAIRS;iter++)
			{
				pairSpec[iter] = testData[Index];
				Index++;
			}

			//	Swap the pins bytes
			Utilities.swapBytes(swap, testData, Index);
			pins = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//
			//	Propagation rate
			//
			for (int c = 0; c < MAX_PAIRS; c++)
			{
				Utilities.swapBytes(swap, testData, Index);
				propRate[c] = System.BitConverter.ToInt16(swap, 0);
				Index += sizeof(short);
			}

			//
			//	Curve points
			//
			for (int l = 0; l < CURVE_POINTS; l++)
			{
				Utilities.swapBytes(swap, testData, Index);
				RLCurve[l] = System.BitConverter.ToInt16(swap, 0);
				Index += sizeof(short);
			}

			//	Swap the returnLoss limit bytes
			Utilities.swapBytes(swap, testData, Index);
			rtnLossLimit = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the Return Loss method bytes
			Utilities.swapBytes(swap, testData, Index);
			RLMethod = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the scan bandwidth bytes
			Utilities.swapBytes(swap, testData, Index);
			scanBandwidth = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the Start frequency bytes
			Utilities.swapBytes(swap, testData, Index);
			startFreq = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the Stop frequency bytes
			Utilities.swapBytes(swap, testData, Index);
			stopFreq = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the Grade Start frequency bytes
			Utilities.swapBytes(swap, testData, Index);
			gradeStartFreq = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the Grade Stop frequency bytes
			Utilities.swapBytes(swap, testData, Index);
			gradeStopFreq = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//
			//	Curve points
			//
			for (int m = 0; m < CURVE_POINTS; m++)
			{
				Utilities.swapBytes(swap, testData, Index);
				ElFextCurve[m] = System.BitConverter.ToInt16(swap, 0);
				Index += sizeof(short);
			}

			//	Swap the ElFext limit bytes
			Utilities.swapBytes(swap, testData, Index);
			ElFextLimit = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the ElFext method bytes
			Utilities.swapBytes(swap, testData, Index);
			ElFextMethod = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//
			//	Curve points
			//
			for (int n = 0; n < CURVE_POINTS; n++)
			{
				Utilities.swapBytes(swap, testData, Index);
				NEXTCurve[n] = System.BitConverter.ToInt16(swap, 0);
				Index += sizeof(short);
			}

			//	Swap the NEXT limit bytes
			Utilities.swapBytes(swap, testData, Index);
			NEXTLimit = System.BitConverter.ToInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the NEXT method bytes
			Utilities.swapBytes(swap, testData, Index);
			NEXTMethod = System.BitConverter.ToUInt16(swap, 0);
			Index += sizeof(short);

			//	Swap the info bytes
			Utilities.swapBytes(swap, testData, Index);
			info = System.BitConverter.ToUInt32(swap, 0);
			Index += sizeof(int);

			//	Swap the marginalAllowed bytes
			Utilities.swapBytes(swap, testData, Index);
			marginalAllowed = System.BitConverter.ToUInt32(swap, 0);
			Index += sizeof(int);

			//	Swap the testStandard bytes
			for (int temp = 0; temp < MAX_STRING_LEN; temp++, Index++)
				testStandard += Convert.ToChar(testData[Index]);

			if(testStandard.IndexOf('\0') != -1)
				testStandard = testStandard.Substring(0, testStandard.IndexOf('\0'));
			else
				testStandard.Insert (31, "\0");

			// When the second character is a space, the first two characters are dropped. For
			// example, "A CAT6" becomes "CAT6".
			if (testStandard.IndexOf(" ") == 1)
			{
				if (testStandard.Length >= 2)
					testStandard = testStandard.Remove(0, 2);
			}

			return Index;
		}	// End of parse()
	}	// End of CableInfo

}	// End of LANTATOR
