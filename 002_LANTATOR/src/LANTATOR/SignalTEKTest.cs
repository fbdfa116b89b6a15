using System;
using System.Xml.XPath;

namespace LANTATOR
{
    /// <summary>
    /// One SignalTEK test: the parts read from a report's /Report/Test/Cable element, each from
    /// the child element of its name: Wiremap, Link, DHCP, Ping, Fiber, and Performance, whose
    /// Type attribute (CablePerformance, VoIPPerformance, WebPerformance, VideoPerformance) picks
    /// S_CABLE, S_VOIP, S_WEB or S_VIDEO. AutoTestVec holds the AUTOTEST bit of each part the
    /// test ran; the other parts keep their defaults.
    /// </summary>
    public class ST_TEST
    {
        public uint AutoTestVec { get; set; }
        public S_Wiremap S_WIREMAP { get; set; } = new S_Wiremap();
        public S_Link S_LINK { get; set; } = new S_Link();
        public S_Dhcp S_DHCP { get; set; } = new S_Dhcp();
        public S_Ping S_PING { get; set; } = new S_Ping();
        public S_Fiber S_FIBER { get; set; } = new S_Fiber();
        public S_Performance S_CABLE { get; set; } = new S_Performance();
        public S_Performance S_VOIP { get; set; } = new S_Performance();
        public S_Performance S_WEB { get; set; } = new S_Performance();
        public S_Performance S_VIDEO { get; set; } = new S_Performance();

        /// <summary>
        /// 1 when any part the test ran failed, else 0.
        /// </summary>
        public ushort testResult
        {
            get
            {
                if (ran(AUTOTEST.WiremapAutoTestVecFlag) && S_WIREMAP.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.LinkAutoTestVecFlag) && S_LINK.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.DHCPAutoTestVecFlag) && S_DHCP.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.PINGAutoTestVecFlag) && S_PING.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.FiberAutoTestVecFlag) && S_FIBER.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.CableAutoTestVecFlag) && S_CABLE.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.VoIPAutoTestVecFlag) && S_VOIP.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.WebBrowserAutoTestVecFlag) && S_WEB.getTestResult() != 0) return 1;
                if (ran(AUTOTEST.VideoAutoTestVecFlag) && S_VIDEO.getTestResult() != 0) return 1;
                return 0;
            }
        }

        private bool ran(AUTOTEST flag)
        {
            return (AutoTestVec & (uint)flag) != 0;
        }

        /// <summary>
        /// Reads the parts under the cable element; -1 when one of them cannot be read.
        /// </summary>
        public int parse(XPathNavigator cable)
        {
            AutoTestVec = 0;
            XPathNodeIterator iter;
            if ((iter = part(cable, "Wiremap", AUTOTEST.WiremapAutoTestVecFlag)) != null && S_WIREMAP.parse(iter) != 0) return -1;
            if ((iter = part(cable, "Link", AUTOTEST.LinkAutoTestVecFlag)) != null && S_LINK.parse(iter) != 0) return -1;
            if ((iter = part(cable, "DHCP", AUTOTEST.DHCPAutoTestVecFlag)) != null && S_DHCP.parse(iter) != 0) return -1;
            if ((iter = part(cable, "Ping", AUTOTEST.PINGAutoTestVecFlag)) != null && S_PING.parse(iter) != 0) return -1;
            if ((iter = part(cable, "Fiber", AUTOTEST.FiberAutoTestVecFlag)) != null
                && (S_FIBER.parse(iter, true) != 0 || S_FIBER.parse(iter, false) != 0)) return -1;

            iter = cable.Select("Performance");
            while (iter.MoveNext())
            {
                XPathNavigator type = iter.Current.SelectSingleNode("@Type");
                int iType = S_Convert.convertPerformanceType(type == null ? null : type.Value);
                S_Performance performance;
                switch (iType)
                {
                    case Utilities.ST_CABLE: performance = S_CABLE; break;
                    case Utilities.ST_VOIP: performance = S_VOIP; break;
                    case Utilities.ST_WEB: performance = S_WEB; break;
                    default: performance = S_VIDEO; break;
                }
                if (performance.parse(iter, iType) != 0)
                    return -1;
                AutoTestVec |= (uint)iType;
            }
            return 0;
        }

        /// <summary>
        /// The first child element of that name, as an iterator on it, setting its bit; null when
        /// there is none.
        /// </summary>
        private XPathNodeIterator part(XPathNavigator cable, string element, AUTOTEST flag)
        {
            XPathNodeIterator iter = cable.Select(element);
            if (!iter.MoveNext())
                return null;
            AutoTestVec |= (uint)flag;
            return iter;
        }
    }

    /// <summary>
    /// The job's company, contractor and operator from a SignalTEK report's header
    /// (/Report/Header/Job).
    /// </summary>
    public class S_Address
    {
        private string company = " ";
        private string contractor = " ";
        private string op = " ";

        public string Company { get { return company; } }
        public string Contractor { get { return contractor; } }
        public string Operator { get { return op; } }

        /// <summary>
        /// A missing element leaves its field as it was; -1 when the document cannot be read.
        /// </summary>
        public int parse(XPathNavigator nav)
        {
            try
            {
                XPathNavigator node;
                if ((node = nav.SelectSingleNode("/Report/Header/Job/Company")) != null)
                    company = node.Value;
                if ((node = nav.SelectSingleNode("/Report/Header/Job/Contractor")) != null)
                    contractor = node.Value;
                if ((node = nav.SelectSingleNode("/Report/Header/Job/Operator")) != null)
                    op = node.Value;
            }
            catch
            {
                return -1;
            }
            return 0;
        }
    }

    public partial class S_Wiremap
    {
        /// <summary>
        /// One token string per wiremap row, rows in the order of WiremapPins (1, 2, 3, 6, 4, 5,
        /// 7, 8, shield), as STWiremapHelper draws them and FaultList words them: "t" terminated,
        /// "f" failed, "e" not measured, "v" reversed polarity, "s" / "o" + distance + "%" +
        /// percent of the longest pair for a short / open, "c" + the 1-based row of the pair it
        /// is crossed with (last in the string).
        /// </summary>
        public string[] DoPinDetails()
        {
            string[] details = new string[9];
            for (int i = 0; i < 9; i++)
                details[i] = "e";

            double longest = rawLength();
            for (int k = 0; k < 4; k++)
            {
                if (pair[k] == S_Convert.pairType.PairNone)
                    continue;
                int row = 2 * ((int)pair[k] - 1);
                string distance = Length(k).ToString("F1");
                string percent = (longest > 0 ? (int)(length[k] * 100 / longest) : 100).ToString();
                string token;
                switch (status[k])
                {
                    case S_Convert.statusType.Term: token = "t"; break;
                    case S_Convert.statusType.Short: token = "s" + distance + "%" + percent; break;
                    case S_Convert.statusType.Open: token = "o" + distance + "%" + percent; break;
                    default: token = "f"; break;
                }
                if (polarity[k] == S_Convert.polarityType.Negative)
                    token += "v";
                for (int p = 0; p < 2; p++)
                {
                    details[row + p] = token;
                    if (cross[k] != S_Convert.pairType.PairNone && cross[k] != pair[k])
                        details[row + p] = token.Replace("t", "") + "c" + (2 * ((int)cross[k] - 1) + p + 1);
                }
            }
            if (IsShielded())
            {
                if (shieldResult == S_Convert.shieldResultType.Pass) details[8] = "t";
                else if (shieldResult == S_Convert.shieldResultType.Fail) details[8] = "f";
            }
            return details;
        }
    }
}
