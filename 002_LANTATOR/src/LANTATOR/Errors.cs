namespace LANTATOR
{
    public class Errors
    {
        /// <summary>
        /// Keys for error text, not the text shown to the user.
        /// </summary>
        public	const string	NoConnection		= "NoConnection";
		public	const string	SerialPortError		= "SerialPortError";
	}//end class Errors
}//end namespace LANTATOR
