/*
 * Keeps running totals of cable tests, passes and measured lengths for the whole run and for
 * twisted pair, coax and fiber, and returns them as four-element lists. Each gatherData call
 * counts one test, picks a cable family from the TestType string, and adds a length from whichever
 * data block that type carries (TP, ST, Tdr or Fiber). The four accessors read the same stats
 * field, always in the order overall, twisted pair, coax, fiber. Failures are not stored;
 * cableFailed works them out as count minus passed.
 */
namespace LANTATOR
{
    public class SummaryData
    {
        private uint Tests;
        /// <summary>
        /// A struct held in a field, so writes through this.statistics change the stored totals in
        /// place rather than a copy.
        /// </summary>
        private stats statistics;

        public SummaryData()
        {
            this.statistics = new SummaryData.stats();
            Tests = 0;
        }

        /// <summary>
        /// Values are boxed uints. For example, after three tests (two twisted pair, one fiber)
        /// this returns {3, 2, 0, 1}.
        /// </summary>
        public System.Collections.ArrayList cableCount()
        {
            return new System.Collections.ArrayList() { Tests, this.statistics.tpcount, this.statistics.coaxcount, this.statistics.fibercount };
        }
        public System.Collections.ArrayList cablePassed()
        {
            return new System.Collections.ArrayList() { this.statistics.passed, this.statistics.tppassed, this.statistics.coaxpassed, this.statistics.fiberpassed };
        }
        public System.Collections.ArrayList cableFailed()
        {
            // Every passed increment sits in the same case as its count increment, so each
            // difference is at least zero. For example, tpcount 5 and tppassed 3 give 2 failed. A
            // test whose type matches no case adds to Tests but to no family, so it shows up only
            // in the overall failure figure.
            return new System.Collections.ArrayList() { (Tests - this.statistics.passed), (this.statistics.tpcount-this.statistics.tppassed),
                                                         (this.statistics.coaxcount-this.statistics.coaxpassed), (this.statistics.fibercount-this.statistics.fiberpassed)};
        }
        public System.Collections.ArrayList cableTotalLengths()
        {
            // A test with a null data block still adds to its count but adds nothing here, so a
            // length total can cover fewer tests than the matching count.
            return new System.Collections.ArrayList() { this.statistics.length, this.statistics.tplength, this.statistics.coaxlength, this.statistics.fiberlength };
        }

