/*
 * Holds one cable definition, meaning the limits, curves and identifiers that a test is graded
 * against, and moves it to and from a binary stream. Write and Read walk the fields in the same
 * fixed order. Each field goes through a MyConvertor helper that stores multi-byte numbers most
 * significant byte first and strings as 32-character blocks. The first non-zero helper code stops
 * the walk and is returned. With one byte per string character the record is 340 bytes.
 * MyConvertor's pass/fail checks and ChangeCablePairSpec read and adjust these fields.
 */
using System.IO;

namespace ZenroNor
{
	/// <summary>
	/// As a value type, copies duplicate the scalars but share the array references, so a Read into
	/// one copy changes the arrays that other copies see.
	/// </summary>
	struct CABLE_INFO
	{
		// 구조체의 멤버수가 짝수가 되어야, interop시 너무 많이 arrange 하지 않는다.
		// base : basic cable type
		// cable: reference cable type
		public uint nBaseCableType;		// cable matches with nCableDef's TEWM value
		public uint nCableType;			// cable matches with TEWM_??? macros
		public uint nAdapterNE;			// AdapterID at near-end
		public uint nAdapterFE;			// AdapterID at far-end

		/// <summary>
		/// Written as exactly 32 characters, cut or zero-padded. Read forces the 32nd character to
		/// '\0', so at most 31 characters survive a round trip.
		/// </summary>
		public string sCableName;		//32
		/// <summary>
		/// Write needs at least 18 entries here and in the other 18-entry curves. Read allocates 18
		/// entries when the array is null.
		/// </summary>
		public short[] nACRCurve;	//18
		public short nACRLimit;			// ACR_3dB_MIN or (ACR_15dB_MIN-simplex or multifrex)
		public ushort nACRMeth;			// ACR_3dB (가로선)
		public short[] nAttenCurve;	//18
		public int   nAttenLength;		// Attenuation/length-meter Or MIN_COAXATTENLEN
		public ushort nAttenMeth;		// Attenuation/100-meter (atten 그래프 표시는 /100, 그렇지 않으면 /MIN_COAXATTENLEN)
		public short nAttenMin;			// Attenuation minimum limit

		public uint nAutoTestVec;		// test items
		public short nCapMax;			// max capacitance
		public short nDelayLimit;		// max delay
		public short nSkewLimit;		// max skew(nDelay - minDelay) ; for 4pairs
		public short nImpedanceMax;		// max impedance in ohms
		public short nImpedanceMin;		// min impedance in ohms
		public short nLengthMax;		// max length
		public short nLengthMin;		// min length
		public short nLoopResMax;		// max loop resistance
		public ushort nModuleCode;		// must match current OTDR module code

		/// <summary>
		/// ChangeCablePairSpec rebuilds this value. It keeps bit 0, sets 0x02, 0x04, 0x08 or 0x10
		/// for each non-zero nPairSpec slot, sets 0x20 for a coax adapter and sets 0x40 for a fiber
		/// adapter.
		/// </summary>
		public ushort nPairs;			// bitflag: 0x01:single/multi 0x02-0x20:useable pairs
		/// <summary>
		/// Stored as 4 raw bytes with no byte swapping; ChangeCablePairSpec may fill its zero
		/// slots.
		/// </summary>
		public byte[] nPairSpec;		// pin pairs/color pairs defined by connectors' type
		public ushort nPins;			// twisted pins: 4/8; CAT3A: 300M+
		/// <summary>
		/// Four entries, each written as a big-endian short.
		/// </summary>
		public short[] nPropRate;		//propagation_rate in pasc for links of 100m or more
		public short[] nRLCurve;		// 18
		public short nRtnLossLimit;		// RL_3dB_MIN/RL/REMOTE(need to divide /100), Impedance(need to multiply*100)
		public ushort nRLMeth;			// ReturnLossStandard/DataType
		public short nScanBandwidth;	// bandwidth in khz at which the cable is tested

