/*
 * Reads NEXT summary results: a 4-field by 6-pair grid of big-endian shorts, then nPass.
 */
using System.IO;

namespace ZenroNor
{	
	struct NEXT_DATA
	{
		public short[,] SummaryData; // rfsmry_t rfsmry[18][MAX_RFSUMMARY_FIELDS];
		public ushort	nPass;	// Acr불합격항목 유무 판단용
        
		public int Read(BinaryReader br)
		{
			return MyConvertor.Read(br, ref SummaryData, ref nPass, (int)MyConvertor.RFSummaryField.MAX_FIELDS, 6);
		}
	}
}
