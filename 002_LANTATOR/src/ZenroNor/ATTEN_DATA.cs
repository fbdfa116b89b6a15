using System.IO;

namespace ZenroNor
{		
	/// <summary>
	/// A 4-field summary for each of 4 pairs, then the pass word.
	/// </summary>
	struct ATTEN_DATA	// BAND_DATA m_AttenData[4]
	{
		public short[,] SummaryData;//rfsmry_t rfsmry[MAX_RFSUMMARY_FIELDS][MAX_ATTEN_DATA];
		public ushort nPass;	// Acr불합격항목 유무 판단용
		
		public int Read(BinaryReader br)
		{
			return MyConvertor.Read(br, ref SummaryData, ref nPass, (int)MyConvertor.RFSummaryField.MAX_FIELDS, 4);
		}
	}
}
