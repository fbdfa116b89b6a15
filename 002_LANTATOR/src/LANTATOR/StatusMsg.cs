namespace LANTATOR
{
    public class	StatusMsg
    {
		/// <summary>
		/// Key for a status message, not the message itself.
		/// </summary>
		public	const string	VersionFileMismatch	= "VersionFileMismatch";
	}//end class StatusMsg
}//end namespace LANTATOR