        public void gatherData(ref TEST_DATA td)
        {
            // This runs before the switch, so every call counts toward the overall total, whatever
            // its TestType.
            Tests++;
            //Custom tests are broken out on their own, as they don't fit into anything else.

            this.statistics.customcount = 0;
            this.statistics.customlength = 0;
            this.statistics.custompassed = 0;

            // A C# string switch compares exactly and is case-sensitive, so "Fiber", "FIBER
            // LOOPBACK" and "Coax" versus "Coaxial Cable" are separate cases with different length
            // sources.
            switch (td.TestType)
            {
                case "Twisted Pair":		//TwistedPair
                case "Twisted Pair - PoE":	//TwistedPair PoE
                case "Alien Xtalk":	//Alien
                case "Copper":	//Copper
                    this.statistics.tpcount++;
                    // Only a TestResult of 0 counts as a pass. Any other value is treated as a
                    // failure by cableFailed.
                    if (td.TestResult == 0)
                    {
                        this.statistics.tppassed++;
                        this.statistics.passed++;
                    }
                    // Of the four grouped types, only "Copper" goes to the else branch and takes
                    // its length from the ST wiremap instead of TP.
                    if (td.TestType == "Twisted Pair" || td.TestType == "Twisted Pair - PoE" || td.TestType == "Alien Xtalk")
                    {
                        if (td.TP != null)
                        {
                            // The length data is prepared with 4 before uData is read, so this
                            // call has to come before the reads below. The coax case reads the
                            // same TP field and prepares it the same way first.
                            td.TP.LENGTH.initSummaryData(4);
                            this.statistics.length += (double)td.TP.LENGTH.uData.Value;
                            this.statistics.tplength += (double)td.TP.LENGTH.uData.Value;
                        }
                    }
                    else
                    {
                        if (td.ST != null)
                        {
                            // LengthSummary is called once for each total, so both totals receive
                            // the same value.
                            this.statistics.length += (double)td.ST.S_WIREMAP.LengthSummary();
                            this.statistics.tplength += (double)td.ST.S_WIREMAP.LengthSummary();
                        }
                    }
                    break;

                case "TDR for Twisted Pair Cable":	//VeriSpeed
                    this.statistics.tpcount++;
                    if (td.TestResult == 0)
                    {
                        this.statistics.tppassed++;
                        this.statistics.passed++;
                    }
                    if (td.Tdr != null)
                    {
                        // Tdr.Length is added as it is, without the cast used for the uData
                        // values.
                        this.statistics.length += td.Tdr.Length;
                        this.statistics.tplength += td.Tdr.Length;
                    }
                    break;

                case "FIBERTEK Autotest":			//FiberTEK	
                case "FiberTEK FDX Autotest":		//FiberTEK FDX
                case "FIBERTEK II Autotest":			//FiberTEK II
                case "FiberTEK FDX Power Meter"://FiberTEK FDX - Power Meter
                case "SINGLE MODE FIBER":	//Singlemode
                case "FIBER LOOPBACK":		//Fiber Loopback
                    this.statistics.fibercount++;
                    if (td.TestResult == 0)
                    {
                        this.statistics.fiberpassed++;
                        this.statistics.passed++;
                    }
                    if (td.Fiber != null)
                    {
                        // Only the first row's second column is used. double.Parse uses the
                        // current culture and throws on text that is not a number, and the
                        // counters above are already incremented by then.
                        string[][] len = td.Fiber.getLength_NE();
                        this.statistics.length += double.Parse(len[0][1]);
                        this.statistics.fiberlength += double.Parse(len[0][1]);
                    }
                    break;

                // Plain "Fiber" tests are counted and graded but add no length.
                case "Fiber":			//Fiber
                    this.statistics.fibercount++;
                    if (td.TestResult == 0)
                    {
                        this.statistics.fiberpassed++;
                        this.statistics.passed++;
                    }
                    break;

                // TraceTEK lengths come from the Tdr block, like VeriSpeed, but go into the fiber
                // total.
                case "TRACETEK":		//TraceTEK
                    this.statistics.fibercount++;
                    if (td.TestResult == 0)
                    {
                        this.statistics.fiberpassed++;
                        this.statistics.passed++;
                    }
                    if (td.Tdr != null)
                    {
                        this.statistics.length += td.Tdr.Length;
                        this.statistics.fiberlength += td.Tdr.Length;
                    }
                    break;

                case "Coaxial Cable":		//Coax .
                    this.statistics.coaxcount++;
                    if (td.TestResult == 0)
                    {
                        this.statistics.coaxpassed++;
                        this.statistics.passed++;
                    }
                    if (td.TP != null)
                    {
                        // As in the twisted-pair branch, initSummaryData(4) must run before uData
                        // is read.
                        td.TP.LENGTH.initSummaryData(4);
                        this.statistics.length += (double)td.TP.LENGTH.uData.Value;
                        this.statistics.coaxlength += (double)td.TP.LENGTH.uData.Value;
                    }
                    break;
                case "Coax":	//Coax
                    this.statistics.coaxcount++;
                    if (td.TestResult == 0)
                    {
                        this.statistics.coaxpassed++;
                        this.statistics.passed++;
                    }
                    // "Coax" takes its length from the ST wiremap, while "Coaxial Cable" above
                    // reads TP.
                    if (td.ST != null)
                    {
                        this.statistics.length += (double)td.ST.S_WIREMAP.LengthSummary();
                        this.statistics.coaxlength += (double)td.ST.S_WIREMAP.LengthSummary();
                    }
                    break;

                case "TDR for COAX Cable":			//VeriSpeed-Coax
                    this.statistics.coaxcount++;
                    if (td.TestResult == 0)
                    {
                        this.statistics.coaxpassed++;
                        this.statistics.passed++;
                    }
                    if (td.Tdr != null)
                    {
                        this.statistics.length += td.Tdr.Length;
                        this.statistics.coaxlength += td.Tdr.Length;
                    }
                    break;

            }
            return;
        }

        /// <summary>
        /// Created with new stats() in the constructor, so every counter and length starts at zero.
        /// </summary>
        private struct stats
        {
            public uint tpcount;
            public uint customcount;
            public uint coaxcount;
            public uint fibercount;

            public uint passed;
            public uint tppassed;
            public uint custompassed;
            public uint coaxpassed;
            public uint fiberpassed;

            public double length;
            public double tplength;
            public double customlength;
            public double coaxlength;
            public double fiberlength;
        }
    }
}
