/*
 * Reads a headroom result: a big-endian short dB value then nPass, stopping at the first read
 * failure.
 */
using System.IO;

namespace ZenroNor
{
	struct HEADROOM_DATA	// struct headroom_data 
	{
		public short ndB;	// received dB
		public ushort nPass;	// Acr不合格項目有無判斷用

		public int Read(BinaryReader br)
		{
			int err = 0;
			if ((err = MyConvertor.Read(br, ref ndB)) != 0)
				return err;
			if ((err = MyConvertor.Read(br, ref nPass)) != 0)
				return err;
			return err;
		}
	}
}
