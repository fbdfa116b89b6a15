using System.IO;

namespace ZenroNor
{
	// length 와 동일 
	struct RESIST_DATA	// loopres_data
	{
		/// <summary>
		/// Record: 4 loop resistances, 2 bytes each, then the pass word, the same layout as
		/// LENGTH_DATA.
		/// </summary>
		public short[] nResist;	// array of loop resistances for each wirepair
		public ushort nPass;	// Acr불합격항목 유무 판단용

		public int Read(BinaryReader br)
		{
			int err =0;
			if ( nResist == null )
				nResist = new short[4];
			for ( int i=0; i<4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nResist[i]))!=0 )
					return err;
			}
			
			if ( (err=MyConvertor.ReadUInt16(br, ref nPass))!=0 )
				return err;
			
			return err;
		}
	}
}
