/*
 * Converts between the instrument's binary records and .NET values, and holds the adapter and
 * cable rules the result readers and CABLE_INFO rely on. Each multi-byte number is handled as
 * big-endian: bytes are swapped on read and built most significant first on write. Every reader
 * and writer returns 0 on success, or -1 after showing the exception text in a MessageBox, so
 * callers chain calls and stop at the first non-zero code. The adapter checks classify an
 * AdapterID by fixed ranges, and FindTestType and ChangeCablePairSpec combine them with cable
 * fields.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ZenroNor
{	
    static class MyConvertor
    {
		///////////////////////////////////////////////////////////////////////////////
		// 
		// convert AdapterID type to waveLength 
		// 
		///////////////////////////////////////////////////////////////////////////////
		public static ushort AdapterToWaveLength(UInt32 AdapterID) 
		{
			// Column 0 holds an AdapterID and column 1 holds the wavelength returned for it.
			UInt32[,] Adp2WL = new UInt32[4,2]{{3002,850},		// 850nm(710/752)
											  {3001,1300},		// 1300nm(710)
											  {3003,1310},		// 1310nm(726/946)
											  {3004,1550}};		// 1550nm(726/946)
    		
			// Adp2WL.Length counts all 8 cells, so halving it gives the 4 rows. For example, ID
			// 3003 returns 1310, and an unlisted ID falls through to 0.
			for (int i=0; i<(Adp2WL.Length/2); i++) if (AdapterID==Adp2WL[i,0])	return (ushort)Adp2WL[i,1];
			return 0;
		}
		///////////////////////////////////////////////////////////////////////////////
		// 
		// Impedance is Tested For Fail? 
		// 
		///////////////////////////////////////////////////////////////////////////////
		public static bool IsImpedanceTestedForPassFail(string Standard)
		{
			// The match is case-sensitive and may occur anywhere in Standard, so any name
			// containing "ANSI" turns impedance grading off. Standard must not be null.
			string s="ANSI";
			if(Standard.Contains(s)) return false;
			return true;  
		}       
		///////////////////////////////////////////////////////////////////////////////
		// 
		// Is Capacitance Tested For Pass Fail?
		// 
		///////////////////////////////////////////////////////////////////////////////
		public static bool IsCapTestedForPassFail(ref CABLE_INFO Cable)
		{
			//Check Base Cable Type
			if(Cable.nBaseCableType == Cable.nCableType) return false; 
			//Check Length Test Stardard
			if(!IsLengthTestedForPassFail(Cable.sTestStandard, Cable.sCableName)) return false;
			//Check Freq Range;
			if(Cable.nStopFreq*100 >= 250000) return false;
			// Reached only when the cable type differs from its base type, length is graded, and
			// nStopFreq*100 stays below 250000.
			return true;
		}    
		///////////////////////////////////////////////////////////////////////////////
		// 
		// Is length Tested For Fail 
		// 
		///////////////////////////////////////////////////////////////////////////////
		public static bool IsLengthTestedForPassFail(string Standard, string Name)
		{
			// The search is case-sensitive, which is why both "ISO" and "iso" are listed; other
			// spellings would not match.
			string [] s = {"ISO","iso","EN50","ANSI"};
			string CompareStrings="Industrial";
			for(int i=0;i<s.Length;i++)if (Standard.Contains(s[i])) return false;
			// A cable name containing "Industrial" turns length grading off whatever the standard.
			if (Name.Contains(CompareStrings)) return false;
			return true;
		}      
		/////////////////////////////////////////////////////////////////////////////// 
		// 
		// change cable info pair spec for new adapter box
		// add color code for pair/pinpair(COAX)/pinpair(FIBER)
		// 
		///////////////////////////////////////////////////////////////////////////////
		static public void ChangeCablePairSpec(UInt32 AdapterID, ref CABLE_INFO CableInfo) 
		{
			// Candidate pair spec values, tried in this order when an empty nPairSpec slot is
			// filled below.
			byte[] ADRPair =  new byte[4]{0x78, 0x36, 0x54, 0x12};// 12 34 56 78
    		
			// 37999	: used as pair		0
			// 38000~   : used as pin-pair  1,3,5,7
			// 40000	: used as pin-pair	1,3,5,7

			// remove pair(0) or pin-pair(1) bit
			CableInfo.nPairs &= 0x0001; // just to confirm

			// add pair(0) or pin-pair(1) bit
			if (IsFiberAdapter(AdapterID) == 1) 	CableInfo.nPairs |= 0x40;
			// Bit 0 survives the mask above. Fiber adds 0x40, coax adds 0x20, and the loop below
			// sets 2<<i for each non-zero slot i. nPairSpec must hold at least 4 entries.
			if (IsCoaxAdapter(AdapterID) == 1) 		CableInfo.nPairs |= 0x20;
    				
			// add pair spec
			for(int i=0; i<4; i++) if (CableInfo.nPairSpec[i] != 0) CableInfo.nPairs |= (ushort)(2<<i);
    		
			// remove mixed pair spec (disappearred after cable add in 2.0.1.21)
			if ( (CableInfo.nBaseCableType != CableInfo.nCableType) 
				&& IsFiberAdapter(AdapterID) != 1
				&& IsCoaxAdapter (AdapterID) != 1)
			{
				// Runs only for derived cable types on copper adapters. Each zero slot takes the
				// first ADRPair value not already in nPairSpec: {0x12,0,0x54,0} becomes
				// {0x12,0x78,0x54,0x36}. The nPairs bits were set earlier, so slots filled here
				// add no bits.
				for(int i=0 ; i < 4; i++)	// nPairSpec[ 0 ]
				{
					if(CableInfo.nPairSpec[i] == 0)
					{
						for(int j=0; j<4; j++)	// ADRPair[ 0 ]
						{
							// noMatch becomes true when ADRPair[j] is already present, so false
							// means the candidate is free.
							bool noMatch = false;
							for(int k=0; k<4; k++)
							{
									if ( ADRPair[j] == CableInfo.nPairSpec[ k ] )
									{
										noMatch = true;
										break;
									}
							}
    			
							if ( noMatch == false )
							{
									CableInfo.nPairSpec[i]	= ADRPair[j];
									break;
							}
						}
					}
				}
			}
		}
        /// <summary>
        /// Only AdapterID 4000 counts as coax, because the two bounds are equal.
        /// </summary>
        public static int IsCoaxAdapter(UInt32 AdapterID)
        {
            int res = 0;
            if (AdapterID >= 4000 && AdapterID <= 4000) res = 1;
            return res;
        }
        /// <summary>
        /// IDs 3000 through 3998 count as fiber. This leaves 3999 (TraceTek) and 4000 (coax)
        /// outside, so an ID matches at most one of these four checks.
        /// </summary>
        public static int IsFiberAdapter(UInt32 AdapterID)
        {
            int res = 0;
            if (AdapterID >= 3000 && AdapterID <= 3998) res = 1;
            return res;
        }
        /// <summary>
        /// Only AdapterID 6008 counts as POE.
        /// </summary>
        public static int IsPOEAdapter(UInt32 AdapterID)
        {
            int		res=0;
            if (AdapterID >= 6008 && AdapterID <= 6008) res=1;
            return res;
        }
		/// <summary>
		/// Only AdapterID 3999 counts as TraceTek.
		/// </summary>
		public static int IsTraceTekAdapter(UInt32 AdapterID)
		{
			int		res=0;
			if( AdapterID >= 3999 && AdapterID <= 3999 ) res=1;
			return res;
		}
		/// <summary>
		/// Names the fields of each summary grid row. MAX_FIELDS equals 4 and sizes the first grid
		/// dimension.
		/// </summary>
		public enum RFSummaryField { ndB, nLimit, nFreq, worstCasedB, MAX_FIELDS};
		///////////////////////////////////////////////////////////////////////////////
		public static UInt32 FindTestType(UInt32 AdapterID, UInt32 TestVector, string CableName)
		{
			// Column 1 holds the test type for each adapter kind. Column 0 is overwritten just
			// below with the 1 or 0 returned by the matching check.
			UInt32[,] TestTypes = new UInt32[4, 2] { 
												{0, 2}, 
												{0, 8}, 
												{0, 4}, 
												{0, 256}, 
			};

			TestTypes[0, 0] = (UInt32)IsCoaxAdapter(AdapterID);
			TestTypes[1, 0] = (UInt32)IsFiberAdapter(AdapterID);
			TestTypes[2, 0] = (UInt32)IsPOEAdapter(AdapterID);
			TestTypes[3, 0] = (UInt32)IsTraceTekAdapter(AdapterID);
    		
			// Macro2Gui refers to the same array, not a copy.
			UInt32[,] Macro2Gui = TestTypes;
    		
			UInt32 TestType = 1;

			// Bit 0x8000 of TestVector bypasses the table. The result is 64, or 128 for coax, or
			// 256 for TraceTek.
			if ((TestVector & 0x8000) != 0)
			{
				TestType = 64;
				if (IsCoaxAdapter(AdapterID) == 1) TestType = 128;
				if (IsTraceTekAdapter(AdapterID) == 1) TestType = 256;
				return TestType;
			}
			else
			{
				// The adapter ranges do not overlap, so at most one row matches; when none
				// matches, the default of 1 stays.
				for (int i=0; i < (Macro2Gui.Length/2); i++) if (Macro2Gui[i,0] == (uint)1) TestType = Macro2Gui[i,1];
			
				// "Single Fiber" is checked last, so it wins when both strings appear. For
				// example, AdapterID 3002 with TestVector 0 gives 8, and then 2048 for such a
				// name.
				if(TestType == 8)
				{
    				if(CableName.Contains("Loopback"))     TestType = 1024;
    				if(CableName.Contains("Single Fiber")) TestType = 2048;
				}
				return TestType;
			}    
		}
		///////////////////////////////////////////////////////////////////////////////
		public static int FreqKhzToIndex(int FreqKhz)
		{
			// Each row describes a band as step kHz, start kHz and first index. Row
			// {250,31000,200} starts at 31000 kHz with 250 kHz steps from index 200, and
			// (31000-1000)/150 = 200 shows that the bands join up.
			int[,] IdxByKhz = new int[4, 3]{
										{150, 1000, 0}, 
										{250,31000, 200}, 
										{500,100000, 476}, 
										{1000,250000, 776}};
    		
			int i;
			// The loop stops at the first band starting above FreqKhz and then steps back one
			// band, so FreqKhz must be at least 1000. From 250000 upward the last band is used.
			for (i=0;i<4;i++) if (FreqKhz<IdxByKhz[i,1]) break;
			i--;
			// Subtracting half a step rounds to the nearest point. For example, 50000 kHz gives
			// (50000-30875)/250 = 76, plus 200, which is 276.
			return (FreqKhz-(IdxByKhz[i,1]-IdxByKhz[i,0]/2))/IdxByKhz[i,0]+IdxByKhz[i,2];
		}

		/// <summary>
		/// Data is zeroed first, so a failed read leaves 0 and returns -1.
		/// </summary>
		public static int Read(BinaryReader br, ref byte Data)
		{
			Data = 0;
			try
			{
				Data = br.ReadByte();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Writes size zero bytes one at a time; a size of zero or less writes nothing.
		/// </summary>
		public static int PADData(BinaryWriter bw, int size)
		{
			int i = 0;
			while ( i < size )
			{
				try
				{
					bw.Write(new byte());
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message);
					return -1;
				}
				i++;
			}
			return 0;
		}
           
		/// <summary>
		/// Writes at most len characters, then pads with zero bytes. For example, "ABC" with len 32
		/// gives 3 characters and 29 zero bytes. The characters pass through the writer's encoding.
		/// </summary>
		public static int Write(BinaryWriter bw, string data, int len)
		{
			char[] cArray = data.ToCharArray();
			int count = cArray.Length;
			if (count > len) count = len;
			try
			{
				bw.Write(cArray, 0, count);
				return PADData(bw, len - count);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
		}

		/// <summary>
		/// The cast keeps the same 16 bits, so the value goes out high byte first.
		/// </summary>
		public static int Write(BinaryWriter bw, ushort Data)
		{
			return Write(bw, (short)Data);
		}

		/// <summary>
		/// Writes the first size bytes exactly as they are.
		/// </summary>
		public static int Write(BinaryWriter bw, ref byte[] Data, int size)
		{
			try
			{
				bw.Write(Data, 0, size);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The last index varies fastest: every index of pair 0 of nefe 0 is written first, then
		/// pair 1, and so on.
		/// </summary>
		public static int Write(BinaryWriter bw, ref short[,,] Data, int maxnefe, int maxpair, int maxindex)
		{
			int err = 0;
			for (int nefe = 0; nefe < maxnefe; nefe++)
			{
				for (int pair = 0; pair < maxpair; pair++)
				{
					for (int index = 0; index < maxindex; index++)
					{
						if ((err = Write(bw, Data[nefe, pair, index])) != 0)
							return err;
					}
				}
			}
			return err;
		}

		/// <summary>
		/// With WriteAllData the grid goes out field by field, in the order Read(short[,])
		/// consumes. Otherwise only the row at index maxfield is written.
		/// </summary>
		public static int Write(BinaryWriter bw, ref ushort[,] Data, int maxfield, int maxpairs, bool WriteAllData)
		{
			int err = 0;
			if (WriteAllData)
			{
				for (int index = 0; index < maxfield; index++)
				{
					for (int pair = 0; pair < maxpairs; pair++)
					{
						if ((err = Write(bw, Data[index, pair])) != 0)
							return err;
					}
				}
			}
			else
			{
				for (int pair=0; pair<maxpairs; pair++)
				{
					if ((err = Write(bw, Data[maxfield, pair])) != 0)
						break;
				}
			}
			return err;
		}

		/// <summary>
		/// Uses the same layout as the ushort[,] overload above.
		/// </summary>
		public static int Write(BinaryWriter bw, ref short[,] Data, int maxfield, int maxpairs, bool WriteAllData)
		{
			int err = 0;
			if (WriteAllData)
			{
				for (int index = 0; index < maxfield; index++)
				{
					for (int pair = 0; pair < maxpairs; pair++)
					{
						if ((err = Write(bw, Data[index, pair])) != 0)
							return err;
					}
				}
			}
			else
			{
				for (int pair=0; pair<maxpairs; pair++)
				{
					if ((err = Write(bw, Data[maxfield, pair])) != 0)
						break;
				}
			}
			return err;
		}

		/// <summary>
		/// Writes size elements in order and stops at the first failure.
		/// </summary>
		public static int Write(BinaryWriter bw, ref int[] Data, int size)
		{
			int err = 0;
			for (int i = 0; i < size; i++)
			{
				if ((err = Write(bw, Data[i])) != 0)
					break;
			}
			return err;
		}

		public static int Write(BinaryWriter bw, ref ushort[] Data, int size)
		{
			int err = 0;
			for (int i = 0; i < size; i++)
			{
				if ((err = Write(bw, Data[i])) != 0)
					break;
			}
			return err;
		}

		public static int Write(BinaryWriter bw, ref short[] Data, int size)
		{
			int err = 0;
			for (int i = 0; i < size; i++)
			{
				if ((err = Write(bw, Data[i])) != 0)
					break;
			}
			return err;
		}

		public static int Write(BinaryWriter bw, short Data)
		{
			// The high byte comes first, so 0x1234 becomes 12 34 and -2 becomes FF FE.
			byte[] rdata = new byte[] { (byte)((Data & 0xff00) >> 8), (byte)(Data & 0xff) };
			try
			{
				bw.Write(rdata, 0, 2);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		public static int Write(BinaryWriter bw, UInt32 Data)
		{
			// The cast keeps all 32 bits, so values above Int32.MaxValue produce the same bytes.
			return Write(bw, (Int32)Data);
		}

		public static int Write(BinaryWriter bw, Int32 Data)
		{
			// The most significant byte comes first, so 0x01020304 becomes 01 02 03 04.
			byte[] rdata = new byte[] { (byte)((Data & 0xff000000) >> 24),  (byte)((Data & 0xff0000) >> 16),	(byte)((Data & 0xff00) >> 8), (byte)(Data & 0xff) };
			try
			{
				bw.Write(rdata, 0, 4);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// ReadBytes returns fewer bytes at end of stream, and reversing two bytes of a shorter
		/// array then throws, so truncated input yields -1. The reversal converts big-endian input
		/// for BitConverter on little-endian hosts.
		/// </summary>
		public static int Read(BinaryReader br, ref ushort Data)
		{
			Data = 0;
			try
			{
				byte[] buf = br.ReadBytes(2);
				Array.Reverse(buf, 0, 2);
				Data = BitConverter.ToUInt16(buf, 0);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		public static int Read(BinaryReader br, ref short Data)
		{
			Data = 0;
			try
			{
				byte[] buf = br.ReadBytes(2);
				Array.Reverse(buf, 0 , 2);
				Data = BitConverter.ToInt16(buf, 0);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Gives the same bytes and result as Read(ref ushort); the readers use both.
		/// </summary>
		public static int ReadUInt16(BinaryReader br, ref ushort Data)
		{
			Data = 0;
			try
			{
				byte[] buf = br.ReadBytes(2);
				Array.Reverse(buf, 0 , 2);
				Data = BitConverter.ToUInt16(buf, 0);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}
        
		/// <summary>
		/// Reads size characters through the reader's encoding and overwrites the last with '\0'.
		/// </summary>
		public static int Read(BinaryReader br, ref string Data, int size)
		{
			try
			{
				char[] cArray = br.ReadChars(size);
				cArray[size - 1] = '\x0';
				Data = new string(cArray);
				Data.Trim();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Four bytes are reversed from big-endian before conversion; short input fails like the
		/// two-byte readers.
		/// </summary>
		public static int Read(BinaryReader br, ref Int32 Data)
		{
			Data = 0;
			try
			{
				byte[] buf = br.ReadBytes(4);
				Array.Reverse(buf, 0, 4);
				Data = BitConverter.ToInt32(buf, 0);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}

		//////////////////////////////////////////////////////////////////////////
		public static int Read(BinaryReader br, ref UInt32 Data)
		{
			Data = 0;
			try
			{
				byte[] buf = br.ReadBytes(4);
				Array.Reverse(buf, 0, 4);
				Data = BitConverter.ToUInt32(buf, 0);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return -1;
			}
			return 0;
		}
		///////////////////////////////////////////////////////////////////////////////
		public static int Read(BinaryReader br, ref short[,] Data, ref ushort nPass, int NoField, int NoPairs)
		{
			// The array is allocated only when null; an existing one is refilled in place. For
			// NEXT, 4 fields by 6 pairs gives 24 shorts (48 bytes) before the 2-byte nPass.
			int err = 0;
			if ( Data == null )
				Data = new short[NoField, NoPairs];

			for (int index = 0; index < NoField; index++)
			{
				for (int pair = 0; pair < NoPairs; pair++)
				{
					if ((err = Read(br, ref Data[index, pair])) != 0)
						return err;
				}
			}
			return ReadUInt16(br, ref nPass);
		}
		///////////////////////////////////////////////////////////////////////////////
    }
}
