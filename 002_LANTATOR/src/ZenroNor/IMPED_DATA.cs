using System.IO;

namespace ZenroNor
{
	/// <summary>
	/// Record: 4 impedances, then the pass word, 10 bytes in all.
	/// </summary>
	struct IMPED_DATA
	{
		public short[] nImped;	// array of impedances for each wirepair

		public ushort nPass;	// Acr불합격항목 유무 판단용

		public int Read(BinaryReader br)
		{
			int err = 0;
			if ( nImped == null )
				nImped = new short[4];
			for ( int i=0; i < 4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nImped[i]))!=0 )
					return err;
			}

			if ( (err=MyConvertor.ReadUInt16(br, ref nPass))!=0 )
				return err;

			return err;
		}
	}
}
