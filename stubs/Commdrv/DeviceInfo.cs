// Stand-in for DevInfo.DeviceInfo (the Windows device-manager listing of serial ports): lists the simulated tester's port while LANTATOR_TESTER_DIR names a folder.
using System.Text;
using WCSC.Commdrv;

namespace DevInfo
{
    public static class DeviceInfo
    {
        private const int NoMoreItems = 259;

        /// <summary>
        /// Writes the friendly name of device number index into friendlyName and returns 0, or
        /// returns NoMoreItems after the last one. Only serial ports are known here, so the class
        /// name is not looked at.
        /// </summary>
        public static int EnumerateDevices(uint index, string deviceClass, StringBuilder friendlyName)
        {
            if (index != 0 || SimulatedTester.Folder == null)
                return NoMoreItems;
            friendlyName.Length = 0;
            friendlyName.Append("Gadget Serial (COM" + SimulatedTester.ComNumber + ")");
            return 0;
        }
    }
}
