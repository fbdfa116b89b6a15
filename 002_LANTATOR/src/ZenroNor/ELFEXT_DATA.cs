/*
 * Reads ELFEXT summary results: a 4-field by 12-pair grid of big-endian shorts, then a two-byte
 * nPass.
 */
using System.IO;

namespace ZenroNor
{		
	struct ELFEXT_DATA	// short m_ElfextData[4][12][MAX_ELFEXT_DATA]
	{
		public short[,] SummaryData; // rfsmry_t rfsmry[18][MAX_RFSUMMARY_FIELDS];
		public ushort nPass;	// Acr不合格項目有無判斷用

		public int Read(BinaryReader br)
		{
			return MyConvertor.Read(br, ref SummaryData, ref nPass, (int)MyConvertor.RFSummaryField.MAX_FIELDS, 12);
		}
	}	
}
