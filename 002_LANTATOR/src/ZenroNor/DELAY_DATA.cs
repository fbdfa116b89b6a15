using System.IO;

namespace ZenroNor
{
	/// <summary>
	/// Record: 4 delays, 4 skews, the maximum skew and the pass word, each 2 bytes big-endian, read
	/// in this order.
	/// </summary>
	struct DELAY_DATA
	{
		public short[] nDelay;	// array of delays for each wirepair
		public short[] nSkew;	// array of skews(nDelay - minDelay) for each wirepair
		public short nMaxSkew;	// max skew between wirepairs

		public ushort nPass;	// Acr不合格項目有無判斷用

		public int Read(BinaryReader br)
		{
			int err = 0;
			// An array is allocated only when missing; one already present is filled in place and
			// must hold at least 4.
			if ( nDelay == null )
				nDelay = new short[4];
			for ( int i=0; i < 4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nDelay[i]))!=0 )
					return err;
			}
			if ( nSkew == null )
				nSkew = new short[4];
			for ( int i=0; i < 4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nSkew[i]))!=0 )
					return err;
			}
			if ( (err=MyConvertor.Read(br, ref nMaxSkew))!=0 )
				return err;

			if ( (err=MyConvertor.Read(br, ref nPass))!=0 )
				return err;

			return err;
		}
	}
}
