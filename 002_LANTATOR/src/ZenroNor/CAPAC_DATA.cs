using System.IO;

namespace ZenroNor
{
	/// <summary>
	/// Capacitances are 4 bytes each, unlike the other per-pair values: 16 bytes, then the pass
	/// word.
	/// </summary>
	struct CAPAC_DATA	// struct capacitance_data
	{
		public int[] nCapac;	// array of capacitances for each wirepair
		public ushort nPass;	// Acr불합격항목 유무 판단용

		public int Read(BinaryReader br)
		{
			int err = 0;
			if ( nCapac == null )
				nCapac = new int[4];
			for ( int i=0; i < 4; i++ )
			{
				if ( (err=MyConvertor.Read(br, ref nCapac[i]))!=0 )
					return err;
			}
			if ( (err=MyConvertor.ReadUInt16(br, ref nPass))!=0 )
				return err;
			return err;
		}
	}
}
