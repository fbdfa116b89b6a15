namespace LANTATOR
{
    public class Constant
    {
        /// <summary>
        /// Millisecond values used for timers and delays.
        /// </summary>
        public const int QtrSecond = 250;                /*!< Equates to quarter second */
        public const int HalfSecond = 500;               /*!< Equates to half second */
        public const int OneSecond = 1000;               /*!< Equates to one second */
        /// <summary>
        /// These two counts are in seconds, not milliseconds.
        /// </summary>
        public const int SecondsWaitingForReboot = 60;   /*!< Seconds to wait for handset to reboot */
        public const int WaitForUSBFileTransfer = 39;    /*!< Seconds to wait for USB file transfer */
        public const int FiveCharacters = 5;             /*!< Equates to five characters */
        /// <summary>
        /// Sizes in bytes: 64 KiB and 256 KiB.
        /// </summary>
        public const int SixtyFourK = 65536 ;            /*!< Equates to 64Kbytes */
        public const int TwoFiftySixK = 262144;          /*!< Equates to 256Kbytes */
        public const int ProgressTaskInterval = 1000;    /*!< Interval to update progress bar */
        public const int ProgressUpdateInterval = 4;     /*!< The interval to increment progress bar */
        public const int USBProgressStep = 6;            /*!< Number of steps to increment progress bar for USB mode */
        public const int SerialProgressStep = 2;         /*!< Number of steps to increment progress bar for serial mode */
        /// <summary>
        /// Upgrades are refused when the handset battery reading is below this; the scale is
        /// whatever the handset reports for battery voltage.
        /// </summary>
        public const int UpgradeBatteryThreshold = 3000; /*!< Minimum voltage level to allow software upgrade */
    }
}