        public short nStartFreq;		// start frequency
        /// <summary>
        /// IsCapTestedForPassFail stops grading capacitance once nStopFreq*100 reaches 250000, that
        /// is from nStopFreq 2500 upward.
        /// </summary>
        public short nStopFreq;			// stop frequency
        public short nGradeStartFreq;	// measured start frequency for grading
        public short nGradeStopFreq;	// measured stop frequency for grading

        public short[] nElfextCurve;	// 18
		public short nElfextLimit;
		public short nElfextMeth;

		public short[] nNEXTCurve;		// 18
		public short nNEXTLimit;
		public short nNEXTMeth;

        public uint nInfo;
        public uint marginalAllowed;		// for Cable Tester Upgrade
		/// <summary>
		/// Uses the same 32-character layout as sCableName. IsLengthTestedForPassFail and
		/// IsImpedanceTestedForPassFail search the strings passed to them for standard names.
		/// </summary>
		public string sTestStandard;
		
		/// <summary>
		/// The order here must match Read exactly, because the stream carries no tags or lengths; a
		/// new field has to go in at the same position in both methods.
		/// </summary>
		public int Write(BinaryWriter bw)
		{
			int err = 0;

			// A failure returns at once and leaves the fields already written in the stream;
			// nothing is undone.
			if ((err = MyConvertor.Write(bw, nBaseCableType)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nCableType)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nAdapterNE)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nAdapterFE)) != 0)
				return err;

			// Text longer than 32 characters is cut, and shorter text is followed by zero bytes up
			// to 32.
			if ((err = MyConvertor.Write(bw, sCableName, 32)) != 0)
				return err;

			// Exactly 18 shorts (36 bytes) are written whatever the array length, so the array
			// must hold at least 18 entries.
			if ((err = MyConvertor.Write(bw, ref nACRCurve, 18)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nACRLimit)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nACRMeth)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, ref nAttenCurve, 18)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nAttenLength)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nAttenMeth)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nAttenMin)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nAutoTestVec)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nCapMax)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nDelayLimit)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nSkewLimit)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nImpedanceMax)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nImpedanceMin)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nLengthMax)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nLengthMin)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nLoopResMax)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nModuleCode)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nPairs)) != 0)
				return err;

			// These bytes go out raw, unlike the neighbouring big-endian shorts.
			if ((err = MyConvertor.Write(bw, ref nPairSpec, 4)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nPins)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, ref nPropRate, 4)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, ref nRLCurve, 18)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nRtnLossLimit)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nRLMeth)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nScanBandwidth)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nStartFreq)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nStopFreq)) != 0)
				return err;

            if ((err = MyConvertor.Write(bw, nGradeStartFreq)) != 0)
                return err;

            if ((err = MyConvertor.Write(bw, nGradeStopFreq)) != 0)
                return err;

            if ((err = MyConvertor.Write(bw, ref nElfextCurve, 18)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nElfextLimit)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nElfextMeth)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, ref nNEXTCurve, 18)) != 0)
				return err;

			if ((err = MyConvertor.Write(bw, nNEXTLimit)) != 0)
				return err;
            
			if ((err = MyConvertor.Write(bw, nNEXTMeth)) != 0)
				return err;

            if ((err = MyConvertor.Write(bw, nInfo)) != 0)
                return err;

            if ((err = MyConvertor.Write(bw, marginalAllowed)) != 0)
                return err;

            // The second 32-character string closes the record.
            if ((err = MyConvertor.Write(bw, sTestStandard, 32)) != 0)
				return err;

			// Only reached when every write succeeded, so err is 0.
			return err;
		}
		///////////////////////////////////////////////////////////////////////////////
		public int Read(BinaryReader br)
		{
			// Reads in Write's order. A failure returns immediately, so the fields after it keep
			// their previous values.
			int err = 0;
			if ((err = MyConvertor.Read(br, ref nBaseCableType)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nCableType)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nAdapterNE)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nAdapterFE)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref sCableName, 32)) != 0)
				return err;

			// An existing array is refilled in place rather than replaced, so it must already hold
			// 18 entries.
			if ( nACRCurve == null )
				nACRCurve = new short[18];
			for ( int i=0; i < 18; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nACRCurve[i]))!=0 )
					return err;
			}

			if ((err = MyConvertor.Read(br, ref nACRLimit)) != 0)
				return err;
	
			// Unsigned fields use ReadUInt16 and signed ones use Read(ref short). Both consume 2
			// bytes, so only the interpretation of the top bit differs.
			if ((err = MyConvertor.ReadUInt16(br, ref nACRMeth)) != 0)
				return err;

			if ( nAttenCurve == null )
				nAttenCurve = new short[18] ;
			for ( int i=0; i < 18; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nAttenCurve[i]))!=0 )
					return err;
			}

			if ((err = MyConvertor.Read(br, ref nAttenLength)) != 0)
				return err;
	
			if ((err = MyConvertor.ReadUInt16(br, ref nAttenMeth)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nAttenMin)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nAutoTestVec)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nCapMax)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nDelayLimit)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nSkewLimit)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nImpedanceMax)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nImpedanceMin)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nLengthMax)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nLengthMin)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nLoopResMax)) != 0)
				return err;
	
			if ((err = MyConvertor.ReadUInt16(br, ref nModuleCode)) != 0)
				return err;
            
			if ((err = MyConvertor.ReadUInt16(br, ref nPairs)) != 0)
				return err;

			// Four single bytes are read without swapping, to match the raw bytes that Write
			// emits.
			if ( nPairSpec == null )
				nPairSpec = new byte[4];
			for ( int i=0; i < 4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nPairSpec[i]))!=0 )
					return err;
			}

			if ((err = MyConvertor.ReadUInt16(br, ref nPins)) != 0)
				return err;

			if ( nPropRate == null )
				nPropRate = new short[4];
			for ( int i=0; i < 4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nPropRate[i]))!=0 )
					return err;
			}

			if ( nRLCurve == null )
				nRLCurve = new short[18];
			for ( int i=0; i < 18; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nRLCurve[i]))!=0 )
					return err;
			}

			if ((err = MyConvertor.Read(br, ref nRtnLossLimit)) != 0)
				return err;
	
			if ((err = MyConvertor.ReadUInt16(br, ref nRLMeth)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nScanBandwidth)) != 0)
				return err;

			if ((err = MyConvertor.Read(br, ref nStartFreq)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nStopFreq)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nGradeStartFreq)) != 0)
				return err;
	
			if ((err = MyConvertor.Read(br, ref nGradeStopFreq)) != 0)
				return err;

			if ( nElfextCurve == null )
				nElfextCurve = new short[18] ;
			for ( int i=0; i < 18; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nElfextCurve[i]))!=0 )
					return err;
			}

			if ((err = MyConvertor.Read(br, ref nElfextLimit)) != 0)
				return err;
	
			// nElfextMeth and nNEXTMeth are declared as short, unlike the other method fields, so
			// they are read as signed values.
			if ((err = MyConvertor.Read(br, ref nElfextMeth)) != 0)
				return err;

			if ( nNEXTCurve == null )
				nNEXTCurve = new short[18] ;
			for ( int i=0; i < 18; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nNEXTCurve[i]))!=0 )
					return err;
			}
            
			if ((err = MyConvertor.Read(br, ref nNEXTLimit)) != 0)
				return err;
		
			if ((err = MyConvertor.Read(br, ref nNEXTMeth)) != 0)
				return err;
            
            if ((err = MyConvertor.Read(br, ref nInfo)) != 0)
                return err;

            if ((err = MyConvertor.Read(br, ref marginalAllowed)) != 0)
                return err;

            if ((err = MyConvertor.Read(br, ref sTestStandard, 32)) != 0)
				return err; 
            
			// Reaching here means every field was read, so err is 0.
			return err;
		}
    }
}
