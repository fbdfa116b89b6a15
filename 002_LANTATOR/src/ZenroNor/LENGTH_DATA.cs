using System.IO;

namespace ZenroNor
{
	/// <summary>
	/// Record: 4 lengths, 2 bytes each, then the pass word; the same layout as RESIST_DATA.
	/// </summary>
	struct LENGTH_DATA	// length_data
	{
		public short[] nLength; // array of length for each wirepair
		public ushort nPass;	// Acr불합격항목 유무 판단용

		public int Read(BinaryReader br)
		{
			int err = 0;
			if ( nLength == null )
				nLength = new short[4];
			for ( int i=0; i<4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nLength[i]))!=0 )
					return err;
			}

			if ( (err=MyConvertor.ReadUInt16(br, ref nPass))!=0 )
				return err;

			return err;
		}
	}
}
