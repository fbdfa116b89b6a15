/*
 * Reads a wiremap result as 29 big-endian ushorts in fixed order: nine map entries, the shield
 * value, nine near-end pin values, nine far-end pin values, then nPass. Any failed read returns
 * its code at once. Arrays are allocated when null and refilled in place afterwards.
 */
using System.IO;

namespace ZenroNor
{
	struct WIREMAP_DATA
	{
		public ushort[] map;
		public ushort nShield;
		public ushort[] nNE;	// wiremap near end adapter pin values;
		public ushort[] nFE;	// wiremap far end adapter pin values;
		public ushort nPass;	// wiremap pass value
		public int Read(BinaryReader br)
		{
			int	err=0;

			if ( map == null )
				map = new ushort[9];
			for ( int i=0; i<9; i++ )
			{
				if ( (err=MyConvertor.ReadUInt16(br, ref map[i])) !=0 )
					return err;
			}

			if ((err=MyConvertor.ReadUInt16(br, ref nShield)) != 0)
				return err;

			if ( nNE == null )
				nNE = new ushort[9];
			for ( int i=0; i < 9; i++ )
			{
				if ( (err=MyConvertor.ReadUInt16(br, ref nNE[i]))!=0 )
					return err;
			}

			if ( nFE == null )
				nFE = new ushort[9];
			for ( int i=0; i < 9; i++ )
			{
				if ( (err=MyConvertor.ReadUInt16(br, ref nFE[i]))!=0 )
					return err;
			}

			if ( (err=MyConvertor.ReadUInt16(br, ref nPass))!=0 )
				return err;
			return err;
		}
	};
}
