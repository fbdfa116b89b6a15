/*
 * Converts between the exact text tokens found in test results and the enums declared here, and
 * from those enums to display strings taken from Utilities.TS. Each convert method matches a
 * case-sensitive string and sends any other input, null included, to a fixed fallback, so none of
 * them throws. The matching get method goes the other way, but it mostly returns Utilities.TS text
 * rather than the raw token, so only some pairs give back the original string. The WIREMAP
 * constants are single-bit flags, and getErrMessage expands a combined code into a list of
 * messages.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace LANTATOR
{
    /// <summary>
    /// Static only and holds no state, so its methods can be called from anywhere in any order.
    /// </summary>
    public static class S_Convert
    {
        /// <summary>
        /// Bit flags for a wiremap error code: each constant is a distinct power of two from 1 to
        /// 32768, so one int can carry several at once, and getErrMessage tests each one with a
        /// bitwise AND.
        /// </summary>
        public const int WIREMAP_NEXT_PAGE_ERROR = 1;
        public const int WIREMAP_SHORT_FAILURE = 2;
        public const int WIREMAP_OPEN_FAILURE = 4;
        public const int WIREMAP_OPEN_LEN_FAILURE = 8;
        public const int WIREMAP_CROSSED_PAIR = 16;
        public const int WIREMAP_POLARITY_FAILURE = 32;
        public const int WIREMAP_VCT_FAILED = 64;
        public const int WIREMAP_LENGTH_EXCEEDS_CAPABILITY = 128;
        public const int WIREMAP_LENGTH_EXCEEDS_STANDARD = 256;
        public const int WIREMAP_SHIELD_TEST_FAILED = 512;
        public const int WIREMAP_SHIELD_XFER_FAILED = 1024;
        public const int WIREMAP_SKEW_EXCEEDS_STANDARD = 2048;
        public const int WIREMAP_SKEW_SWAP_INVALID = 4096;
        public const int WIREMAP_INVALID_CROSSOVER_CABLE = 8192;
        public const int WIREMAP_CROSSOVER_CABLE = 16384;
        /// <summary>
        /// This is the highest flag (bit 15); getErrMessage adds nothing for bits above it.
        /// </summary>
        public const int WIREMAP_NO_GIGABIT_LINK = 32768;

        #region Enums

        /// <summary>
        /// Values 0 to 3; convertPerformanceType and getPerformanceTypeString use plain int codes
        /// 4, 8, 16 and 32 instead.
        /// </summary>
        public enum performanceType
        {
            Cable = 0,
            VOIP,
            Web,
            Video
        }

        /// <summary>
        /// Started is 0, so a resultType field left at its default reads as Started. Cancel is also
        /// the fallback for unrecognised text in convertResultType.
        /// </summary>
        public enum resultType
        {
            Started = 0,
            Waiting,
            Pass,
            Fail,
            Invalid,
            Cancel
        }

        /// <summary>
        /// PairNone (0) is what any text other than the four pin pairs maps to.
        /// </summary>
        public enum pairType
        {
            PairNone = 0,
            Pair12,
            Pair36,
            Pair45,
            Pair78
        }

        public enum polarityType
        {
            Positive = 0,
            Negative
        }

        /// <summary>
        /// MaxWireStatusTypes comes after the real states and has its own token in
        /// convertStatusType; getStatusType reaches its string only through the default branch.
        /// </summary>
        public enum statusType
        {
            Term = 0,
            Short,
            Open,
            Fail,
            MaxWireStatusTypes
        }
        public enum shieldType
        {
            Unshielded = 0,
            Shielded
        }
        /// <summary>
        /// Fail is 0 here but 3 in resultType, so the two enums cannot be swapped by value.
        /// </summary>
        public enum shieldResultType
        {
            Fail = 0,
            Pass,
            NA
        }
        public enum linkType
        {
            NoRemote = 0,
            Remote,
            LAN
        }

        /// <summary>
        /// NA is both the last value and the fallback for unrecognised rate text.
        /// </summary>
        public enum rateType
        {
            tenBaseT = 0,
            hundredBaseT,
            thousandBaseT,
            thousandBaseLX,
            thousandBaseSX,
            thousandBaseZX,
            AutoNegotiate,
            NA
        }

        public enum linkStatusType
        {
            Down = 0,
            Up
        }

        public enum duplexType
        {
            Half = 0,
            Full
        }

        public enum MDICrossoverType
        {
            MDI = 0,
            MDIX
        }

        public enum IpConfigType
        {
            Automatic = 0,
            Static
        }

        #endregion Enums

        /// <summary>
        /// Only exact, case-sensitive matches count; anything else, including null, empty text or
        /// the word Cancel, falls to Cancel. Example: "pass" in lower case returns Cancel, not
        /// Pass.
        /// </summary>
        public static S_Convert.resultType convertResultType(string sResult)
        {
            switch (sResult)
            {
                case "Waiting":
                    return S_Convert.resultType.Waiting;

                case "Pass":
                    return S_Convert.resultType.Pass;

                case "Fail":
                    return S_Convert.resultType.Fail;

                case "Invalid":
                    return S_Convert.resultType.Invalid;

                case "Started":
                    return S_Convert.resultType.Started;

                default:
                    return S_Convert.resultType.Cancel;
            }
        }


        /// <summary>
        /// Returns display text from Utilities.TS. Any value outside the five named cases, such as
        /// Cancel or a cast int like 9, gets Utilities.TS.Cancel.
        /// </summary>
        public static string getResultTypeString(resultType nResult)
        {
            switch (nResult)
            {
                case S_Convert.resultType.Waiting:
                    return Utilities.TS.sWaiting;

                case S_Convert.resultType.Pass:
                    return Utilities.TS.sPass;

                case S_Convert.resultType.Fail:
                    return Utilities.TS.sFail;

                case S_Convert.resultType.Invalid:
                    return Utilities.TS.sInvalid;

                case S_Convert.resultType.Started:
                    return Utilities.TS.sStarted;

                default:
                    return Utilities.TS.Cancel;
            }
        }

        /// <summary>
        /// The pins must be written with a comma and no space, so "1, 2" or "12" returns PairNone.
        /// </summary>
        public static S_Convert.pairType convertPairType(string sPair)
        {
            switch (sPair)
            {
                case "1,2":
                    return S_Convert.pairType.Pair12;

                case "3,6":
                    return S_Convert.pairType.Pair36;

                case "4,5":
                    return S_Convert.pairType.Pair45;

                case "7,8":
                    return S_Convert.pairType.Pair78;

                default:
                    return S_Convert.pairType.PairNone;
            }
        }

        /// <summary>
        /// The four pair strings are literals and match the tokens convertPairType accepts.
        /// PairNone and any unnamed value return Utilities.TS.None instead.
        /// </summary>
        public static string getPairTypeString(pairType nPair)
        {
            switch (nPair)
            {
                case S_Convert.pairType.Pair12:
                    return "1,2";

                case S_Convert.pairType.Pair36:
                    return "3,6";

                case S_Convert.pairType.Pair45:
                    return "4,5";

                case S_Convert.pairType.Pair78:
                    return "7,8";

                default:
                    return Utilities.TS.None;
            }
        }

        /// <summary>
        /// Only the exact text Positive gives Positive; every other input, null or empty included,
        /// is read as Negative.
        /// </summary>
        public static S_Convert.polarityType convertPolarityType(string sPolarity)
        {
            if (sPolarity == "Positive")
                return S_Convert.polarityType.Positive;
            return S_Convert.polarityType.Negative;
        }

        public static string getPolarityTypeString(polarityType nPolarity)
        {
            if (nPolarity == S_Convert.polarityType.Positive)
                return Utilities.TS.sPositive;
            return Utilities.TS.sNegative;
        }

        /// <summary>
        /// The failure token matched here is "Failed". "Fail" and any other unknown text reach the
        /// same Fail result through the default branch.
        /// </summary>
        public static S_Convert.statusType convertStatusType(string sStatus)
        {
            switch (sStatus)
            {
                case "Term":
                    return S_Convert.statusType.Term;

                case "Short":
                    return S_Convert.statusType.Short;

                case "Open":
                    return S_Convert.statusType.Open;

                case "Failed":
                    return S_Convert.statusType.Fail;

                case "MaxWireStatusTypes":
                    return S_Convert.statusType.MaxWireStatusTypes;

                default:
                    return S_Convert.statusType.Fail;
            }
        }
        /// <summary>
        /// MaxWireStatusTypes and any out-of-range value both take the default branch and return
        /// sMaxWireStatusTypes.
        /// </summary>
        public static string getStatusType(statusType nStatus)
        {
            switch (nStatus)
            {
                case S_Convert.statusType.Term:
                    return Utilities.TS.sTerm;

                case S_Convert.statusType.Short:
                    return Utilities.TS.sShort;

                case S_Convert.statusType.Open:
                    return Utilities.TS.sOpen;

                case S_Convert.statusType.Fail:
                    return Utilities.TS.sFail;

                default:
                    return Utilities.TS.sMaxWireStatusTypes;
            }
        }

        /// <summary>
        /// Only the exact text No means unshielded; anything else, including Yes, empty text or
        /// null, is treated as shielded.
        /// </summary>
        public static S_Convert.shieldType convertShieldType(string sShielded)
        {
            if (sShielded == "No")
                return S_Convert.shieldType.Unshielded;
            return S_Convert.shieldType.Shielded;
        }

        public static string getShieldTypeString(shieldType nShielded)
        {
            if (nShielded == S_Convert.shieldType.Unshielded)
                return Utilities.TS.sUnshielded;
            return Utilities.TS.sShielded;
        }

        /// <summary>
        /// Unlike convertShieldType, unknown text here falls to NA rather than to either test
        /// outcome.
        /// </summary>
        public static S_Convert.shieldResultType convertShieldResultType(string sResult)
        {
            if (sResult == "Fail")
                return S_Convert.shieldResultType.Fail;
            if (sResult == "Pass")
                return S_Convert.shieldResultType.Pass;
            return S_Convert.shieldResultType.NA;
        }

        public static string getShieldResultTypeString(shieldResultType nResult)
        {
            if (nResult == S_Convert.shieldResultType.Fail)
                return Utilities.TS.sFail;
            if (nResult == S_Convert.shieldResultType.Pass)
                return Utilities.TS.sPass;
            return Utilities.TS.sNA;
        }

        /// <summary>
        /// Unknown text gets the same LAN result as the LAN token. The hyphen matters, so
        /// "NoRemote" without it is read as LAN.
        /// </summary>
        public static S_Convert.linkType convertLinkType(string sLink)
        {
            switch (sLink)
            {
                case "No-Remote":
                    return S_Convert.linkType.NoRemote;

                case "Remote":
                    return S_Convert.linkType.Remote;

                case "LAN":
                    return S_Convert.linkType.LAN;

                default:
                    return S_Convert.linkType.LAN;
            }
        }

        /// <summary>
        /// LAN comes back as a literal rather than from Utilities.TS, and any value outside the
        /// enum returns it too.
        /// </summary>
        public static string getLinkTypeString(linkType nLink)
        {
            switch (nLink)
            {
                case S_Convert.linkType.NoRemote:
                    return Utilities.TS.sNoRemote;

                case S_Convert.linkType.Remote:
                    return Utilities.TS.sRemote;

                default:
                    return "LAN";
            }
        }

        /// <summary>
        /// The NA set before the switch is overwritten on every path, default included, so each
        /// branch decides the result.
        /// </summary>
        public static S_Convert.rateType convertRateType(string sRate)
        {
            S_Convert.rateType rateType = S_Convert.rateType.NA;
            switch (sRate)
            {
                case "10BaseT":
                    rateType = S_Convert.rateType.tenBaseT;
                    break;

                case "100BaseT":
                    rateType = S_Convert.rateType.hundredBaseT;
                    break;

                case "1000BaseT":
                    rateType = S_Convert.rateType.thousandBaseT;
                    break;

                case "1000BaseLX":
                    rateType = S_Convert.rateType.thousandBaseLX;
                    break;

                case "1000BaseSX":
                    rateType = S_Convert.rateType.thousandBaseSX;
                    break;

                case "1000BaseZX":
                    rateType = S_Convert.rateType.thousandBaseZX;
                    break;

                case "AutoNegotiate":
                    rateType =S_Convert.rateType.AutoNegotiate;
                    break;

                default:
                    rateType = S_Convert.rateType.NA;
                    break;
            }

            return rateType;
        }

        /// <summary>
        /// The six rate names are literals that match convertRateType's tokens. Only AutoNegotiate
        /// and the fallback take their text from Utilities.TS.
        /// </summary>
        public static string getRateTypeString(rateType nRate)
        {
            string speedString;
            switch (nRate)
            {
                case S_Convert.rateType.tenBaseT:
                    speedString = "10BaseT";
                    break;

                case S_Convert.rateType.hundredBaseT:
                    speedString = "100BaseT";
                    break;

                case S_Convert.rateType.thousandBaseT:
                    speedString = "1000BaseT";
                    break;

                case S_Convert.rateType.thousandBaseLX:
                    speedString = "1000BaseLX";
                    break;

                case S_Convert.rateType.thousandBaseSX:
                    speedString = "1000BaseSX";
                    break;

                case S_Convert.rateType.thousandBaseZX:
                    speedString = "1000BaseZX";
                    break;

                case S_Convert.rateType.AutoNegotiate:
                    speedString = Utilities.TS.sAutoNegotiate;
                    break;

                default:
                    speedString = Utilities.TS.sNA;
                    break;
            }

            return speedString;
        }

        /// <summary>
        /// Only Down is recognised; every other value, empty or null included, counts as Up.
        /// </summary>
        public static S_Convert.linkStatusType convertLinkStatusType(string sStatus)
        {
            if (sStatus == "Down")
                return S_Convert.linkStatusType.Down;
            return S_Convert.linkStatusType.Up;
        }

        public static string getLinkStatusTypeString(linkStatusType nStatus)
        {
            if (nStatus == S_Convert.linkStatusType.Down)
                return Utilities.TS.sDown;
            return Utilities.TS.sUp;
        }

        /// <summary>
        /// Only Full is recognised; everything else, null included, is Half.
        /// </summary>
        public static S_Convert.duplexType convertDuplexType(string sDuplex)
        {
            if (sDuplex == "Full")
                return S_Convert.duplexType.Full;
            return S_Convert.duplexType.Half;
        }

        public static string getDuplexTypeString(duplexType nDuplex)
        {
            if (nDuplex == S_Convert.duplexType.Full)
                return Utilities.TS.sFull;
            return Utilities.TS.sHalf;
        }

        /// <summary>
        /// Only MDI is recognised, so any other text, not just MDIX, gives MDIX. getMDITypeString
        /// returns the same literals, so these two convert back and forth.
        /// </summary>
        public static S_Convert.MDICrossoverType convertMDIType(string sMDI)
        {
            if (sMDI == "MDI")
                return S_Convert.MDICrossoverType.MDI;
            return S_Convert.MDICrossoverType.MDIX;
        }

        public static string getMDITypeString(MDICrossoverType nMDI)
        {
            if (nMDI == S_Convert.MDICrossoverType.MDI)
                return "MDI";
            return "MDIX";
        }

        /// <summary>
        /// Only Automatic is recognised; any other text is Static.
        /// </summary>
        public static S_Convert.IpConfigType convertIPConfigType(string sIpConfig)
        {
            if (sIpConfig == "Automatic" )
                return S_Convert.IpConfigType.Automatic;
            return S_Convert.IpConfigType.Static;
        }

        public static string getIPConfigTypeString(IpConfigType nIpConfig)
        {
            if (nIpConfig == S_Convert.IpConfigType.Automatic)
                return Utilities.TS.sAutomatic;
            return Utilities.TS.sStatic;
        }

        /// <summary>
        /// Returns power-of-two codes rather than performanceType values: CablePerformance gives 4,
        /// VoIPPerformance 8, WebPerformance 16, and any other text 32. S_Performance.parse checks
        /// for 4 to pick out a cable test.
        /// </summary>
        public static int convertPerformanceType(string sType)
        {
            switch (sType)
            {
                case "CablePerformance":
                    return 4;

                case "VoIPPerformance":
                    return 8;

                case "WebPerformance":
                    return 16;

                default:
                    return 32;
            }
        }

        /// <summary>
        /// Reads the codes made by convertPerformanceType. Any int other than 4, 8 or 16, including
        /// 0 or a performanceType value, returns the video text.
        /// </summary>
        public static string getPerformanceTypeString(int nType)
        {
            switch (nType)
            {
                case 4:
                    return Utilities.TS.sCable;

                case 8:
                    return Utilities.TS.sVOIP;

                case 16:
                    return Utilities.TS.sWeb;

                default:
                    return Utilities.TS.sVideo;
            }
        }

        /// <summary>
        /// Builds a fresh list with one message per set flag, in ascending bit order. Example: nErr
        /// 18 is 16 + 2, so the list holds the short message and then the crossed-pair message.
        /// Zero yields an empty list, never null, and -1 has all sixteen low bits set, so it yields
        /// sixteen messages.
        /// </summary>
        public static List<string> getErrMessage(int nErr)
        {
            List<string> messages = new List<string>();

            // Each check is independent, with no else, so one code can produce any combination of
            // the messages.
            if ((nErr & WIREMAP_NEXT_PAGE_ERROR) != 0)
            {
                messages.Add (Utilities.TS.sWmpNextPage);
            }
            if ((nErr & WIREMAP_SHORT_FAILURE) != 0)
                messages.Add(Utilities.TS.sWmpShort);
            if ((nErr & WIREMAP_OPEN_FAILURE) != 0)
                messages.Add(Utilities.TS.sWmpOpen);
            if ((nErr & WIREMAP_OPEN_LEN_FAILURE) != 0)
                messages.Add(Utilities.TS.sWmpOpenLen);
            if ((nErr & WIREMAP_CROSSED_PAIR) != 0)
                messages.Add(Utilities.TS.sWmpCross);
            if ((nErr & WIREMAP_POLARITY_FAILURE) != 0)
                messages.Add(Utilities.TS.sWmpPolarity);
            if ((nErr & WIREMAP_VCT_FAILED) != 0)
                messages.Add(Utilities.TS.sWmpVCTFailed);
            if ((nErr & WIREMAP_LENGTH_EXCEEDS_CAPABILITY) != 0)
                messages.Add(Utilities.TS.sWmpLenExceedsCapability);
            if ((nErr & WIREMAP_LENGTH_EXCEEDS_STANDARD) != 0)
                messages.Add(Utilities.TS.sWmpLenExceedsStandard);
            if ((nErr & WIREMAP_SHIELD_TEST_FAILED) != 0)
                messages.Add(Utilities.TS.sWmpShieldTestFailed);
            if ((nErr & WIREMAP_SHIELD_XFER_FAILED) != 0)
                messages.Add(Utilities.TS.sWmpShieldXferFailed);
            if ((nErr & WIREMAP_SKEW_EXCEEDS_STANDARD) != 0)
                messages.Add(Utilities.TS.sWmpShieldExceedsStandard);
            if ((nErr & WIREMAP_SKEW_SWAP_INVALID) != 0)
                messages.Add(Utilities.TS.sWmpSkewSwapInvalid);
            if ((nErr & WIREMAP_INVALID_CROSSOVER_CABLE) != 0)
                messages.Add(Utilities.TS.sWmpInvalidCrossoverCable);
            if ((nErr & WIREMAP_CROSSOVER_CABLE) != 0)
                messages.Add(Utilities.TS.sWmpCrossOverCable);
            if ((nErr & WIREMAP_NO_GIGABIT_LINK) != 0)
                messages.Add(Utilities.TS.sWmpNoGigabitLink);
            return messages;
        }
    } // end of class S_Convert
} // end of namespace
