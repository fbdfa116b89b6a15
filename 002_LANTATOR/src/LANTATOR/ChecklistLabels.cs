/*
 * Holds string keys for checklist labels, where each constant's value is the same text as its own
 * member name.
 */
namespace LANTATOR
{
    public class ChecklistLabels
    {
        public	const string	BoxMustBeChecked		= "BoxMustBeChecked";
		public	const string	PowerOnHandset			= "PowerOnHandset";
		public	const string	ConnectUSBCable			= "ConnectUSBCable";
		public	const string	ConnectSerialCable		= "ConnectSerialCable";
		public	const string	LANTEKInUSBMode			= "LANTEKInUSBMode";
    }//end
}//end namespace LANTATOR
