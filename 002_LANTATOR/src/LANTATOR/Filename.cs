/*
 * Names readme and version text files, application and OS images with their temporary
 * counterparts, and a version subdirectory.
 */
using System;

namespace LANTATOR
{
    public class Filename
    {
        public	const string	Readme				= "readme.txt";
		public	const string	Version				= "version.txt";
		public	const string	AppImg				= "app.img";
		public	const string	AppTmp				= "app.tmp";
		public	const string	UpdateImg			= "update.img";
		public	const string	SharkOSImg			= "sharkos.img";
		public	const string	SharkOSTmp			= "sharkos.tmp";
		/// <summary>
		/// The backslashes on both sides let this sit between a base path and a file name.
		/// </summary>
		public	const string	DirectoryVersion3	= "\\Version3\\";
    }//end class Filename
}//end namespace LANTATOR
