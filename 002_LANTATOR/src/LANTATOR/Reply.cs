/*
 * Holds text to look for in replies from a connected unit: error and status markers, the handset
 * codes DH and RH, a serial-number tag, and identity strings that tell product families apart.
 */
namespace LANTATOR
{
    public class Reply
    {
        public  const string    Huh                 = "Huh?";
        public  const string	UnitInUSBMode		= "Unit is in USB";
		public	const string	True				= "True";
		public	const string	OK					= "ok";
        public  const string    Upload              = "upload";
		public	const string	NotInGzip			= "not in gzip";
        public	const string	DisplayHandset		= "DH";
        public	const string	RemoteHandset		= "RH";
        public  const string    SerialNumber        = "SN";
        public  const string    CableShark          = "CableShark";
        public  const string    Lantek              = "Ideal Industries";
        public  const string    LantekPro           = "LANTEK PRO";
        public  const string    Catalyst            = "LT8";
	}//end class Reply
}//end namespace LANTATOR
