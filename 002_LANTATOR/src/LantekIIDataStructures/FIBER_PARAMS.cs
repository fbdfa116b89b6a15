/*
 * Holds length and attenuation results for two slots, fills them from a ZenroNor.TestSummary and
 * writes them to a BinaryWriter through ZenroNor.MyConvertor. Each Write writes the two arrays,
 * then nPass, then marginal. It stops at the first nonzero return code and returns it; 0 means
 * everything was written.
 */
using System.IO;


namespace LantekIIDataStructures
{
	#region: Class FIBER_DATA
	struct FIBER_LENGTH_DATA
	{
		#region: state / private data
		int[] Length;
		int[] Limit;
        ushort nPass;
        ushort marginal;
		#endregion
		#region public methods
		public int Write(BinaryWriter bw)
		{
			int ret;
			if( (ret = ZenroNor.MyConvertor.Write(bw,ref Length,2)) != 0)
				return ret;
			else if( (ret = ZenroNor.MyConvertor.Write(bw,ref Limit,2)) != 0)
				return ret;
			else if( (ret = ZenroNor.MyConvertor.Write(bw,nPass)) != 0)
				return ret;
			else if( (ret = ZenroNor.MyConvertor.Write(bw,marginal)) != 0)
				return ret;
			else 
				return ret;
		}
		/// <summary>
		/// Set all the private member data based on TestSummary
		/// </summary>
		/// <param name="Summary">Reference to the TestSummary</param>
		public void Set(ref ZenroNor.TestSummary Summary)
		{
			// A default struct has null arrays, so they are created here on first use.
			if(Length == null)
				Length = new int[2];
			if(Limit == null)
				Limit = new int[2];

			nPass = 0;
			// Both slots take the same length, scaled by 10, and the same limit; for example,
			// nLength[0] of 25 gives 250 in each. A nonzero pass flag sets bits 0 and 1, making
			// nPass 3.
			for(int i=0;i<2;i++)
			{
				Length[i] = Summary.ResultLength.nLength[0]*10;
				Limit[i] = Summary.CableInfo.nLengthMax;
                if (Summary.ResultLength.nPass != 0)
                    nPass |=(ushort) (1 << i);
			}
			marginal = 0;
		}
		#endregion
	}
	#endregion

	#region: Class FIBER_ATTEN_DATA
	struct FIBER_ATTEN_DATA
	{
		#region: state / private data
		short[] dB;
		short[] Limit;
		ushort nPass;
		ushort marginal;
		#endregion
		#region public methods
		public int Write(BinaryWriter bw)
		{
			int ret;
			if( (ret = ZenroNor.MyConvertor.Write(bw,ref dB,2)) != 0)
				return ret;
			else if( (ret = ZenroNor.MyConvertor.Write(bw,ref Limit,2)) != 0)
				return ret;
			else if( (ret = ZenroNor.MyConvertor.Write(bw,nPass)) != 0)
				return ret;
			else if( (ret = ZenroNor.MyConvertor.Write(bw,marginal)) != 0)
				return ret;
			else 
				return ret;
		}
		/// <summary>
		/// Set all the private member data based on TestSummary
		/// </summary>
		/// <param name="Summary">Reference to the TestSummary</param>
		/// <param name="nefe">nefe of cable 0 - first efe, 1 - second</param>
		public void Set(ref ZenroNor.TestSummary Summary,int nefe)
		{
			// The arrays are created on first use, as in FIBER_LENGTH_DATA.
			if(dB == null)
				dB = new short[2];
			if(Limit == null)
				Limit = new short[2];
			// Only slot 0 is filled: dB comes from row 0 and the limit from row 3 of column nefe.
			dB[0] = Summary.ResultAtten.SummaryData[0,nefe];
			Limit[0] = Summary.ResultAtten.SummaryData[3,nefe];
			marginal = 0;
            // Takes bit nefe of the summary's pass mask and shifts it down to 0 or 1. With a mask
            // of 2, nefe 1 gives 1 and nefe 0 gives 0.
            nPass = (ushort)((Summary.ResultAtten.nPass & (1 << nefe)) >> nefe);
		}
		#endregion
	}
	#endregion
}
