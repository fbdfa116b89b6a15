using System.IO;

namespace ZenroNor
{		
	/// <summary>
	/// 3 fields by 4 pairs, then the pass word.
	/// </summary>
	struct ACR_DATA	// int	m_AcrData[3][4] 
	{
		public short[,] SummaryData;// rfsmry_t rfsmry[3][MAX_RFSUMMARY_FIELDS];
		public ushort nPass;	// Acr불합격항목 유무 판단용
		
		public int Read(BinaryReader br)
		{
			return MyConvertor.Read(br, ref SummaryData, ref nPass, 3, 4);
		}
	}
}
